/*
 * A user control that turns code from the clipboard into an HTML snippet. On Load it copies the
 * clipboard text into the editor and restores the options from the Settings object passed in, and
 * the option handlers write each change straight back into that object. Insert saves and persists
 * the settings, runs the chosen highlighter over the code, and adds line numbers, a pre wrapper,
 * tab expansion and an optional collapsible wrapper. It stores the result in PreviewContent and
 * PostBlogContent and then reports OK through Closed. Cancel only reports Cancel; the host sets
 * Closed and does the closing.
 */
using Memento.OLW.Common;
using System;
using System.Text;
using System.Windows.Forms;
using Wilco.SyntaxHighlighting;
using Memento.OLW.Properties;

namespace Memento.OLW
{
    public partial class CNBlogs : UserControl
    {
        /// <summary>
        /// HTML template for a collapsible block: {0} is the id shared by the element ids and the
        /// show/hide script calls, {1} is the formatted code, and {2} is the caption shown in the
        /// collapse span.
        /// </summary>
        private const string CNBLOGS_SOURCECODE = "<div class=\"cnblogs_code\" onclick=\"cnblogs_code_show('{0}')\"><img id=\"code_img_closed_{0}\" class=\"code_img_closed\" src=\"http://images.cnblogs.com/OutliningIndicators/ContractedBlock.gif\" alt=\"\" /><img id=\"code_img_opened_{0}\" class=\"code_img_opened\" style=\"display: none;\" onclick=\"cnblogs_code_hide('{0}',event)\" src=\"http://images.cnblogs.com/OutliningIndicators/ExpandedBlockStart.gif\" alt=\"\" />\r\n<div id=\"cnblogs_code_open_{0}\" class=\"cnblogs_code_hide\">{1}\r\n</div>\r\n<span class=\"cnblogs_code_collapse\">{2}</span></div>";

        private string m_PreContent;
        private string m_Content;
        private OLW.Properties.Settings m_Settings;

        private IParser m_HtmlParser;
        private HighlighterBase m_Highlighter;

        /// <summary>
        /// Set by the host; invoked with OK after a successful insert or with Cancel, and skipped
        /// when null.
        /// </summary>
        public Action<DialogResult> Closed;

        public CNBlogs(Settings settings, string content)
        {
            this.InitializeComponent();

            try
            {
                this.m_Settings = settings;
                this.m_Content = content;

                // This one parser instance is passed to every highlighter that GetHighlighter
                // creates.
                this.m_HtmlParser = new HtmlParser();

                this.chbCollapse.CheckedChanged += ChbCollapse_CheckedChanged;
                this.chbTAB.CheckedChanged += chbTAB_CheckedChanged;
                this.chbShowLineNum.CheckedChanged += ChbShowLineNum_CheckedChanged;
                this.Load += CNBlogs_Load;

                // Only digits and backspace reach the tab-width box by typing, and SaveSettings
                // later reads that box with int.Parse.
                this.txtTAB.KeyPress += CommonHelper.NumberInput_KeyPress;
            }
            catch (Exception ex)
            {
                CommonHelper.ShowError(ex);
            }
        }

        private void CNBlogs_Load(object sender, EventArgs e)
        {
            try
            {
                // The editor is filled from the clipboard text; a clipboard holding no text gives
                // an empty editor.
                this.m_PreContent = Clipboard.GetText();
                this.txtCode.Text = this.m_PreContent;

                // Setting the index raises SelectedIndexChanged, which shows the keyword-link box
                // for SQL. A stored index outside the list throws, the catch shows the error, and
                // the remaining options keep their designer defaults.
                this.cmbLanguage.SelectedIndex = this.m_Settings.Language;
                this.chbCollapse.Checked = this.m_Settings.Collapse;
                // Set directly because assigning Checked its current value raises no
                // CheckedChanged, so the handler cannot be relied on to sync this visibility.
                this.lblTitle.Visible = this.chbCollapse.Checked;
                this.txtTitle.Visible = this.chbCollapse.Checked;
                this.txtTitle.Text = this.m_Settings.Title;
                this.chbShowLineNum.Checked = this.m_Settings.ShowLineNum;
                this.chbTAB.Checked = this.m_Settings.UseTAB;
                // Set directly for the same reason: the tab-width box is shown only when spaces
                // replace tabs.
                this.txtTAB.Visible = !this.chbTAB.Checked;
                this.txtTAB.Text = m_Settings.TAB_Width + "";
                this.chbWordWrap.Checked = m_Settings.WordWrap;
            }
            catch (Exception ex)
            {
                CommonHelper.ShowError(ex);
            }
        }

        private void chbTAB_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.chbTAB.Text = this.chbTAB.Checked ? "TAB 缩进" : "空格缩进";
                this.txtTAB.Visible = !this.chbTAB.Checked;

                // Writes into the shared Settings object at once; the value is persisted only when
                // Insert calls SaveSettings.
                this.m_Settings.UseTAB = this.chbTAB.Checked;
            }
            catch (Exception ex)
            {
                CommonHelper.ShowError(ex);
            }
        }

        private void ChbCollapse_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.lblTitle.Visible = this.chbCollapse.Checked;
                this.txtTitle.Visible = this.chbCollapse.Checked;

                this.m_Settings.Collapse = this.chbCollapse.Checked;
            }
            catch (Exception ex)
            {
                CommonHelper.ShowError(ex);
            }
        }

        private void ChbShowLineNum_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_Settings.ShowLineNum = this.chbShowLineNum.Checked;
            }
            catch (Exception ex)
            {
                CommonHelper.ShowError(ex);
            }
        }

        private void chbWordWrap_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_Settings.WordWrap = this.chbWordWrap.Checked;
            }
            catch (Exception ex)
            {
                CommonHelper.ShowError(ex);
            }
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            try
            {
                // Order matters: SaveSettings runs first, so FormatCode reads WordWrap, UseTAB and
                // TAB_Width from settings that now match the controls. A non-numeric width throws
                // here, the catch shows it, and nothing is inserted.
                SaveSettings();

                this.FormatCode();

                // The same HTML that FormatCode stored as PreviewContent becomes the content to
                // post.
                this.m_Settings.PostBlogContent = this.m_Settings.PreviewContent;

                if (this.Closed != null)
                    this.Closed(DialogResult.OK);
            }
            catch (Exception ex)
            {
                CommonHelper.ShowError(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Closed != null)
                    this.Closed(DialogResult.Cancel);
            }
            catch (Exception ex)
            {
                CommonHelper.ShowError(ex);
            }
        }

        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.chbKeywordsLink.Visible = false;
                // Compares case-insensitively, so only the "SQL" entry shows the option and any
                // other language hides it.
                if (this.cmbLanguage.SelectedItem != null && "sql" == this.cmbLanguage.SelectedItem.ToString().ToLower())
                {
                    this.chbKeywordsLink.Visible = true;
                }
            }
            catch (Exception ex)
            {
                CommonHelper.ShowError(ex);
            }
        }





        #region 解析代码
        private void FormatCode()
        {
            // A fresh highlighter is created on each insert, matching the language selected at
            // that moment.
            this.m_Highlighter = this.GetHighlighter();

            string code = this.txtCode.Text;

            // The highlighter returns the code as HTML markup, which is then split into lines.
            code = this.m_Highlighter.Parse(code);

            StringBuilder sbCode = new StringBuilder();
            string[] lines = code.Split('\n');
            for (int line = 0; line < lines.Length; line++)
            {
                // TrimEnd also strips a trailing '\r', so CRLF text leaves no carriage returns
                // inside the pre block.
                lines[line] = lines[line].TrimEnd();

                if (chbShowLineNum.Checked)
                {
                    lines[line] = string.Format("<span style=\"color: " + m_Settings.LineNumberColor + ";\">{0,3}</span> {1}", line + 1, lines[line]);
                }

                sbCode.Append(lines[line]);
                // Newlines go only between lines, so the last line gets none.
                if (line < lines.Length - 1)
                {
                    sbCode.Append("\n");
                }
            }



            // Reads the saved setting rather than the checkbox; both agree because SaveSettings
            // ran just before.
            if (m_Settings.WordWrap)
            {
                code = "<pre style='white-space: pre;'>" + sbCode.ToString() + "</pre>";
            }
            else
            {
                code = "<pre>" + sbCode.ToString() + "</pre>";
            }

            if (!m_Settings.UseTAB)
            {
                // Runs on the whole wrapped HTML, so every tab is expanded, including tabs inside
                // highlight markup. With TAB_Width 4 each tab becomes four spaces, and a width of
                // 0 removes tabs.
                code = code.Replace("\t", new string(' ', m_Settings.TAB_Width));
            }

            if (this.chbCollapse.Checked)
            {
                // A new GUID per insert keeps element ids unique when a post holds several
                // collapsible blocks.
                string uuid = Guid.NewGuid().ToString();
                this.m_Settings.PreviewContent =
                    string.Format(CNBLOGS_SOURCECODE, uuid, code, this.txtTitle.Text);
            }
            else
            {
                this.m_Settings.PreviewContent =
                    "<div class=\"cnblogs_code\">" + code + "</div>";
            }
        }
        #endregion

        /// <summary>
        /// 获取高亮对象
        /// </summary>
        protected HighlighterBase GetHighlighter()
        {
            HighlighterBase highlighter = null;
            // Matches the combo box's displayed text, so each case string must equal a designer
            // item exactly; text that matches no case leaves the result null.
            switch (cmbLanguage.Text)
            {
                case "ASPX":
                    highlighter = new ASPXHighlighter(this.m_HtmlParser);
                    break;
                case "C":
                    highlighter = new CHighlighter(this.m_HtmlParser);
                    break;
                case "C#":
                    highlighter = new CSharpHighlighter(this.m_HtmlParser);
                    break;
                case "C++":
                    highlighter = new CPPHighlighter(this.m_HtmlParser);
                    break;
                case "COBOL":
                    highlighter = new CobolHighlighter(this.m_HtmlParser);
                    break;
                case "Cold Fusion":
                    highlighter = new ColdFusionHighlighter(this.m_HtmlParser);
                    break;
                case "CSS":
                    highlighter = new CSSHighlighter(this.m_HtmlParser);
                    break;
                case "Eiffel":
                    highlighter = new EiffelHighlighter(this.m_HtmlParser);
                    break;
                case "Fortran":
                    highlighter = new FortranHighlighter(this.m_HtmlParser);
                    break;
                case "Haskell":
                    highlighter = new HaskellHighlighter(this.m_HtmlParser);
                    break;
                case "Java":
                    highlighter = new JavaHighlighter(this.m_HtmlParser);
                    break;
                case "JavaScript":
                    highlighter = new JavaScriptHighlighter(this.m_HtmlParser);
                    break;
                case "JScript":
                    highlighter = new JScriptHighlighter(this.m_HtmlParser);
                    break;
                case "Lua":
                    highlighter = new LuaHighlighter(this.m_HtmlParser);
                    break;
                case "Matlab":
                    highlighter = new MatlabHighlighter(this.m_HtmlParser);
                    break;
                case "Mercury":
                    highlighter = new MercuryHighlighter(this.m_HtmlParser);
                    break;
                case "MSIL":
                    highlighter = new MSILHighlighter(this.m_HtmlParser);
                    break;
                case "Pascal":
                    highlighter = new PascalHighlighter(this.m_HtmlParser);
                    break;
                case "Perl":
                    highlighter = new PerlHighlighter(this.m_HtmlParser);
                    break;
                case "PHP":
                    highlighter = new PHPHighlighter(this.m_HtmlParser);
                    break;
                case "Python":
                    highlighter = new PythonHighlighterExt(this.m_HtmlParser);
                    break;
                case "Ruby":
                    highlighter = new RubyHighlighter(this.m_HtmlParser);
                    break;
                case "SQL":
                    // The keyword-link box, visible only for SQL, picks between the two SQL
                    // highlighters.
                    if (this.chbKeywordsLink.Checked)
                    {
                        highlighter = new SQLHighlighter(this.m_HtmlParser);
                    }
                    else
                    {
                        highlighter = new SQLHighlighterExt(this.m_HtmlParser);
                    }
                    break;
                case "Visual Basic":
                    highlighter = new VBHighlighter(this.m_HtmlParser);
                    break;
                case "Visual Basic Script":
                    highlighter = new VBSHighlighter(this.m_HtmlParser);
                    break;
                case "XML":
                    highlighter = new XMLHighlighter(this.m_HtmlParser);
                    break;
            }

            return highlighter;
        }

        private void SaveSettings()
        {
            this.m_Settings.Language = this.cmbLanguage.SelectedIndex;

            this.m_Settings.Collapse = this.chbCollapse.Checked;
            this.m_Settings.Title = this.txtTitle.Text;

            this.m_Settings.ShowLineNum = this.chbShowLineNum.Checked;
            this.m_Settings.UseTAB = this.chbTAB.Checked;
            // int.Parse throws on an empty or over-large value. This happens before Save, so
            // nothing from this call is persisted, though the fields set above are already changed
            // in memory.
            this.m_Settings.TAB_Width = int.Parse(this.txtTAB.Text);

            this.m_Settings.WordWrap = this.chbWordWrap.Checked;

            // Writes all values to the settings store so the next Load restores them.
            this.m_Settings.Save();
        }
    }
}
