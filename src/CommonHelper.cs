/*
 * Gathers small shared helpers of two kinds. CommonHelper reports to the user through modal
 * message boxes captioned "OLW Plugin": error boxes for exceptions and information boxes for plain
 * text. It also offers a KeyPress handler that other controls attach to text boxes to keep input
 * numeric. SyntaxHighterBrush describes one highlighting brush by display name, alias list and
 * script file name, and hands out a single static list of such brushes that is built on the first
 * call and reused afterwards.
 */
using System;
using System.Collections.Generic;
using Wilco.SyntaxHighlighting;
using System.Windows.Forms;

namespace Memento.OLW
{
    public class CommonHelper
    {
        /// <summary>
        /// Shows only the exception's Message, so neither the exception type nor the stack trace is
        /// displayed; the call blocks until the user presses OK.
        /// </summary>
        public static void ShowError(Exception ex)
        {
            MessageBox.Show(ex.Message, "OLW Plugin", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowMsg(string msg)
        {
            MessageBox.Show(msg, "OLW Plugin", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 只能输入数字
        /// </summary>
        internal static void NumberInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is let through so the user can still delete, and any other non-digit is
            // swallowed by setting Handled. Char.IsDigit also accepts decimal digits from other
            // scripts, not just 0-9.
            if (e.KeyChar != '\b' && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }

    public class SyntaxHighterBrush
    {
        /// <summary>
        /// Shared by all callers; stays null until the first GetSyntaxHighlighterBrushes call fills
        /// it.
        /// </summary>
        private static List<SyntaxHighterBrush> m_Brushes;
        public string BrushName { get; private set; }
        public string[] BrushAliases { get; private set; }
        public string FileName { get; private set; }

        public SyntaxHighterBrush(string brushName, string aliases, string fileName)
        {
            BrushName = brushName;
            // Splits on commas only, so spaces are kept: "as3, actionscript3" yields "as3" and "
            // actionscript3". Empty entries, as from "a,,b", are dropped, while repeated aliases
            // are kept.
            BrushAliases = aliases.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            FileName = fileName;
        }

        public static List<SyntaxHighterBrush> GetSyntaxHighlighterBrushes()
        {
            // Built once; later calls return the same list object, so any change a caller makes to
            // it is seen by every other caller.
            if (m_Brushes == null)
            {
                m_Brushes = new List<SyntaxHighterBrush>();
                m_Brushes.Add(new SyntaxHighterBrush("ActionScript3", "as3, actionscript3", "shBrushAS3.js"));
                m_Brushes.Add(new SyntaxHighterBrush("Bash/shell", "bash, shell", "shBrushBash.js"));
                m_Brushes.Add(new SyntaxHighterBrush("ColdFusion", "cf, coldfusion", "shBrushColdFusion.js"));
                m_Brushes.Add(new SyntaxHighterBrush("C#", "c-sharp, csharp", "shBrushCSharp.js"));
                m_Brushes.Add(new SyntaxHighterBrush("C++", "cpp, c", "shBrushCpp.js"));
                m_Brushes.Add(new SyntaxHighterBrush("CSS", "css", "shBrushCss.js"));
                m_Brushes.Add(new SyntaxHighterBrush("Delphi", "delphi, pas, pascal", "shBrushDelphi.js"));
                m_Brushes.Add(new SyntaxHighterBrush("Diff", "diff, patch", "shBrushDiff.js"));
                m_Brushes.Add(new SyntaxHighterBrush("Erlang", "erl, erlang", "shBrushErlang.js"));
                m_Brushes.Add(new SyntaxHighterBrush("Groovy", "groovy", "shBrushGroovy.js"));
                m_Brushes.Add(new SyntaxHighterBrush("JavaScript", "js, jscript, javascript", "shBrushJScript.js"));
                m_Brushes.Add(new SyntaxHighterBrush("Java", "java", "shBrushJava.js"));
                m_Brushes.Add(new SyntaxHighterBrush("JavaFX", "jfx, javafx", "shBrushJavaFX.js"));
                m_Brushes.Add(new SyntaxHighterBrush("Perl", "perl, pl", "shBrushPerl.js"));
                m_Brushes.Add(new SyntaxHighterBrush("PHP", "php", "shBrushPhp.js"));
                m_Brushes.Add(new SyntaxHighterBrush("Plain Text", " plain, text", "shBrushPlain.js"));
                m_Brushes.Add(new SyntaxHighterBrush("PowerShell", "ps, powershell", "shBrushPowerShell.js"));
                m_Brushes.Add(new SyntaxHighterBrush("Python", "py, python", "shBrushPython.js"));
                m_Brushes.Add(new SyntaxHighterBrush("Ruby", "rails, ror, ruby", "shBrushRuby.js"));
                m_Brushes.Add(new SyntaxHighterBrush("Scala", "scala", "shBrushScala.js"));
                m_Brushes.Add(new SyntaxHighterBrush("SQL", "sql", "shBrushSql.js"));
                m_Brushes.Add(new SyntaxHighterBrush("Visual Basic", "vb, vbnet", "shBrushVb.js"));
                m_Brushes.Add(new SyntaxHighterBrush("XML", "xml, xhtml, xslt, html, xhtml", "shBrushXml.js"));
            }
            return m_Brushes;
        }
    }
}
