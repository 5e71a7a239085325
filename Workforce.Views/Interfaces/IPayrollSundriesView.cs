using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The roster editor's sundries: the wage adjustments of a day's shifts, that
    /// PayrollSundriesPresenter fills.
    /// </summary>
    public interface IPayrollSundriesView
    {
        void AttachPresenter(PayrollSundriesPresenter presenter);
        void DetachPresenter();
        void Display();
    }
}
