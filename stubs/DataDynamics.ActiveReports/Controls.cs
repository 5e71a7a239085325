// Stand-in for DataDynamics ActiveReports' report controls (commercial, not served): each holds the
// geometry, text, binding and summary settings that the designer code and the reports' handlers
// set and read; nothing is drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace DataDynamics.ActiveReports
{
    public enum BorderLineStyle { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, ThickSolid }
    public enum SummaryType { None, SubTotal, GrandTotal, PageCount, PageTotal }
    public enum SummaryRunning { None, Group, All }

    public struct PaddingEx
    {
        public PaddingEx(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }

    public class Border
    {
        public BorderLineStyle BottomStyle { get; set; }
        public BorderLineStyle LeftStyle { get; set; }
        public BorderLineStyle RightStyle { get; set; }
        public BorderLineStyle TopStyle { get; set; }
    }

    public class ARControl : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public bool Visible { get; set; } = true;
        public string DataField { get; set; }
        public Border Border { get; } = new Border();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Label : ARControl
    {
        public string Text { get; set; }
        public string Style { get; set; }
        public string HyperLink { get; set; }
        public PaddingEx Padding { get; set; }
    }

    public class TextBox : ARControl
    {
        private object value;

        public string Text { get; set; }

        /// <summary>Setting the value sets the text: the value in OutputFormat, or as it is.</summary>
        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Text = value is IFormattable formattable && !string.IsNullOrEmpty(OutputFormat) ? formattable.ToString(OutputFormat, null) : Convert.ToString(value);
            }
        }

        public string Style { get; set; }
        public string HyperLink { get; set; }
        public string OutputFormat { get; set; }
        public PaddingEx Padding { get; set; }
        public bool CanGrow { get; set; } = true;
        /// <summary>
        /// The summary settings are only kept here. ActiveReports itself totals the DataField
        /// values over the group, page or report into such a box, and this stub never computes any
        /// total.
        /// </summary>
        public SummaryType SummaryType { get; set; }
        public SummaryRunning SummaryRunning { get; set; }
        public string SummaryGroup { get; set; }
    }

    public class Line : ARControl
    {
        public float X1 { get; set; }
        public float X2 { get; set; }
        public float Y1 { get; set; }
        public float Y2 { get; set; }
        public float LineWeight { get; set; }
        public bool AnchorBottom { get; set; }
    }

    public class Picture : ARControl
    {
        public Stream ImageData { get; set; }
        public string HyperLink { get; set; }
    }

    public class Shape : ARControl
    {
        public float RoundingRadius { get; set; }
        public Color BackColor { get; set; }
        public Color LineColor { get; set; }
    }

    public class SubReport : ARControl
    {
        public ActiveReport Report { get; set; }
        public string ReportName { get; set; }
        public bool CloseBorder { get; set; }
    }
}
