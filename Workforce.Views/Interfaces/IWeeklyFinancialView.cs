using System;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The weekly financials of an area: a row a figure, a column a day of the week and the week's total.
    /// </summary>
    public interface IWeeklyFinancialView
    {
        void AttachPresenter(WeeklyFinancialPresenter presenter);

        void RemovePresenter();

        /// <summary>Empties the grid and heads its columns with the week's days.</summary>
        void Clear(string caption, DateTime[] days);

        /// <summary>One figure: its value on each day, then the week's.</summary>
        void AddRow(string caption, decimal[] values, string format);

        void Display();
    }
}
