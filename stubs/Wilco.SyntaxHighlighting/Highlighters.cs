/*
 * Stand-ins for the library's language highlighters that src/Win.CNBlogs.cs names. Each colours a
 * short list of its language's main reserved words in blue and its comments in green, on the same
 * scanners as the project's own highlighters; no more.
 */
using System;
using System.Drawing;
using System.Linq;

namespace Wilco.SyntaxHighlighting
{
    /// <summary>
    /// A language given by its words and comment markers, each list split at spaces; the block
    /// markers go in pairs of start and end.
    /// </summary>
    public abstract class StandInHighlighter : HighlighterBase
    {
        private readonly bool m_IgnoreCase;
        private readonly string[] m_Words;
        private readonly string[] m_LineComments;
        private readonly string[] m_BlockComments;

        protected StandInHighlighter(IParser parser, string name, string extension, bool ignoreCase,
            string words, string lineComments, string blockComments) : base(parser)
        {
            Name = name;
            FullName = name;
            TagValues.Add(extension);
            FileExtensions.Add(extension);
            m_IgnoreCase = ignoreCase;
            m_Words = Split(words);
            m_LineComments = Split(lineComments);
            m_BlockComments = Split(blockComments);
        }

        /// <summary>
        /// Address format, {0} the word, of a link around each reserved word; null for none.
        /// </summary>
        protected string Link { get; set; }

        public override HighlighterBase Create()
        {
            return (HighlighterBase)Activator.CreateInstance(GetType(), Parser);
        }

        protected override IScanner BuildWordScanner()
        {
            WordScanner scanner = new WordScanner(Tokenizer, ScannerResult);
            scanner.WordNodes = new[] { new WordNode { IgnoreCase = m_IgnoreCase, ForeColor = Color.Blue, Link = Link } };
            scanner.WordNodes[0].Entities.AddRange(m_Words.OrderByDescending(w => w, StringComparer.Ordinal));
            return scanner;
        }

        protected override IScanner BuildCommentLineScanner()
        {
            if (m_LineComments.Length == 0)
            {
                return null;
            }
            CommentLineScanner scanner = new CommentLineScanner(Tokenizer, ScannerResult);
            scanner.CommentLineNode.ForeColor = Color.Green;
            scanner.CommentLineNode.Entities.AddRange(m_LineComments);
            return scanner;
        }

        protected override IScanner BuildCommentBlockScanner()
        {
            if (m_BlockComments.Length == 0)
            {
                return null;
            }
            CommentBlockScanner scanner = new CommentBlockScanner(Tokenizer, ScannerResult);
            scanner.CommentBlockNode.ForeColor = Color.Green;
            for (int i = 0; i + 1 < m_BlockComments.Length; i += 2)
            {
                scanner.CommentBlockNode.Entities.Add(new Entity(m_BlockComments[i], m_BlockComments[i + 1]));
            }
            return scanner;
        }

        private static string[] Split(string list)
        {
            return (list ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }

    public class ASPXHighlighter : StandInHighlighter
    {
        public ASPXHighlighter(IParser parser) : base(parser, "ASPX", "aspx", true,
            "Page Control Register Import runat server asp", null, "<%-- --%> <!-- -->") { }
    }

    public class CHighlighter : StandInHighlighter
    {
        public CHighlighter(IParser parser) : base(parser, "C", "c", false,
            "break case char const continue default do double else enum extern float for goto if int long return short sizeof static struct switch typedef union unsigned void while",
            "//", "/* */") { }
    }

    public class CSharpHighlighter : StandInHighlighter
    {
        public CSharpHighlighter(IParser parser) : base(parser, "C#", "cs", false,
            "abstract as base bool break case catch class const continue else false finally for foreach if int interface internal namespace new null override private protected public return static string this throw true try using var void while",
            "//", "/* */") { }
    }

    public class CPPHighlighter : StandInHighlighter
    {
        public CPPHighlighter(IParser parser) : base(parser, "C++", "cpp", false,
            "bool break case char class const continue delete do double else false float for if int long namespace new private protected public return static struct switch template this true using virtual void while",
            "//", "/* */") { }
    }

    public class CobolHighlighter : StandInHighlighter
    {
        public CobolHighlighter(IParser parser) : base(parser, "COBOL", "cbl", true,
            "IDENTIFICATION ENVIRONMENT DATA PROCEDURE DIVISION SECTION PIC VALUE MOVE TO ADD DISPLAY PERFORM IF ELSE STOP RUN",
            "*>", null) { }
    }

    public class ColdFusionHighlighter : StandInHighlighter
    {
        public ColdFusionHighlighter(IParser parser) : base(parser, "Cold Fusion", "cfm", true,
            "cfset cfif cfelse cfelseif cfoutput cfquery cfloop cffunction cfargument cfreturn cfcomponent cfinclude",
            null, "<!--- --->") { }
    }

    public class CSSHighlighter : StandInHighlighter
    {
        public CSSHighlighter(IParser parser) : base(parser, "CSS", "css", true,
            "background border color display float font height margin padding position width",
            null, "/* */") { }
    }

    public class EiffelHighlighter : StandInHighlighter
    {
        public EiffelHighlighter(IParser parser) : base(parser, "Eiffel", "e", true,
            "class feature do end if then else elseif from until loop create local require ensure inherit Result Current",
            "--", null) { }
    }

    public class FortranHighlighter : StandInHighlighter
    {
        public FortranHighlighter(IParser parser) : base(parser, "Fortran", "f90", true,
            "program end subroutine function module use implicit none integer real character logical do if then else call print return",
            "!", null) { }
    }

    public class HaskellHighlighter : StandInHighlighter
    {
        public HaskellHighlighter(IParser parser) : base(parser, "Haskell", "hs", false,
            "module where import data type newtype class instance deriving let in case of if then else do",
            "--", "{- -}") { }
    }

    public class JavaHighlighter : StandInHighlighter
    {
        public JavaHighlighter(IParser parser) : base(parser, "Java", "java", false,
            "abstract boolean break case catch class else extends false final finally for if implements import int interface new null package private protected public return static this throw true try void while",
            "//", "/* */") { }
    }

    public class JavaScriptHighlighter : StandInHighlighter
    {
        public JavaScriptHighlighter(IParser parser) : base(parser, "JavaScript", "js", false,
            "break case catch const continue else false for function if in let new null return switch this throw true try typeof var while",
            "//", "/* */") { }
    }

    public class JScriptHighlighter : StandInHighlighter
    {
        public JScriptHighlighter(IParser parser) : base(parser, "JScript", "js", false,
            "break case catch class continue else false for function if import in new null package return switch this throw true try typeof var while",
            "//", "/* */") { }
    }

    public class LuaHighlighter : StandInHighlighter
    {
        public LuaHighlighter(IParser parser) : base(parser, "Lua", "lua", false,
            "and break do else elseif end false for function if in local nil not or repeat return then true until while",
            "--", "--[[ ]]") { }
    }

    public class MercuryHighlighter : StandInHighlighter
    {
        public MercuryHighlighter(IParser parser) : base(parser, "Mercury", "m", false,
            "module interface implementation import_module pred func mode is det semidet multi nondet if then else",
            "%", "/* */") { }
    }

    public class MSILHighlighter : StandInHighlighter
    {
        public MSILHighlighter(IParser parser) : base(parser, "MSIL", "il", false,
            ".assembly .class .method .locals .maxstack .entrypoint public private static void int32 string class call ldstr ldarg ldloc stloc newobj ret nop",
            "//", "/* */") { }
    }

    public class PascalHighlighter : StandInHighlighter
    {
        public PascalHighlighter(IParser parser) : base(parser, "Pascal", "pas", true,
            "program begin end var const type procedure function if then else while do for to repeat until record uses",
            "//", "(* *) { }") { }
    }

    public class PerlHighlighter : StandInHighlighter
    {
        public PerlHighlighter(IParser parser) : base(parser, "Perl", "pl", false,
            "my our local sub if elsif else unless while for foreach last next return use package print",
            "#", null) { }
    }

    public class PHPHighlighter : StandInHighlighter
    {
        public PHPHighlighter(IParser parser) : base(parser, "PHP", "php", true,
            "array as class echo else elseif foreach function if new private public return static while",
            "// #", "/* */") { }
    }

    public class RubyHighlighter : StandInHighlighter
    {
        public RubyHighlighter(IParser parser) : base(parser, "Ruby", "rb", false,
            "begin class def do else elsif end false if module nil require rescue return self then true unless while yield",
            "#", "=begin =end") { }
    }

    /// <summary>
    /// Also links each keyword to a documentation search for it.
    /// </summary>
    public class SQLHighlighter : StandInHighlighter
    {
        public SQLHighlighter(IParser parser) : base(parser, "SQL", "sql", true,
            "select from where insert into update delete set values create table drop alter and or not null join on group by order having as",
            "--", "/* */")
        {
            Link = "https://learn.microsoft.com/search/?terms={0}";
        }
    }

    public class VBHighlighter : StandInHighlighter
    {
        public VBHighlighter(IParser parser) : base(parser, "Visual Basic", "vb", true,
            "As Boolean Class Dim Else End For Function If Integer Module New Next Nothing Private Public Return String Sub Then While",
            "'", null) { }
    }

    public class VBSHighlighter : StandInHighlighter
    {
        public VBSHighlighter(IParser parser) : base(parser, "Visual Basic Script", "vbs", true,
            "Dim Set If Then Else ElseIf End Sub Function For Each Next While Wend Do Loop Nothing Call",
            "'", null) { }
    }

    public class XMLHighlighter : StandInHighlighter
    {
        public XMLHighlighter(IParser parser) : base(parser, "XML", "xml", false,
            "xml version encoding DOCTYPE CDATA", null, "<!-- -->") { }
    }
}
