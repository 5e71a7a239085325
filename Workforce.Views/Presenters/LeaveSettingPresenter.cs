/*
 * Lets a leave settings screen list, create, save and delete the day types of one list kind
 * through IDayTypeManager, and enables its buttons by the user's rights. DisplayDayTypes fixes the
 * list kind that DayTypes reads later. It then attaches itself to the view only for the span of
 * the view's Display call and always detaches afterwards, even if Display throws. While attached,
 * the view calls back into NewDayType, Save and Delete.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// The leave day types (DayType): listed, added, changed and deleted through IDayTypeManager.
    /// </summary>
    public class LeaveSettingPresenter
    {
        /// <summary>
        /// Rights of "Leave Settings": Create, Delete, Edit.
        /// </summary>
        private const int LeaveSettingsCreate = 75, LeaveSettingsDelete = 76, LeaveSettingsEdit = 77;

        private readonly ILeaveSettingView m_view;
        private readonly IDayTypeManager m_dayTypeManager;
        private readonly SecurityManager m_security;
        /// <summary>
        /// Set by DisplayDayTypes and read by DayTypes on every get; before the first
        /// DisplayDayTypes call it holds the enum's default value.
        /// </summary>
        private DayTypeListType m_listType;

        public LeaveSettingPresenter(ILeaveSettingView view, IDayTypeManager dayTypeManager, SecurityManager security)
        {
            m_view = view;
            m_dayTypeManager = dayTypeManager;
            m_security = security;
        }

        public void DisplayDayTypes(DayTypeListType listType)
        {
            m_listType = listType;
            m_view.AttachPresenter(this);
            try
            {
                m_view.IsCreateEnabled = m_security.HasAccessTo(LeaveSettingsCreate);
                m_view.IsEditEnabled = m_security.HasAccessTo(LeaveSettingsEdit);
                m_view.IsDeleteEnabled = m_security.HasAccessTo(LeaveSettingsDelete);
                // The list handed to the view is the one read from the manager at this moment;
                // each later read of DayTypes fetches it again.
                m_view.Display(DayTypes);
            }
            finally
            {
                m_view.DetachPresenter();
            }
        }

        public Collection<DayType> DayTypes
        {
            // Nothing is cached: each get is a fresh RetrieveList call, so a read after Save or
            // Delete sees the stored state.
            get { return m_dayTypeManager.RetrieveList(m_listType); }
        }

        /// <summary>
        /// A new, active leave day type (an absence), not yet saved.
        /// </summary>
        public DayType NewDayType()
        {
            return new DayType { Description = string.Empty, Active = true, IsLeave = true, TypeIndicator = 1, InPlanningList = true, InHistoricalList = true };
        }

        /// <summary>
        /// Writes the day type; one without a description is refused.
        /// </summary>
        public bool Save(DayType dayType)
        {
            // Null and empty are both refused; a description made only of spaces passes.
            if (string.IsNullOrEmpty(dayType.Description))
            {
                MessageBox.Show("A leave type needs a description.", "Leave Settings", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            m_dayTypeManager.Save(dayType);
            return true;
        }

        public void Delete(DayType dayType)
        {
            // An Id of 0 marks a day type that was never saved, so nothing is stored to delete and
            // the call does nothing.
            if (dayType.Id != 0) m_dayTypeManager.Delete(dayType.Id);
        }
    }
}
