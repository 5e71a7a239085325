/*
 * Modal picker that lists every area with a tick box, pre-ticks the ones already chosen and hands
 * back the ticked areas when OK is pressed. Display does all the work: it fills the list, blocks
 * on ShowDialog and reads the result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.AreaTreeSelect
{
    /// <summary>
    /// The site's areas in a ticked list, OK and Cancel (plain form: the program's own area tree
    /// is not in the repository).
    /// </summary>
    public class AreaTreeSelectView : Form, IAreaTreeSelectView
    {
        private readonly CheckedListBox lstAreas = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public AreaTreeSelectView()
        {
            Font = FontHelper.Default;
            Text = "Select Areas";
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            Width = 350;
            Height = 400;
            // RightToLeft flow puts the first added button, Cancel, at the right edge with OK to
            // its left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel }, btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.Add(lstAreas);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public bool IsEditEnabled
        {
            get { return lstAreas.Enabled; }
            set { lstAreas.Enabled = value; }
        }

        public IEnumerable<Area> Display(IEnumerable<Area> areas, IEnumerable<Area> selected)
        {
            lstAreas.DisplayMember = "Description";
            foreach (Area area in areas)
            {
                // Ticks are matched by Id, not by reference, so a selected area that is a
                // different object with the same Id still shows ticked.
                lstAreas.Items.Add(area, selected.Any(o => o.Id == area.Id));
            }
            // Null means Cancel or the window was closed; an OK with nothing ticked gives an empty
            // list instead.
            return ShowDialog() == DialogResult.OK ? lstAreas.CheckedItems.Cast<Area>().ToList() : null;
        }
    }
}
