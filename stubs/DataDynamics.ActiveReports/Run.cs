// Stand-in for DataDynamics ActiveReports' report engine (commercial, not served): Run() is the plain
// loop a report engine does. It reads the data source (a SqlDBDataSource's SQL on its connection
// string, or a DataTable as given; with neither, FetchData gives the rows), raises ReportStart,
// DataInitialize, FetchData per row, NoData, each section's Format and BeforePrint and ReportEnd, fills
// bound controls from their DataField ('=' arithmetic over the row's fields; summaries add up the rows of their group), breaks pages by
// the sections' heights, and keeps the printed controls' texts per page in Document.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DataDynamics.ActiveReports.DataSources;
using Doc = DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports
{
    public partial class ActiveReport
    {
        private readonly Dictionary<TextBox, decimal> sums = new Dictionary<TextBox, decimal>();
        private Doc.Page page;
        private float pageUsed;

        /// <summary>The pages of the last run.</summary>
        public Doc.Document Document { get; } = new Doc.Document();

        public void Run()
        {
            Document.Pages.Clear();
            sums.Clear();
            page = null;
            Cancelled = false;
            ReportStart?.Invoke(this, EventArgs.Empty);
            if (!Cancelled)
            {
                DataInitialize?.Invoke(this, EventArgs.Empty);
                Loop(Read());
            }
            if (Cancelled)
                Document.Pages.Clear();
            ReportEnd?.Invoke(this, EventArgs.Empty);
        }

        private void Loop(DataTable table)
        {
            List<GroupHeader> headers = Sections.OfType<GroupHeader>().ToList();
            List<GroupFooter> footers = Sections.OfType<GroupFooter>().Reverse().ToList();
            int row = 0;
            bool more = Fetch(table, ref row);
            if (!more)
            {
                NoData?.Invoke(this, EventArgs.Empty);
                if (Cancelled) return;
            }
            StartPage();
            Print(Sections.OfType<ReportHeader>().FirstOrDefault());
            // Groups from this level inward open before the next row's detail.
            int open = 0;
            while (more && !Cancelled)
            {
                for (int k = open; k < headers.Count; k++)
                {
                    foreach (TextBox box in sums.Keys.ToList())
                        if (box.SummaryGroup == headers[k].Name && box.SummaryType == SummaryType.SubTotal && box.SummaryRunning != SummaryRunning.All)
                            sums[box] = 0;
                    Print(headers[k]);
                }
                Accumulate();
                Print(Sections.OfType<Detail>().FirstOrDefault());
                Dictionary<string, object> current = Fields.Snapshot();
                object[] keys = headers.Select(Key).ToArray();
                more = Fetch(table, ref row);
                open = more ? Enumerable.Range(0, headers.Count).Where(k => !Equals(Key(headers[k]), keys[k])).DefaultIfEmpty(headers.Count).First() : 0;
                if (open == headers.Count) continue;
                // The footers of the groups that end show the last row of their group.
                Dictionary<string, object> next = Fields.Snapshot();
                Fields.Restore(current);
                for (int k = headers.Count - 1; k >= open; k--)
                    if (k < footers.Count && Print(footers[k]) && (footers[k].NewPage == NewPage.After || footers[k].NewPage == NewPage.BeforeAfter) && more)
                        EndPage(true);
                Fields.Restore(next);
            }
            if (Cancelled) return;
            Print(Sections.OfType<ReportFooter>().FirstOrDefault());
            EndPage(false);
        }

        private object Key(GroupHeader header)
        {
            return string.IsNullOrEmpty(header.DataField) ? null : Fields[header.DataField].Value;
        }

        /// <summary>The rows of the data source: a SqlDBDataSource's query, a DataTable, or null (unbound).</summary>
        private DataTable Read()
        {
            if (DataSource is DataTable table) return table;
            if (!(DataSource is SqlDBDataSource source)) return null;
            table = new DataTable();
            using (SqlConnection connection = new SqlConnection(source.ConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(source.SQL, connection))
            {
                adapter.SelectCommand.CommandTimeout = source.CommandTimeout;
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>Puts the next row into Fields and raises FetchData; false at the end of the data.</summary>
        private bool Fetch(DataTable table, ref int row)
        {
            if (table != null)
            {
                if (row >= table.Rows.Count) return false;
                foreach (DataColumn column in table.Columns)
                    Fields[column.ColumnName].Value = table.Rows[row][column];
                row++;
            }
            FetchEventArgs e = new FetchEventArgs { EOF = table == null };
            FetchData?.Invoke(this, e);
            return !e.EOF;
        }

        /// <summary>Adds the row to every summary of the report.</summary>
        private void Accumulate()
        {
            foreach (TextBox box in Sections.SelectMany(s => s.Controls.OfType<TextBox>()))
                if ((box.SummaryType == SummaryType.SubTotal || box.SummaryType == SummaryType.GrandTotal || box.SummaryType == SummaryType.PageTotal) && !string.IsNullOrEmpty(box.DataField))
                {
                    sums.TryGetValue(box, out decimal sum);
                    object value = Value(box.DataField);
                    sums[box] = value == null || value is DBNull ? sum : sum + Convert.ToDecimal(value);
                }
        }

        /// <summary>A field's value; a DataField that starts with '=' is arithmetic (+ - * / and parentheses) over the row's [named] fields.</summary>
        private object Value(string dataField)
        {
            if (!dataField.StartsWith("=")) return Fields[dataField].Value;
            return new DataTable().Compute(Regex.Replace(dataField.Substring(1), @"\[([^\]]+)\]", m => Fields[m.Groups[1].Value].Value is object value && !(value is DBNull)
                ? "(" + Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture) + ")" : "NULL"), null);
        }

        /// <summary>Binds, formats and prints a section; false when it is hidden.</summary>
        private bool Print(Section section)
        {
            if (section == null || Cancelled) return false;
            foreach (ARControl control in section.Controls)
            {
                if (control is TextBox box && box.SummaryType == SummaryType.PageCount)
                    box.Value = Document.Pages.Count;
                else if (control is TextBox summed && sums.TryGetValue(summed, out decimal sum))
                    summed.Value = sum;
                else if (!string.IsNullOrEmpty(control.DataField))
                {
                    object value = Value(control.DataField);
                    value = value is DBNull ? null : value;
                    if (control is TextBox bound) bound.Value = value;
                    else if (control is Label label) label.Text = Convert.ToString(value);
                }
            }
            section.RaiseFormat();
            if (!section.Visible) return false;
            if (!(section is PageHeader || section is PageFooter) && pageUsed + section.Height > Body())
                EndPage(true);
            section.RaiseBeforePrint();
            pageUsed += section.Height;
            Capture(section);
            return true;
        }

        /// <summary>The height that the page's body sections may fill.</summary>
        private float Body()
        {
            float height = PageSettings.Orientation == Doc.PageOrientation.Landscape ? PageSettings.PaperWidth : PageSettings.PaperHeight;
            height = (height > 0 ? height : 11F) - PageSettings.Margins.Top - PageSettings.Margins.Bottom;
            return height - Sections.OfType<PageFooter>().Sum(s => s.Height);
        }

        private void StartPage()
        {
            page = new Doc.Page();
            Document.Pages.Add(page);
            pageUsed = 0;
            foreach (TextBox box in sums.Keys.Where(b => b.SummaryType == SummaryType.PageTotal).ToList())
                sums[box] = 0;
            PageStart?.Invoke(this, EventArgs.Empty);
            Print(Sections.OfType<PageHeader>().FirstOrDefault());
        }

        private void EndPage(bool another)
        {
            Print(Sections.OfType<PageFooter>().FirstOrDefault());
            if (another) StartPage();
        }

        /// <summary>The section's visible texts, a line per row of controls (by their top), left to right;
        /// a subreport is run and its lines put in its place.</summary>
        private void Capture(Section section)
        {
            foreach (var line in section.Controls.Where(c => c.Visible).OrderBy(c => c.Top).ThenBy(c => c.Left)
                .GroupBy(c => Math.Round(c.Top / 0.1F)))
            {
                List<string> texts = new List<string>();
                foreach (ARControl control in line.OrderBy(c => c.Left))
                {
                    string text = control is TextBox box ? box.Text : control is Label label ? label.Text : null;
                    if (!string.IsNullOrWhiteSpace(text)) texts.Add(text.Replace("\r\n", " ").Replace('\n', ' '));
                    if (control is SubReport sub && sub.Report != null)
                    {
                        sub.Report.Run();
                        page.Lines.AddRange(sub.Report.Document.Pages.SelectMany(p => p.Lines));
                    }
                }
                if (texts.Count > 0) page.Lines.Add(string.Join("  ", texts));
            }
        }
    }
}
