using System;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Commands;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Views.RevenueForecastEditor
{
  /// <summary>
  /// Opens the revenue forecast editor for the site of the program's area and the week of its date.
  /// </summary>
  public class RevenueEditorForecastCommand : Command
  {
    private RevenueForecastEditorPresenter m_presenter;
    private Area m_area;
    private DateController m_controller;

    public RevenueEditorForecastCommand(RevenueForecastEditorPresenter presenter, Area area, DateController controller)
    {
      if (presenter == null) throw new ArgumentNullException("presenter");
      if (area == null) throw new ArgumentNullException("area");
      if (controller == null) throw new ArgumentNullException("controller");
      m_presenter = presenter;
      m_area = area;
      m_controller = controller;
    }

    /// <summary>
    /// Indicates success or failure.
    /// </summary>
    protected override CommandResult DoExecuteWithResult()
    {
      // The editor is modal; closing it, saved or not, is an OK result.
      m_presenter.Display(m_area.SiteId, m_controller.Current);
      return CommandResult.NewOkCommandResult();
    } // DoExecuteWithResult
  } // RevenueEditorForecastCommand
} // WorkforceManagement.Views.RevenueForecastEditor
