using System.Windows.Forms;
using log4net.Appender;
using log4net.Core;

namespace WorkforceManagement.Controls
{
    /// <summary>
    /// A log4net appender that adds each event, as its layout renders it, to the end of a
    /// RichTextBox, on the box's own thread.
    /// </summary>
    public class RichTextBoxAppender : AppenderSkeleton
    {
        public RichTextBox RichTextBox { get; set; }

        protected override bool RequiresLayout
        {
            get { return true; }
        }

        protected override void Append(LoggingEvent loggingEvent)
        {
            if (RichTextBox != null) RichTextBoxWriter.Write(RichTextBox, RenderLoggingEvent(loggingEvent));
        }
    }

    /// <summary>
    /// Mirrors Trace output into a RichTextBox.
    /// </summary>
    public class RichTextBoxTraceListener : System.Diagnostics.TraceListener
    {
        private readonly RichTextBox m_box;

        public RichTextBoxTraceListener(RichTextBox box)
        {
            m_box = box;
        }

        public override void Write(string message)
        {
            RichTextBoxWriter.Write(m_box, message);
        }

        public override void WriteLine(string message)
        {
            RichTextBoxWriter.Write(m_box, message + System.Environment.NewLine);
        }
    }

    internal static class RichTextBoxWriter
    {
        /// <summary>
        /// Appends the text from any thread; a box without a window (not yet shown or closed) takes nothing.
        /// </summary>
        public static void Write(RichTextBox box, string text)
        {
            if (!box.IsHandleCreated || box.IsDisposed) return;
            if (box.InvokeRequired)
                box.BeginInvoke((MethodInvoker)delegate { Write(box, text); });
            else
            {
                box.AppendText(text);
                box.ScrollToCaret();
            }
        }
    }
}
