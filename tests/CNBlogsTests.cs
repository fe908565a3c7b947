/*
 * Runs the code-insertion dialog end to end. Each test puts text on the clipboard and opens the
 * dialog through the plug-in's CreateContent. A UI timer then sets controls found by name and
 * clicks a button. The test checks the returned HTML, the dialog result, the saved settings or the
 * titles of message boxes that were closed. WithBoxes supplies the timer that closes stray boxes,
 * Open adds a one-time hand-off of the dialog's control and rethrows failures from inside it, and
 * Insert adds choosing a language and clicking Insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Memento.OLW.Properties;
using Wilco.SyntaxHighlighting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Memento.OLW.Tests
{
    /// <summary>
    /// Drives the plug-in as Open Live Writer does: CreateContent opens the dialog, and a timer
    /// works its controls, found by name, while it is open.
    /// </summary>
    public class CNBlogsTests
    {
        /// <summary>
        /// Opening tags matched literally in the expected HTML. Keywords are expected in the first
        /// colour and comments in the second, e.g. int and # c.
        /// </summary>
        private const string Blue = "<span style=\"color: #0000FF;\">";
        private const string Green = "<span style=\"color: #008000;\">";

        /// <summary>
        /// Titles of the message boxes that showed and were closed.
        /// </summary>
        private readonly List<string> m_Boxes = new List<string>();

        /// <summary>
        /// Each test starts from the default settings.
        /// </summary>
        public CNBlogsTests()
        {
            // Reset puts the stored settings back to their defaults, so options saved by an
            // earlier test's Insert do not carry into this one.
            Settings.Default.Reset();
        }

        /// <summary>
        /// Searches nested controls as well. Single throws if the name is missing or appears twice,
        /// so a renamed control fails the test at once instead of driving the wrong one.
        /// </summary>
        private static T Find<T>(Control cnblogs, string name) where T : Control
        {
            return (T)cnblogs.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs action while closing every message box that it shows; onForm gets the dialog.
        /// </summary>
        private void WithBoxes(Action action, Action<Form> onForm = null)
        {
            // A Windows Forms timer ticks on the UI thread only while a message loop runs. The
            // modal dialog or message box that action starts provides that loop.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Copies the list first, because Close removes forms from
                    // Application.OpenForms and enumerating it while it changes would throw.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // The dialog is recognised by holding a CNBlogs control directly, and
                        // every other form is recorded and closed. When onForm is null, even the
                        // dialog is closed and recorded.
                        if (onForm != null && form.Controls.OfType<CNBlogs>().Any())
                        {
                            onForm(form);
                        }
                        else
                        {
                            m_Boxes.Add(form.Text);
                            form.Close();
                        }
                    }
                };
                timer.Start();
                // action blocks inside its modal loop. The timer is disposed only after it
                // returns, so ticks go on for as long as any dialog is up.
                action();
            }
        }

        /// <summary>
        /// Puts code on the clipboard, calls CreateContent and, once its dialog is open, hands the
        /// CNBlogs control to use; a dialog that use leaves open is cancelled.
        /// </summary>
        private DialogResult Open(string code, Action<Control> use, out string content)
        {
            Clipboard.SetText(code);
            Exception failure = null;
            bool used = false;
            // Starts empty, so a cancelled dialog leaves content as an empty string.
            string html = "";
            DialogResult result = DialogResult.None;
            WithBoxes(() => result = new CNBlogsPlugin().CreateContent(null, ref html), form =>
            {
                // The timer keeps ticking while the dialog is open. Without this flag, use would
                // be queued again on every 50 ms tick.
                if (used)
                {
                    return;
                }
                used = true;
                CNBlogs cnblogs = form.Controls.OfType<CNBlogs>().Single();
                // Out of the timer's tick, so that it goes on closing the boxes that use shows.
                form.BeginInvoke((Action)(() =>
                {
                    // Failures, including failed asserts, are held here and rethrown on the test's
                    // own call once CreateContent has returned.
                    try
                    {
                        use(cnblogs);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    // Covers tests that only read controls and click nothing. Closing a modal form
                    // this way leaves its result as Cancel, so CreateContent can return.
                    if (form.DialogResult == DialogResult.None)
                    {
                        form.Close();
                    }
                }));
            });
            if (failure != null)
            {
                // The held exception becomes the inner exception, so the original assert message
                // and stack stay visible.
                throw new Exception("In the dialog", failure);
            }
            content = html;
            return result;
        }

        private string Insert(string code, string language, Action<Control> options = null)
        {
            string content;
            DialogResult result = Open(code, cnblogs =>
            {
                Find<ComboBox>(cnblogs, "cmbLanguage").SelectedItem = language;
                // Runs after the language is chosen, because changing the language can show or
                // hide controls, as the SQL test shows with the keyword-link box.
                options?.Invoke(cnblogs);
                Find<Button>(cnblogs, "btnInsert").PerformClick();
            }, out content);
            // Insert is meant only for paths that should succeed. The error path calls Open
            // directly.
            Assert.Equal(DialogResult.OK, result);
            return content;
        }

        [Fact]
        public void OpenFillsCodeFromClipboardAndOptionsFromSettings()
        {
            // Language is stored as a number. The test expects 14 to come up as Matlab in the
            // list.
            Settings.Default.Language = 14;
            Settings.Default.Collapse = true;
            Settings.Default.Title = "Fold";
            Settings.Default.ShowLineNum = true;
            Settings.Default.UseTAB = false;
            Settings.Default.TAB_Width = 2;
            Settings.Default.WordWrap = true;
            string content;
            Open("x = 1", cnblogs =>
            {
                Assert.Equal("x = 1", Find<RichTextBox>(cnblogs, "txtCode").Text);
                Assert.Equal("Matlab", Find<ComboBox>(cnblogs, "cmbLanguage").Text);
                Assert.True(Find<CheckBox>(cnblogs, "chbCollapse").Checked);
                Assert.Equal("Fold", Find<TextBox>(cnblogs, "txtTitle").Text);
                // With collapse set in the settings, the title box must already be visible when
                // the dialog opens, not only after the box is toggled.
                Assert.True(Find<TextBox>(cnblogs, "txtTitle").Visible);
                Assert.True(Find<CheckBox>(cnblogs, "chbShowLineNum").Checked);
                Assert.False(Find<CheckBox>(cnblogs, "chbTAB").Checked);
                Assert.Equal("2", Find<TextBox>(cnblogs, "txtTAB").Text);
                Assert.True(Find<CheckBox>(cnblogs, "chbWordWrap").Checked);
            }, out content);
        }

        [Fact]
        public void InsertWrapsColouredCodeForTheHost()
        {
            // Only the keyword gets a span; the identifier and punctuation stay plain.
            Assert.Equal("<div class=\"cnblogs_code\"><pre>" + Blue + "int</span> x;</pre></div>", Insert("int x;", "C#"));
        }

        [Fact]
        public void CancelInsertsNothing()
        {
            string content;
            DialogResult result = Open("int x;", cnblogs => Find<Button>(cnblogs, "btnCancel").PerformClick(), out content);
            Assert.Equal(DialogResult.Cancel, result);
            // Nothing is written back on cancel, so html keeps its starting empty string.
            Assert.Equal("", content);
        }

        [Fact]
        public void LineNumbersTakeTheSavedColour()
        {
            string content = Insert("a\nb", "C", cnblogs => Find<CheckBox>(cnblogs, "chbShowLineNum").Checked = true);
            // Each number is padded to three characters and followed by a space. The colour is the
            // default LineNumberColor, which the save test reads back.
            Assert.Contains("<pre><span style=\"color: #008080;\">  1</span> a\n<span style=\"color: #008080;\">  2</span> b</pre>", content);
        }

        [Fact]
        public void FoldShowsTheTitleBoxAndCarriesTheTitle()
        {
            string content = Insert("a", "C", cnblogs =>
            {
                CheckBox collapse = Find<CheckBox>(cnblogs, "chbCollapse");
                collapse.Checked = true;
                Assert.True(Find<TextBox>(cnblogs, "txtTitle").Visible && Find<Label>(cnblogs, "lblTitle").Visible);
                collapse.Checked = false;
                Assert.False(Find<TextBox>(cnblogs, "txtTitle").Visible || Find<Label>(cnblogs, "lblTitle").Visible);
                collapse.Checked = true;
                Find<TextBox>(cnblogs, "txtTitle").Text = "My code";
            });
            // The 36-character hex-and-dash id is captured and required again in the hidden
            // block's id, so the click handler and the block must share one id. Singleline lets .*
            // cross the line breaks in the header markup.
            Assert.Matches(new Regex("^<div class=\"cnblogs_code\" onclick=\"cnblogs_code_show\\('([0-9a-f-]{36})'\\)\">.*"
                + "<div id=\"cnblogs_code_open_\\1\" class=\"cnblogs_code_hide\"><pre>a</pre>\r\n</div>\r\n"
                + "<span class=\"cnblogs_code_collapse\">My code</span></div>$", RegexOptions.Singleline), content);
        }

        [Fact]
        public void TabsBecomeSpacesOnlyWhenSpacesAreChosen()
        {
            // The default keeps tabs, so a width typed into the box has no effect and the tab
            // stays.
            Assert.Contains("<pre>\tx</pre>", Insert("\tx", "C", cnblogs => Find<TextBox>(cnblogs, "txtTAB").Text = "3"));
            Assert.Contains("<pre>   x</pre>", Insert("\tx", "C", cnblogs =>
            {
                Find<CheckBox>(cnblogs, "chbTAB").Checked = false;
                // Unticking switches the box to its spaces caption, which is compared as the exact
                // string.
                Assert.Equal("空格缩进", Find<CheckBox>(cnblogs, "chbTAB").Text);
                Assert.True(Find<TextBox>(cnblogs, "txtTAB").Visible);
                // With spaces chosen, width 3 turns the one tab into three spaces.
                Find<TextBox>(cnblogs, "txtTAB").Text = "3";
            }));
        }

        [Fact]
        public void EmptyWidthShowsAnErrorAndInsertsNothing()
        {
            string content;
            DialogResult result = Open("\tx", cnblogs =>
            {
                Find<CheckBox>(cnblogs, "chbTAB").Checked = false;
                Find<TextBox>(cnblogs, "txtTAB").Text = "";
                Find<Button>(cnblogs, "btnInsert").PerformClick();
            }, out content);
            // Exactly one box with that title must have been closed. The dialog then stays open
            // until Open closes it, which gives Cancel and no content.
            Assert.Equal(new[] { "OLW Plugin" }, m_Boxes);
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal("", content);
        }

        [Fact]
        public void WidthBoxTakesDigitsAndBackspaceOnly()
        {
            string content;
            Open("x", cnblogs =>
            {
                TextBox width = Find<TextBox>(cnblogs, "txtTAB");
                // OnKeyPress is protected, so it is called by reflection to raise KeyPress as a
                // typed key would, without sending real input.
                MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (char key in "a7\b-")
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(key);
                    keyPress.Invoke(width, new object[] { e });
                    // Handled set to true means the key is rejected. Of "a7\b-", the letter and
                    // the minus sign are dropped, while the digit and backspace pass.
                    Assert.Equal(key == 'a' || key == '-', e.Handled);
                }
            }, out content);
        }

        [Fact]
        public void InlineCodeKeepsWhiteSpace()
        {
            Assert.Contains("<pre style='white-space: pre;'>x</pre>",
                Insert("x", "C", cnblogs => Find<CheckBox>(cnblogs, "chbWordWrap").Checked = true));
        }

        [Fact]
        public void InsertSavesTheOptionsForTheNextStart()
        {
            Insert("x", "Ruby", cnblogs =>
            {
                Find<CheckBox>(cnblogs, "chbCollapse").Checked = true;
                Find<TextBox>(cnblogs, "txtTitle").Text = "Kept";
                Find<CheckBox>(cnblogs, "chbShowLineNum").Checked = true;
                Find<CheckBox>(cnblogs, "chbTAB").Checked = false;
                Find<TextBox>(cnblogs, "txtTAB").Text = "6";
                Find<CheckBox>(cnblogs, "chbWordWrap").Checked = true;
            });
            // A new Settings instance reads what was persisted, not the values held in memory by
            // Default.
            Settings saved = new Settings();
            // The test expects Ruby to be stored as 21.
            Assert.Equal(21, saved.Language);
            Assert.True(saved.Collapse && saved.ShowLineNum && saved.WordWrap && !saved.UseTAB);
            Assert.Equal("Kept", saved.Title);
            Assert.Equal(6, saved.TAB_Width);
            // The line-number colour was not changed, so its default value is what gets saved.
            Assert.Equal("#008080", saved.LineNumberColor);
        }

        [Fact]
        public void MatlabCommentsComeBeforeOperatorsAndWordsStandWhole()
        {
            // Checks several rules. A block comment that spans a newline stays one span. The
            // comment rule wins over the operator inside % c + d. IF is coloured despite its case.
            // end inside endpoint is left alone. < is escaped as &lt;.
            Assert.Equal("<div class=\"cnblogs_code\"><pre><span style=\"color: #228B22;\">%{ a\nb %}</span>\n"
                + Blue + "IF</span> x <span style=\"color: #800080;\">&lt;</span> 1, "
                + "<span style=\"color: #00A3A3;\">disp</span>(endpoint); "
                + "<span style=\"color: #00008B;\">figure</span>; " + Blue + "end</span> "
                + "<span style=\"color: #228B22;\">% c + d</span></pre></div>",
                Insert("%{ a\nb %}\nIF x < 1, disp(endpoint); figure; end % c + d", "Matlab"));
        }

        [Fact]
        public void PythonCopyColoursAsTheOriginal()
        {
            const string code = "import sys\nprint(sys.path) # c";
            Assert.Equal("<div class=\"cnblogs_code\"><pre>" + Blue + "import</span> " + Blue + "sys</span>\n"
                + Blue + "print</span>(" + Blue + "sys</span>." + Blue + "path</span>) " + Green + "# c</span></pre></div>",
                Insert(code, "Python"));
            HighlighterBase original = new PythonHighlighterExt(new HtmlParser());
            // Create must give a highlighter that parses the same code to the same output as the
            // one it came from.
            Assert.Equal(original.Parse(code), original.Create().Parse(code));
        }

        [Fact]
        public void SqlLinksKeywordsOnlyWhileTheBoxIsTicked()
        {
            string linked = Insert("select 1 -- c", "SQL", cnblogs =>
            {
                ComboBox language = Find<ComboBox>(cnblogs, "cmbLanguage");
                CheckBox link = Find<CheckBox>(cnblogs, "chbKeywordsLink");
                // The link box shows for SQL and hides for C, so keyword linking is offered only
                // for SQL.
                Assert.True(link.Visible);
                language.SelectedItem = "C";
                Assert.False(link.Visible);
                language.SelectedItem = "SQL";
                link.Checked = true;
            });
            Assert.Contains("<a href=", linked);
            // Linking wraps keywords in anchors but keeps the keyword colour span.
            Assert.Contains(Blue + "select</span>", linked);
            string plain = Insert("select 1 -- c", "SQL", cnblogs => Find<CheckBox>(cnblogs, "chbKeywordsLink").Checked = false);
            Assert.Equal("<div class=\"cnblogs_code\"><pre>" + Blue + "select</span> 1 " + Green + "-- c</span></pre></div>", plain);
        }

        [Fact]
        public void EveryLanguageOfTheListComesOutColoured()
        {
            List<string> languages = new List<string>();
            string content;
            // Opens a dialog only to read the list. No button is clicked, so Open cancels it.
            Open("x", cnblogs => languages.AddRange(Find<ComboBox>(cnblogs, "cmbLanguage").Items.Cast<string>()), out content);
            Assert.Equal(26, languages.Count);
            foreach (string language in languages)
            {
                // The sample mixes keywords and comment forms from several languages, so every
                // entry should colour at least one part.
                Assert.Contains("<span style=\"color:", Insert("if select cfif /* c */ <!-- c -->", language));
            }
        }

        [Fact]
        public void BrushesAreBuiltOnce()
        {
            List<SyntaxHighterBrush> brushes = SyntaxHighterBrush.GetSyntaxHighlighterBrushes();
            // Same checks that the list is cached: the second call returns the very same instance.
            Assert.Same(brushes, SyntaxHighterBrush.GetSyntaxHighlighterBrushes());
            Assert.Equal(23, brushes.Count);
            Assert.Equal("C#", brushes[3].BrushName);
            Assert.Equal("c-sharp", brushes[3].BrushAliases[0]);
            Assert.Equal("shBrushCSharp.js", brushes[3].FileName);
        }

        [Fact]
        public void MessagesShowInBoxesTitledOlwPlugin()
        {
            WithBoxes(() =>
            {
                // Each helper shows a message box. WithBoxes closes each one so the calls can
                // return, and records both titles.
                CommonHelper.ShowError(new Exception("error"));
                CommonHelper.ShowMsg("message");
            });
            Assert.Equal(new[] { "OLW Plugin", "OLW Plugin" }, m_Boxes);
        }
    }
}
