using Workforce.LorlaTor.Services.Commands;

namespace WorkforceManagement.Views.RevenueForecastEditor
{
  /// <summary>
  /// Hooks the revenue forecast editor into the shared command framework; running it always
  /// succeeds and does no work.
  /// </summary>
  public class RevenueEditorForecastCommand : Command
  {
    /// <summary>
    /// Indicates success or failure.
    /// </summary>
    protected override CommandResult DoExecuteWithResult()
    {
      // Always returns an OK result, since there are no steps to fail.
      return CommandResult.NewOkCommandResult();
    } // DoExecuteWithResult
  } // RevenueEditorForecastCommand
} // WorkforceManagement.Views.RevenueForecastEditor
