/*
 * Drives the Report Batches screen through real clicks and grid edits, then checks what reached
 * the database. Each test installs a fresh database and calls Run, which executes the menu command
 * and uses a polling timer to run the test's steps on the editor once it is visible. A step that
 * fails is carried out of the message loop and thrown again. The first test saves a batch with two
 * ticked reports, reopens it to read the ticks back, then deletes it; the second closes with
 * unsaved changes and answers the question. Scalar and Ids read the results straight from SQL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using RENDALOR.Database.Core;
using Workforce.Tests.Helpers;
using Workforce.Views.ReportEditor;
using WorkforceManagement;
using WorkforceManagement.Menus;
using WorkforceManagement.Views.ReportBatchEditor;
using WorkforceUpgrade.DLL;
using Xunit;

namespace Workforce.Tests
{
    /// <summary>
    /// The Report Batches command from the menu, its screen driven from a timer while it is shown.
    /// </summary>
    public class ReportBatchTests
    {
        [Fact]
        public void BatchIsSavedWithItsReportsShownAgainAndRemoved()
        {
            // Install also points the program at this database, so it has to run before the menu
            // command.
            string cs = Install();
            string[] chosen = null, shown = null;
            Run(view =>
            {
                Click(view, "toolAdd");
                C1FlexGrid batches = Grid(view, true), details = Grid(view, false);
                Edit(batches, 0, "Weekly");
                Edit(batches, 2, "boss@example.com");
                details.StartEditing(1, 1);
                details.StartEditing(3, 1);
                // Ids are upper-cased here and in Ids, so GUID text compares without regard to
                // case.
                chosen = new[] { 1, 3 }.Select(r => ((ReportDetail)details.Rows[r].UserData).Id.ToUpperInvariant()).ToArray();
                Click(view, "toolSave");
                Click(view, "toolExit");
            });
            Assert.Equal("Weekly", Scalar(cs, "SELECT Description FROM ReportBatch WHERE GroupId = (SELECT GroupId FROM Area)"));
            Assert.Equal("boss@example.com", Scalar(cs, "SELECT Recipients FROM ReportBatch"));
            // Ids returns the details sorted, so the chosen ids are sorted too; the order of
            // ticking does not matter to this check.
            Assert.Equal(chosen.OrderBy(id => id), Ids(cs));

            Run(view =>
            {
                C1FlexGrid details = Grid(view, false);
                // Row 0 is the header, so row 1 is the batch saved by the first run, the only
                // batch in this database.
                Grid(view, true).Select(1, 0);
                // Counting from 1 skips the header row; column 1 holds each report's tick, the
                // same column the first run ticked.
                shown = Enumerable.Range(1, details.Rows.Count - 1).Where(r => details.GetCellCheck(r, 1) == CheckEnum.Checked)
                    .Select(r => ((ReportDetail)details.Rows[r].UserData).Id.ToUpperInvariant()).ToArray();
                Click(view, "toolDelete");
                Click(view, "toolSave");
                Click(view, "toolExit");
            });
            // This check is unsorted, so the reopened grid must list the ticked reports in the
            // same order as rows 1 and 3 did.
            Assert.Equal(chosen, shown);
            // Neither count can be negative, so a sum of zero means the delete removed both the
            // batch and its details.
            Assert.Equal(0, Convert.ToInt32(Scalar(cs, "SELECT COUNT(*) FROM ReportBatch")) + Ids(cs).Length);
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksAndSavesOnYes()
        {
            string cs = Install();
            Run(view =>
            {
                Click(view, "toolAdd");
                // Started before the cancel click, so it can answer a question shown while that
                // click is still running.
                Timer answer = new Timer { Interval = 50 };
                answer.Tick += delegate
                {
                    // Leaving out the editor keeps its own buttons out of the search; the Yes
                    // button is looked for on the other open forms.
                    Button yes = Application.OpenForms.Cast<Form>().Where(f => !(f is ReportBatchEditorView))
                        .SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == "Yes");
                    if (yes == null) return;
                    // Disposed before the click, so a later tick cannot click a second time.
                    answer.Dispose();
                    yes.PerformClick();
                };
                answer.Start();
                ((Button)view.Controls.Find("btnCancel", true).Single()).PerformClick();
            });
            // "New Batch" is the description of the batch added by toolAdd, so finding it shows
            // that Yes saved the unsaved batch.
            Assert.Equal("New Batch", Scalar(cs, "SELECT Description FROM ReportBatch"));
        }

        /// <summary>Runs the menu command; once its screen is shown, the steps run on it.</summary>
        private static void Run(Action<ReportBatchEditorView> steps)
        {
            Exception error = null;
            // A WinForms timer ticks on the UI thread, so it keeps running while Execute below
            // holds the screen open, and the steps run on the form's own thread.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                ReportBatchEditorView view = Application.OpenForms.OfType<ReportBatchEditorView>().FirstOrDefault();
                // Ticks every 50 ms until the editor exists and is visible.
                if (view == null || !view.Visible) return;
                // Disposed first, so the steps run only once even if they take longer than a tick.
                timer.Dispose();
                // On failure RequiresSave is cleared before closing, so the editor closes without
                // asking to save; the error is kept to be thrown after Execute returns.
                try { steps(view); }
                catch (Exception e) { error = e; view.RequiresSave = false; view.Close(); }
            };
            timer.Start();
            MenuCommand.All.Single(c => c.Caption == "Report Batches").Create().Execute();
            // Thrown again on the test's own call, so the test fails with the step's exception.
            if (error != null) throw error;
        }

        private static C1FlexGrid Grid(Form view, bool batches)
        {
            SplitContainer split = view.Controls.OfType<SplitContainer>().Single();
            // The batches grid sits in Panel1 of the form's one split container and the details
            // grid in Panel2.
            return (batches ? split.Panel1 : split.Panel2).Controls.OfType<C1FlexGrid>().Single();
        }

        private static void Click(Form view, string button)
        {
            // Toolbar buttons are found by their item names, such as toolAdd or toolSave.
            view.Controls.OfType<ToolStrip>().Single().Items[button].PerformClick();
        }

        /// <summary>Types the text into the cell of the row under the cursor, as the user would.</summary>
        private static void Edit(C1FlexGrid grid, int col, string text)
        {
            // Edits the selected row, which is the batch just added when called after toolAdd.
            int row = grid.RowSel;
            grid.StartEditing(row, col);
            grid.Editor.Text = text;
            // Moving the cursor to column 0 of the same row ends the edit, as leaving the cell
            // would for a user.
            grid.Select(row, 0);
        }

        private static string[] Ids(string cs)
        {
            using (SqlConnection connection = new SqlConnection(cs))
            using (SqlCommand command = new SqlCommand("SELECT ReportId FROM ReportBatchDetail", connection))
            {
                connection.Open();
                List<string> ids = new List<string>();
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read()) ids.Add(reader[0].ToString().ToUpperInvariant());
                return ids.OrderBy(id => id).ToArray();
            }
        }

        // A database installed by WorkforceUpgradeDLL with its group, the program's connection, container and site settings.
        private static string Install()
        {
            // A GUID fragment gives each call its own database name, so the two tests never share
            // rows.
            string cs = SqlStandIn.InstallWorkforce("Batches" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // The area starts with a placeholder group, and the update then makes it its own
            // group, so the saved batch has a real GroupId for the first test to compare.
            Scalar(cs, "INSERT INTO Area (ID, Description, GroupId) VALUES ('" + Guid.NewGuid() + "', 'Group', '00000000-0000-0000-0000-000000000000')");
            Scalar(cs, "UPDATE Area SET GroupId = ID");
            // Static settings the screen relies on: the data layer's connection string, then the
            // container loaded from the config beside the test binaries, then the site settings.
            BaseDBManager.GlobalConnectionString = cs;
            Program.ConfigureContainer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkforceManagement.unity.config"));
            Program.RegisterSiteSettings();
            return cs;
        }

        private static object Scalar(string cs, string sql)
        {
            using (SqlConnection connection = new SqlConnection(cs))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}
