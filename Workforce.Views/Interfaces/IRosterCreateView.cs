/*
 * Contract between the Create Roster wizard and RosterCreatePresenter. The members are grouped by
 * page: roster type with site and area choice, source and weekending, base and existing rosters,
 * and the summary.
 */
using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The Create Roster wizard: the form that hosts its five pages.
    /// </summary>
    public interface IRosterCreateView
    {
        void AttachPresenter(RosterCreatePresenter presenter);
        void RemovePresenter();
        /// <summary>True when the user finished the wizard.</summary>
        bool Display();

        /// <summary>
        /// Each flag of SetRosterTypes, like each flag of SetSources, stands for one option the
        /// wizard offers.
        /// </summary>
        void SetRosterTypes(bool roster, bool shift, bool template);
        void ClearSites();
        /// <summary>
        /// Sites and areas are both passed as Area objects, loaded by clearing the list and then
        /// adding each one with its selection state.
        /// </summary>
        void AddSite(Area site, bool isSelected);
        void ClearAreas();
        void AddArea(Area area, bool isSelected);

        void SetSources(bool isNew, bool shift, bool template, bool existing, bool weekendingVisible);
        DateTime Weekending { get; set; }

        void LoadBaseRosters(string areaDescription, bool isShifts, IEnumerable<Roster> rosters);
        void LoadExistingRosters(IEnumerable<Roster> rosters);
        void FilterExistingRosters();

        void ShowSummary(string itemType, string area, string createFrom, DateTime weekending, bool isWeekendingVisible);
        void DisplayWarning(string message);
    }
}
