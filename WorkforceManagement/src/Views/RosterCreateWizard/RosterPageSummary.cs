/*
 * Final wizard page that only displays what earlier pages collected: item type, area, source and
 * week-ending date. Each value is written into a label through a string or date property. It keeps
 * a presenter reference but wires no events to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Workforce.Views;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.RosterCreateWizard
{
    public partial class RosterPageSummary : UserControl
    {
        private RosterCreatePresenter m_presenter;
        /// <summary>
        /// Holds the date itself, since lblWeekending keeps only its formatted text.
        /// </summary>
        private DateTime m_weekending;


        public RosterPageSummary(RosterCreatePresenter presenter)
        {
            // Set the font at this location
            this.Font = FontHelper.Default;

            InitializeComponent();

            lblItemType.Font = FontHelper.Emphasised;
            label1.Font = FontHelper.Header;
            label6.Font = FontHelper.Header;

            AttachPresenter(presenter);
        }

        public void AttachPresenter(RosterCreatePresenter presenter)
        {
            if (presenter == null) throw new ArgumentNullException("presenter");

            m_presenter = presenter;
        }

        public void RemovePresenter()
        {
            m_presenter = null;
        }

        public bool IsWeekendingVisible
        {
            get
            {
                return lblWeekending.Visible;
            }
            set
            {
                // The caption label5 and the value label are hidden together, but the getter reads
                // only the value label.
                lblWeekending.Visible = value;
                label5.Visible = value;
            }
        }


        public string ItemType
        {
            get
            {
                return lblItemType.Text;
            }
            set
            {
                lblItemType.Text = value;
            }
        }

        public string Area
        {
            get
            {
                return lblArea.Text;
            }
            set
            {
                // lblArea has UseMnemonic off, so an ampersand in an area name is shown as typed
                // instead of underlining the next letter.
                lblArea.Text = value;
            }
        }

        public string CreateFrom
        {
            get
            {
                return lblCreateFrom.Text;
            }
            set
            {
                lblCreateFrom.Text = value;
            }
        }


        public DateTime Weekending
        {
            get
            {
                return m_weekending;
            }
            set
            {
                m_weekending = value;
                // ToLongDateString follows the current culture's long date pattern. The getter
                // returns the stored value, not a parse of this text.
                lblWeekending.Text = m_weekending.ToLongDateString();
            }
        }
    }
}
