// Stand-in for DataDynamics ActiveReports' report sections (commercial, not served): they hold
// their controls and settings, and the host raises their Format and BeforePrint events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DataDynamics.ActiveReports
{
    public enum GroupKeepTogether { None, FirstDetail, All }
    public enum NewPage { None, Before, After, BeforeAfter }

    public class Section : Component, ISupportInitialize
    {
        public event EventHandler Format;
        public event EventHandler BeforePrint;

        public ControlCollection Controls { get; } = new ControlCollection();
        public string Name { get; set; }
        public float Height { get; set; }
        public bool Visible { get; set; } = true;
        public Color BackColor { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// ActiveReports raises Format and BeforePrint itself as it lays out each section while
        /// running the report. In this stub they fire only when one of these two methods is called.
        /// </summary>
        public void RaiseFormat() { Format?.Invoke(this, EventArgs.Empty); }
        public void RaiseBeforePrint() { BeforePrint?.Invoke(this, EventArgs.Empty); }
    }

    public class ControlCollection : List<ARControl> { }

    public class PageHeader : Section { }
    public class PageFooter : Section { }
    public class ReportHeader : Section { }
    public class ReportFooter : Section { }

    public class Detail : Section
    {
        public float ColumnSpacing { get; set; }
        public bool KeepTogether { get; set; }
    }

    public class GroupHeader : Section
    {
        public string DataField { get; set; }
        public GroupKeepTogether GroupKeepTogether { get; set; }
        public bool KeepTogether { get; set; }

        /// <summary>The bookmarks added while the group is laid out.</summary>
        public List<string> Bookmarks { get; } = new List<string>();

        public void AddBookmark(string label) { Bookmarks.Add(label); }
    }

    public class GroupFooter : Section
    {
        public NewPage NewPage { get; set; }
        public List<string> Bookmarks { get; } = new List<string>();

        public void AddBookmark(string label) { Bookmarks.Add(label); }
    }
}
