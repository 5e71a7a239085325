namespace Workforce.LorlaTor.Services.Commands
{
    /// <summary>
    /// What a command returns: how it went and the object it produced, if any.
    /// </summary>
    public class CommandResult
    {
        public CommandResult(Status status, object value)
        {
            Status = status;
            Value = value;
        }

        public Status Status { get; private set; }
        public object Value { get; private set; }

        public static CommandResult NewOkCommandResult()
        {
            return new CommandResult(new Status(Severity.Success), null);
        }

        /// <summary>
        /// The command did not complete, e.g. the user cancelled its prompt.
        /// </summary>
        public static CommandResult NewWarningCommandResult()
        {
            return new CommandResult(new Status(Severity.Warning), null);
        }
    }

    public class Status
    {
        public Status(Severity severity)
        {
            Severity = severity;
        }

        public Severity Severity { get; private set; }
    }

    public enum Severity
    {
        Success,
        Warning
    }
}
