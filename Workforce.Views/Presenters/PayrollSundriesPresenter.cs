/*
 * Lets a view edit the sundries on one roster day by keeping an in-memory list plus two pending
 * lists of additions and removals. Display picks the day's shifts from the payroll container,
 * keeping only those whose roster detail is still stored and that have an employee. It then loads
 * the roster's stored sundries that sit on those shifts. Add and Remove change the shown list and
 * record the change. Save replays the removals and then the insertions in one transaction, empties
 * the pending lists and sets HasChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Core.Penalties;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// The sundries of a roster's day: the wage adjustments (RosterSundry: a general allowance or
    /// mixed function penalty of the shift's employee type, with an amount) on the day's saved
    /// shifts, added and removed, then written on Save.
    /// </summary>
    public class PayrollSundriesPresenter : IDisposable
    {
        private readonly IPayrollSundriesView m_view;
        private readonly IRosterSundryManager m_sundryManager;
        private readonly IRosterDetailManager m_detailManager;
        /// <summary>
        /// Empty until Display replaces it.
        /// </summary>
        private List<PayrollDetail> m_shifts = new List<PayrollDetail>();
        private List<RosterSundry> m_sundries = new List<RosterSundry>();
        /// <summary>
        /// Sundries created by Add and not yet inserted; Remove takes a sundry out of here when it
        /// was never saved.
        /// </summary>
        private readonly List<RosterSundry> m_added = new List<RosterSundry>();
        /// <summary>
        /// Stored sundries the user removed, deleted by Id on Save.
        /// </summary>
        private readonly List<RosterSundry> m_removed = new List<RosterSundry>();

        public PayrollSundriesPresenter(IPayrollSundriesView view, IRosterSundryManager sundryManager, IRosterDetailManager detailManager)
        {
            m_view = view;
            m_sundryManager = sundryManager;
            m_detailManager = detailManager;
        }

        public Roster Roster { get; private set; }
        public DayOfWeek Day { get; private set; }

        /// <summary>Whether Save wrote a change.</summary>
        public bool HasChanged { get; private set; }

        /// <summary>Whether there are additions or removals not yet saved.</summary>
        public bool RequiresSave
        {
            get { return m_added.Count > 0 || m_removed.Count > 0; }
        }

        /// <summary>The day's shifts of the roster that are saved and have an employee.</summary>
        public IEnumerable<PayrollDetail> Shifts
        {
            get { return m_shifts; }
        }

        public IEnumerable<RosterSundry> Sundries
        {
            get { return m_sundries; }
        }

        public void Display(PayrollContainer container, Roster roster, DayOfWeek day)
        {
            Roster = roster;
            Day = day;
            // The ids of the details stored for the roster right now; a container detail whose
            // RosterDetailId is not among them is left out, so a sundry is never put on an unsaved
            // shift.
            HashSet<Guid> saved = new HashSet<Guid>(m_detailManager.RetrieveRosterDetailList(roster.Id).Select(o => o.Id));
            // Example: for Monday, a stored detail of this roster dated on a Monday with an
            // employee is kept; one on a Tuesday, or one with no employee, is dropped.
            m_shifts = container.Details.Where(o => o.RosterId == roster.Id && o.RosterDetailDate.DayOfWeek == day && saved.Contains(o.RosterDetailId) && o.PayrollDate.PayrollEmployee.Employee != null).ToList();
            // Sundries on other days' shifts or on dropped shifts are not shown, so they can't be
            // removed here.
            m_sundries = m_sundryManager.RetrieveList(roster.Id).Where(s => m_shifts.Any(d => d.RosterDetailId == s.RosterDetailId)).ToList();
            m_view.AttachPresenter(this);
            try
            {
                m_view.Display();
            }
            finally
            {
                m_view.DetachPresenter();
            }
        }

        /// <summary>The shift a sundry is on.</summary>
        public PayrollDetail ShiftOf(RosterSundry sundry)
        {
            // Null when the sundry's shift is not among the day's shifts.
            return m_shifts.FirstOrDefault(o => o.RosterDetailId == sundry.RosterDetailId);
        }

        /// <summary>The wage adjustments the shift's employee type offers.</summary>
        public IEnumerable<Penalty> Penalties(PayrollDetail shift)
        {
            // Penalties with no PenaltyType are skipped; only these two classifications can be
            // added as sundries.
            return shift.Penalties.Where(o => o.PenaltyType != null &&
                (o.PenaltyType.Classification == PenaltyClassification.GeneralAllowance || o.PenaltyType.Classification == PenaltyClassification.MixedFunction));
        }

        public RosterSundry Add(PayrollDetail shift, Penalty penalty, decimal amount)
        {
            // The amount is taken as given, with no check on its sign or size.
            RosterSundry sundry = new RosterSundry { RosterDetailId = shift.RosterDetailId, Penalty = penalty, Amount = amount };
            m_sundries.Add(sundry);
            m_added.Add(sundry);
            return sundry;
        }

        public void Remove(RosterSundry sundry)
        {
            m_sundries.Remove(sundry);
            // A sundry added and then removed before Save only leaves m_added and is never
            // written; otherwise it was stored, so its deletion is queued.
            if (!m_added.Remove(sundry)) m_removed.Add(sundry);
        }

        public void Save()
        {
            // With nothing pending, no transaction is opened and HasChanged keeps its value.
            if (!RequiresSave) return;
            using (TransactionScope scope = TransactionScopeBuilder.CreateDefault())
            {
                // Deletes run before inserts inside the scope; if any call throws, Complete is
                // never reached, the scope rolls back and the pending lists are kept, so Save can
                // be tried again.
                foreach (RosterSundry sundry in m_removed) m_sundryManager.Delete(sundry.Id);
                foreach (RosterSundry sundry in m_added) m_sundryManager.Insert(sundry);
                scope.Complete();
            }
            // The pending lists are emptied only after the scope commits, which turns RequiresSave
            // false.
            m_added.Clear();
            m_removed.Clear();
            HasChanged = true;
        }

        public void Dispose()
        {
        }
    }
}
