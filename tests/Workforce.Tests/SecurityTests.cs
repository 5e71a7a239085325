/*
 * Checks how the permission manager maps a right number to a bit of a 128-byte access key and how
 * item and group "All" bits extend rights. A right n lives in byte n / 8 at bit n % 8. The last
 * test edits rights through the permissions grid control and reads the resulting key back through
 * a new manager.
 */
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using RENDALOR.Security;
using RENDALOR.Security.WinForms.Controls;
using WorkforceManagement.Core;
using Xunit;

namespace Workforce.Tests
{
    public class SecurityTests
    {
        [Fact]
        public void SetAccessWritesBitNOfByteNDiv8()
        {
            var token = new UserToken(new byte[128]);
            var security = new SecurityManager(new WorkforcePermissionDictionary());
            security.SetUserToken(token);

            // Right 134 is byte 134 / 8 = 16, bit 134 % 8 = 6, hence the 1 << 6 below.
            security.SetAccess(134, true);   // Departments & Areas: Edit
            Assert.Equal(1 << 6, token.AccessKey[16]);
            Assert.True(security.HasAccessTo(134));
            // The neighbouring bit stays clear, so setting one right grants only that right.
            Assert.False(security.HasAccessTo(135));

            security.SetAccess(134, false);
            // Clearing the right leaves the byte at zero, so no other bit in it was touched.
            Assert.Equal(0, token.AccessKey[16]);
        }

        [Fact]
        public void ItemAndGroupAllBitsGrantTheirEntries()
        {
            var security = new SecurityManager(new WorkforcePermissionDictionary());
            var key = new byte[128];
            // Byte 26, bit 7; the test shows this group bit granting 216 without 216's own bit
            // being set.
            key[215 / 8] |= 1 << (215 % 8);   // Kiosk group "All", as the duty-manager profile holds it
            // Byte 17, bit 2; the item bit grants 136 below.
            key[138 / 8] |= 1 << (138 % 8);   // Departments & Areas item "All"
            security.SetUserToken(new UserToken(key));

            Assert.True(security.HasAccessTo(216));
            Assert.True(security.HasAccessTo(136));
            Assert.False(security.HasAccessTo(28));
            // HasAccessToAny succeeds when any one entry is granted: 28 is refused but 135 is
            // covered by the item bit.
            Assert.True(security.HasAccessToAny(new[] { 28, 135 }));
        }

        [Fact]
        public void PermissionsGridTicksBitsThroughItsEditEvents()
        {
            using (var form = new Form())
            {
                var permissions = new PermissionsGrid { Dock = DockStyle.Fill, Parent = form };
                permissions.SetPermissionGroups(new WorkforcePermissionDictionary(), new byte[128]);
                // The form is shown and messages pumped so the grid builds its rows before they
                // are searched.
                form.Show();
                Application.DoEvents();
                var grid = permissions.Controls.OfType<C1FlexGrid>().Single();
                // Single requires exactly one row carrying the item, and fails if the description
                // is missing or repeated.
                int row = Enumerable.Range(0, grid.Rows.Count).Single(r => (grid.Rows[r].UserData as PermissionItem)?.Description == "Departments & Areas");

                // Starting an edit on an allowed check cell ticks it and sets bit 0 of byte 17,
                // right 136.
                Assert.True(grid.StartEditing(row, 1));    // Add column holds the Create right, 136
                Assert.False(grid.StartEditing(row, 5));   // no Execute right: the cell is read-only
                var security = new SecurityManager(new WorkforcePermissionDictionary());
                security.SetUserToken(new UserToken(permissions.GetAccessKey()));
                Assert.True(security.HasAccessTo(136));
                Assert.Equal(1 << 0, permissions.GetAccessKey()[17]);

                // The nearest group row above the item row is its group.
                int groupRow = Enumerable.Range(0, row).Last(r => grid.Rows[r].UserData is PermissionGroup);
                Assert.True(grid.StartEditing(groupRow, 6));   // Admin group "All", 182
                Assert.True(security.HasAccessTo(182));
                Assert.Equal(CheckEnum.Checked, grid.GetCellCheck(row, 2));
                // Once the group's "All" is ticked, the item's cell shows checked and cannot be
                // edited on its own.
                Assert.False(grid.StartEditing(row, 2));   // locked under the ticked group
                // Drawing the form to a bitmap makes the grid paint its edited state.
                using (var bitmap = new System.Drawing.Bitmap(form.Width, form.Height))
                    form.DrawToBitmap(bitmap, form.ClientRectangle);
            }
        }
    }
}
