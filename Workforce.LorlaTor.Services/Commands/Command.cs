using System.Collections.Generic;

namespace Workforce.LorlaTor.Services.Commands
{
    /// <summary>
    /// A command of the management program: the menu creates it, sets its parameters by name and
    /// executes it; the subclass does the work in DoExecuteWithResult.
    /// </summary>
    public abstract class Command
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>(System.StringComparer.OrdinalIgnoreCase);

        public void Execute()
        {
            ExecuteWithResult();
        }

        public CommandResult ExecuteWithResult()
        {
            return DoExecuteWithResult();
        }

        protected abstract CommandResult DoExecuteWithResult();

        /// <summary>
        /// The parameter's value, or <paramref name="defaultValue"/> when it was never set.
        /// </summary>
        public object GetParameter(string name, object defaultValue)
        {
            object value;
            return parameters.TryGetValue(name, out value) ? value : defaultValue;
        }

        public void SetParameter(string name, object value)
        {
            parameters[name] = value;
        }
    }
}
