// Stand-in for DataDynamics ActiveReports' report class (commercial, not served): it holds the
// sections, page settings, style sheet and data source that a report's designer code and ReportStart
// set, and lets the host raise the report's events. Run() (Run.cs) is the plain report loop: rows in,
// events raised, the printed texts kept per page in Document; nothing is drawn or exported.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports
{
    public partial class ActiveReport : Component, ISupportInitialize
    {
        public delegate void FetchEventHandler(object sender, FetchEventArgs eArgs);

        public class FetchEventArgs : EventArgs
        {
            /// <summary>True when the handler has no further row to give.</summary>
            public bool EOF { get; set; }
        }

        public event EventHandler ReportStart;
        public event EventHandler PageStart;
        public event EventHandler NoData;
        public event EventHandler DataInitialize;
        public event EventHandler ReportEnd;
        public event FetchEventHandler FetchData;

        public SectionCollection Sections { get; } = new SectionCollection();
        public PageSettings PageSettings { get; } = new PageSettings();
        public StyleSheet StyleSheet { get; } = new StyleSheet();
        public FieldCollection Fields { get; } = new FieldCollection();
        public float PrintWidth { get; set; }
        public bool MasterReport { get; set; }
        public string Script { get; set; }
        public object DataSource { get; set; }

        /// <summary>True once the report has called Cancel(): the host stops running it.</summary>
        public bool Cancelled { get; private set; }

        public void Cancel()
        {
            Cancelled = true;
        }

        public void BeginInit() { }
        public void EndInit() { }

        // The host raises the report's events in the order a run takes: ReportStart, then FetchData
        // per row (or NoData when there is none), PageStart per page.
        public void RaiseReportStart() { ReportStart?.Invoke(this, EventArgs.Empty); }
        public void RaisePageStart() { PageStart?.Invoke(this, EventArgs.Empty); }
        public void RaiseNoData() { NoData?.Invoke(this, EventArgs.Empty); }

        /// <summary>Raises FetchData once; true while the handler gives a row (EOF not set).</summary>
        public bool RaiseFetchData()
        {
            FetchEventArgs e = new FetchEventArgs();
            FetchData?.Invoke(this, e);
            return !e.EOF;
        }
    }

    public class SectionCollection : List<Section> { }

    /// <summary>The report's bound fields by name; the host puts the current row's values here.</summary>
    public class FieldCollection
    {
        private readonly Dictionary<string, Field> fields = new Dictionary<string, Field>(StringComparer.OrdinalIgnoreCase);

        public Field this[string name]
        {
            get
            {
                if (!fields.TryGetValue(name, out Field field))
                    fields[name] = field = new Field { Name = name };
                return field;
            }
        }

        /// <summary>Every field's value, to put back with Restore.</summary>
        internal Dictionary<string, object> Snapshot()
        {
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (Field field in fields.Values)
                values[field.Name] = field.Value;
            return values;
        }

        internal void Restore(Dictionary<string, object> values)
        {
            foreach (KeyValuePair<string, object> value in values)
                this[value.Key].Value = value.Value;
        }
    }

    public class Field
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class PageSettings
    {
        public Margins Margins { get; } = new Margins();
        public float PaperHeight { get; set; }
        public float PaperWidth { get; set; }
        public bool DefaultPaperSize { get; set; }
        public PaperKind PaperKind { get; set; }
        public PageOrientation Orientation { get; set; }
    }

    public class Margins
    {
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
    }

    public class StyleSheet : List<DDCssLib.StyleSheetRule> { }
}

namespace DataDynamics.ActiveReports.Document
{
    public enum PageOrientation { Default, Portrait, Landscape }

    /// <summary>A run's output: the printed texts of each page.</summary>
    public class Document
    {
        public PagesCollection Pages { get; } = new PagesCollection();
    }

    public class PagesCollection : List<Page> { }

    /// <summary>One page: a line a row of printed controls, top to bottom, texts left to right.</summary>
    public class Page
    {
        public List<string> Lines { get; } = new List<string>();

        public override string ToString()
        {
            return string.Join(Environment.NewLine, Lines);
        }
    }
}

namespace DataDynamics.ActiveReports.DataSources
{
    /// <summary>A SQL Server query that the host runs to give the report its rows.</summary>
    public class SqlDBDataSource
    {
        public string ConnectionString { get; set; }
        public string SQL { get; set; }
        public int CommandTimeout { get; set; }
    }
}

namespace DataDynamics.ActiveReports.Toc
{
}

namespace DDCssLib
{
    /// <summary>A named style sheet rule (CSS text), optionally based on a parent rule.</summary>
    public class StyleSheetRule
    {
        public StyleSheetRule(string css, string name) : this(css, name, null) { }

        public StyleSheetRule(string css, string name, string parent)
        {
            Css = css;
            Name = name;
            Parent = parent;
        }

        public string Css { get; }
        public string Name { get; }
        public string Parent { get; }
    }
}
