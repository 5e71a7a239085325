using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The revenue forecast editor: for a site and week, how each day's hourly forecast is derived.
    /// </summary>
    public interface IRevenueForecastEditorView
    {
        void AttachPresenter(RevenueForecastEditorPresenter presenter);

        void RemovePresenter();

        /// <summary>The least and greatest adjustment (a percentage) that may be saved.</summary>
        decimal MinimumAdjustmentPercentage { get; }

        decimal MaximumAdjustmentPercentage { get; }

        /// <summary>Shows the days of the week, each with its config.</summary>
        void SetConfigs(string caption, DayOfWeek startDayOfWeek, IDictionary<DayOfWeek, RevenueForecastHourlyConfig> configs);

        /// <summary>The configs as edited, by day.</summary>
        IDictionary<DayOfWeek, RevenueForecastHourlyConfig> ReadConfigs();

        void ShowMessage(string text);

        void Display();
    }
}
