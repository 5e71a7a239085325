/*
 * Provides a modal dialog for editing the SQL of a direct data import, with a sorted list of
 * column aliases beside the editor; double-clicking an alias appends it to the text. A
 * DataImportPresenter is attached through AttachPresenter, and while one is attached each edit is
 * pushed to its SQL property, marks the dialog as unsaved, and queues a pass that colours
 * keywords, functions and quoted strings. On closing, the user is asked whether to save while the
 * Save button is enabled. Window size and state are read from a per-user registry store when the
 * form is created and written back when it closes.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing.Printing;
using System.Drawing;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;
using RENDALOR.Configuration;
using System.Collections.Generic;

namespace WorkforceManagement.Views.DataImport
{
    public partial class DirectDataImportSQLView : Form, IDirectDataImportSQLView
    {
        /// <summary>
        /// Placed on both sides of a token group so that only whole words match: SETTINGS does not
        /// match SET, but the SET in "UPDATE t SET x = 1" does.
        /// </summary>
        private const string RegexWordDelimiter = @"\b";
        /// <summary>
        /// Keywords are matched case-insensitively and coloured blue and bold by
        /// DoSyntaxHighlighting.
        /// </summary>
        private const string SqlKeyWordTokens = "(EXEC|SELECT|FROM|WHERE|ORDER|GROUP|BY|WITH|INSERT|INTO|UPDATE|SET|CREATE|ALTER|DROP|DELETE|TABLE|VIEW|FUNCTION|AS|PROCEDURE|DECLARE|ASC|DESC|INT|INTEGER|SMALLINT|DECIMAL|TINYINT|BIT|UNIIIQUEIDENTIFIER|VARCHAR|NVARCHAR|TEXT|NTEXT|IMAGE|BINARY|BIGINT|MONEY|SMALLMONEY|DATE|DATETIME|SMALLDATETIME|FLOAT|DATETIME2|CHAR|NCHAR|NUMERIC|REAL|TIME|DATETIMEOFFSET|VARBINARY|TIMESTAMP|XML|CURSOR|SQL_VARIANT|HIERARCHYID|GEOGRAPHY|GEOMETRY|ADD|ALL|UNION|DISTINCT|FOR|NOLOCK|AND|OR|BEGIN|END|FETCH|BETWEEN|IF|ELSE|CASE|WHEN|THEN|INNER|OUTER|LEFT|RIGHT|JOIN|ON|IS|NOT|NULL|EXISTS|TRANSACTION|ROLLBACK|COMMIT|EXIT|RETURN|DOUBLE|PERCENT|RANK|OVER|WHILE|USE)";
        /// <summary>
        /// Function names and variables here are coloured magenta and bold, in a pass that runs
        /// after the keyword pass.
        /// </summary>
        private const string SqlFunctionTokens = "(MAX|MIN|AVG|SUM|CAST|CONVERT|COALESCE|ISNULL|NULLIF|CURRENT_TIMESTAMP|GETDATE|GETUTCDATE|@@ERROR|@@IDENTITY|@@ROWCOUNT|@TRANCOUNT|APP_NAME|CURRENT_USER|FORMATMESSAGE|GETANSINULL|HOST_ID|HOST_NAME|IDENT_INCR|IDENT_SEED|IDENTITY|NEWID|SCOPE_IDENTITY|LTRIM|RTRIM|SUBSTRING|DATALENGTH|ISDATE|ISNUMERIC|@@SERVERNAME|@@VERSION|@@FETCH_STATUS|DATEADD|DATEDIFF|DATENAME|DATEPART|DAY|MONTH|YEAR|ABS|EXP|LOWER|UPPER|LEN|REPLACE|SPACE|STUFF|STR|ASCII|UNICODE|SOUNDEX|REVERSE|REPLICATE|DIFFERENCE|CHARINDEX)";
        /// <summary>
        /// Matches text from one single quote to the next, with no quote in between, including both
        /// quotes.
        /// </summary>
        private const string SqlStringToken = @"'([^']*)'";

        /// <summary>
        /// Win32 message that turns a window's redrawing off (wParam 0) or on (wParam 1).
        /// </summary>
        private const int WM_SETREDRAW = 0x000B;
        private const int WM_USER = 0x0400;
        /// <summary>
        /// Rich edit messages are numbered upward from WM_USER; these two read and write the
        /// control's event mask.
        /// </summary>
        private const int EM_GETEVENTMASK = (WM_USER + 59);
        private const int EM_SETEVENTMASK = (WM_USER + 69);

        /// <summary>
        /// Direct call into user32, so the messages above can be sent to the rich text box's window
        /// handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);


        /// <summary>
        /// Null until AttachPresenter runs and again after RemovePresenter; every use in this class
        /// checks for null, so without a presenter the form still works but forwards nothing.
        /// </summary>
        private DataImportPresenter mPresenter;
        /// <summary>
        /// Registry-backed store under the current user that holds this form's height, width and
        /// window state.
        /// </summary>
        private IConfiguration formStorage;

        public DirectDataImportSQLView()
        {
            this.Font = WorkforceManagement.Core.FontHelper.Default;
            InitializeComponent();
            this.Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);

            // The store must be created before LoadFormSettings, which reads from it straight
            // away.
            formStorage = new RegistryConfiguration(Microsoft.Win32.Registry.CurrentUser, RegistryDefault.DefaultViewStorage("DirectDataImportSQLView"));
            LoadFormSettings();
        }

        public void AttachPresenter(DataImportPresenter presenter)
        {
            // Null is rejected here, so the presenter is only ever cleared through
            // RemovePresenter.
            if (presenter == null)
                throw new ArgumentNullException("presenter");

            mPresenter = presenter;
        }

        public void RemovePresenter()
        {
            this.mPresenter = null;
        }

        public void Display()
        {
            // Blocks until the dialog closes, whether through either Close button, Escape, or the
            // window's own close box.
            this.ShowDialog();
        }

        public void AddColumnAlias(string alias)
        {
            // The list box is sorted, so aliases appear alphabetically whatever order they are
            // added in.
            lbColumnAliases.Items.Add(alias);
        }

        public void ClearColumnAliasList()
        {
            lbColumnAliases.Items.Clear();
        }

        /// <summary>
        /// The Save button's Enabled state doubles as the unsaved-changes flag that FormClosing
        /// checks. Within this class it is only ever set to true, so clearing it after a save is
        /// left to callers of this property.
        /// </summary>
        public bool RequiresSave
        {
            get
            {
                return toolSave.Enabled;
            }

            set
            {
                toolSave.Enabled = value;
            }
        }

        /// <summary>
        /// Setting replaces the editor text, which raises TextChanged; with a presenter attached,
        /// that handler sends the same text back to mPresenter.SQL.
        /// </summary>
        public string SQL
        {
            get
            {
                return this.rtbSQL.Text;
            }

            set
            {
                // The caret index is captured before the text is replaced and put back in the
                // finally block, so a caret at index 10 returns to index 10.
                int cursorPosition = rtbSQL.SelectionStart;
                try
                {
                    rtbSQL.Text = value;
                    // This runs on every assignment, even one with identical text, so any set
                    // marks the SQL as unsaved.
                    RequiresSave = true;
                }
                finally
                {
                    rtbSQL.SelectionStart = cursorPosition;
                }
            }
        }

        #region Rich text methods

        /// <summary>
        /// This method supports syntax highlighting. It turns off drawing so that repaints do not happen while formatting is changing.
        /// </summary>
        /// <returns></returns>
        private IntPtr BeginUpdate()
        {
            // Stop redrawing
            SendMessage(this.rtbSQL.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
            // Stop sending of events
            return SendMessage(this.rtbSQL.Handle, EM_GETEVENTMASK, 0, IntPtr.Zero);
        }

        /// <summary>
        /// This method supports syntax highlighting. It turns on drawing after having turned it off via BeginUpdate().
        /// </summary>
        /// <param name="eventMask"></param>
        private void EndUpdate(IntPtr eventMask)
        {
            // turn on events
            SendMessage(this.rtbSQL.Handle, EM_SETEVENTMASK, 0, eventMask);
            // turn on redrawing
            SendMessage(this.rtbSQL.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
        }

        /// <summary>
        /// This method does syntax highlighting.
        /// </summary>
        private void DoSyntaxHighlighting()
        {
            Font fontNormal = rtbSQL.Font;
            // Keyword and function matches use a bold copy of the editor's own font; strings and
            // all other text keep the original font.
            Font fontKeyWord = new Font(fontNormal, FontStyle.Bold);
            // The caret and selection are saved here because the loops below move the selection
            // many times, and the finally block restores them.
            int oldPosition = rtbSQL.SelectionStart;
            int oldLength = rtbSQL.SelectionLength;

            // Get the position of the first visible character from RTB
            Point posStart = new Point(1, rtbSQL.Font.Height / 2);
            // Finds the index of the character at the top left of the visible area, 1 px in and
            // half a line down, so the view can be scrolled back there afterwards.
            int richTextBoxStartPosition = rtbSQL.GetCharIndexFromPosition(posStart);

            // Colour according to the syntax first
            try
            {
                // Everything is reset to black and the normal font first, so styling left over
                // from edited or removed tokens does not linger.
                rtbSQL.SelectAll();
                rtbSQL.SelectionColor = Color.Black;
                rtbSQL.SelectionFont = fontNormal;

                string reggie;
                Regex r;
                MatchCollection mc;
                Match m;
                int indexOfMatch;
                int length;

                // SQL keywords
                reggie = string.Format("{0}{1}{0}", RegexWordDelimiter, SqlKeyWordTokens);
                // Builds \b(EXEC|SELECT|...)\b; with IgnoreCase, "select", "Select" and "SELECT"
                // all match.
                r = new Regex(reggie, RegexOptions.IgnoreCase);
                mc = r.Matches(rtbSQL.Text);

                // Each match is selected and restyled in place; the text itself never changes, so
                // the match indexes stay valid throughout the loop.
                foreach (var match in mc)
                {
                    m = (Match)match;
                    indexOfMatch = m.Index;
                    length = m.Length;

                    rtbSQL.Select(indexOfMatch, length);
                    rtbSQL.SelectionColor = Color.Blue;
                    rtbSQL.SelectionFont = fontKeyWord;
                }

                // SQL functions
                reggie = string.Format("{0}{1}{0}", RegexWordDelimiter, SqlFunctionTokens);
                r = new Regex(reggie, RegexOptions.IgnoreCase);
                mc = r.Matches(rtbSQL.Text);

                foreach (var match in mc)
                {
                    m = (Match)match;
                    indexOfMatch = m.Index;
                    length = m.Length;

                    rtbSQL.Select(indexOfMatch, length);
                    rtbSQL.SelectionColor = Color.Magenta;
                    rtbSQL.SelectionFont = fontKeyWord;
                }

                // strings
                r = new Regex(SqlStringToken);
                mc = r.Matches(rtbSQL.Text);

                foreach (var match in mc)
                {
                    m = (Match)match;
                    indexOfMatch = m.Index;
                    length = m.Length;

                    rtbSQL.Select(indexOfMatch, length);
                    rtbSQL.SelectionColor = Color.Red;
                    rtbSQL.SelectionFont = fontNormal;
                }
            }
            finally
            {
                // replace the position of the text cursor (carat) and the first visible character
                rtbSQL.SelectionStart = richTextBoxStartPosition;
                // Selecting the first previously visible character and scrolling to it brings the
                // old top line back into view before the caret is restored.
                rtbSQL.ScrollToCaret();

                rtbSQL.SelectionStart = oldPosition;
                // With a zero-length selection, the colour and font set next apply to the
                // insertion point, so newly typed text starts black and normal instead of taking
                // the style of a neighbouring token.
                rtbSQL.SelectionLength = 0;
                rtbSQL.SelectionColor = Color.Black;
                rtbSQL.SelectionFont = fontNormal;

                // The original selection length is restored only after the insertion style has
                // been reset.
                rtbSQL.SelectionLength = oldLength;
            }
        }

        /// <summary>
        /// so we have a color table to refer to
        /// </summary>
        private void InitialiseRTF()
        {
            string rtfText = rtbSQL.Rtf;

            int index;

            index = rtfText.IndexOf("colortbl;");
            if (index >= 0)
            {
                int end = rtfText.IndexOf('}', index);
                rtfText = rtfText.Remove(index, end - index);
                rtfText = rtfText.Insert(index, "colortbl;\\red255\\green0\\blue0;\\red255\\green0\\blue255;red0\\green0\\blue255;}");
            }
            else
            {
                index = rtfText.IndexOf("\\rtf");
                int pos = rtfText.IndexOf('{', index);
                if (pos == -1)
                    pos = rtfText.IndexOf('}', index) - 1;

                rtfText = rtfText.Insert(pos, "{\\colortbl ;\\red255\\green0\\blue0;\\red255\\green0\\blue255;d0\\green0\\blue255;}");
            }
        }

        #endregion

        private void LoadFormSettings()
        {
            // The defaults of 600 by 800 apply until values have been stored; WindowState is
            // stored as its integer value.
            Height = formStorage.GetInt("Height", 600);
            Width = formStorage.GetInt("Width", 800);
            WindowState = (FormWindowState)formStorage.GetInt("WindowState", (int)FormWindowState.Normal);
        }

        private void SaveFormSettings()
        {
            // store settings only if not minimized
            if (WindowState != FormWindowState.Minimized)
            {
                // Skipping the minimized case keeps the last restored size and state, so the form
                // does not reopen minimized.
                formStorage.SetProperty("Height", Height);
                formStorage.SetProperty("Width", Width);
                formStorage.SetProperty("WindowState", (int)WindowState);
            }
        }

        private void DirectDataImportSQLView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes saves through the presenter (if attached) and closes, No closes without saving,
            // and Cancel keeps the dialog open.
            if (RequiresSave)
            {
                DialogResult result = MessageBox.Show("Do you wish to save the current SQL statement?", "Save Changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (mPresenter != null)
                        mPresenter.SaveSQL();
                }
                else if (result == DialogResult.Cancel)
                    e.Cancel = true;
            }

            // Settings are written only when the close actually goes ahead, so a cancelled close
            // leaves the stored size unchanged.
            if (!e.Cancel)
                SaveFormSettings();
        }

        private void DirectDataImportSQLView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.OK;
        }

        
        private void lbColumnAliases_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            object alias = lbColumnAliases.SelectedItem;
            if (alias != null)
            {
                string aliasName = alias.ToString();
                if (!string.IsNullOrEmpty(aliasName))
                {
                    // The alias is added at the end of the text, not at the caret. AppendText
                    // raises TextChanged, so the presenter and the highlighting update just as
                    // they do for typed text.
                    rtbSQL.AppendText(aliasName);
                    rtbSQL.Focus();
                }
            }
        }

        
        #region Form Events

        private void toolClose_Click(object sender, EventArgs e)
        {
            // Takes the same close path as btnClose, whose DialogResult is also OK.
            DialogResult = DialogResult.OK;
        }

        private void rtbSQL_TextChanged(object sender, EventArgs e)
        {
            // Text only reaches the presenter (marked unsaved), and highlighting only runs, while a
            // presenter is attached. Text set before AttachPresenter stays uncoloured until the next edit.
            // Highlighting runs once the typed text is laid out: Mono's RichTextBox fails when its
            // fonts change while a keystroke is still being handled.
            if (mPresenter != null)
            {
                // The full text is sent on every change, so the presenter always holds the
                // editor's current SQL.
                mPresenter.SQL = rtbSQL.Text;
                RequiresSave = true;
                BeginInvoke((MethodInvoker)DoSyntaxHighlighting);
            }
        }

        private void toolSave_Click(object sender, EventArgs e)
        {
            // Without a presenter, saving does nothing and the Save button stays enabled.
            if (mPresenter != null)
                mPresenter.SaveSQL();
        }

        private void toolHighlight_Click(object sender, EventArgs e)
        {
            // Highlights immediately, unlike the queued pass that runs after edits; the designer
            // hides this button.
            DoSyntaxHighlighting();
        }

        #endregion
    }
}
