/*
 * Stand-in for the Wilco.SyntaxHighlighting library, which no package registry serves: only the
 * members that the project's files call. A highlighter walks the source, at each place trying a
 * block comment, then a line comment, then a word, and the HtmlParser turns what they found into
 * HTML with a coloured span around each find.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace Wilco.SyntaxHighlighting
{
    /// <summary>
    /// Turns a source and what the scanners found in it into markup.
    /// </summary>
    public interface IParser
    {
        string Parse(string source, ScannerResult result);
    }

    /// <summary>
    /// Makes HTML: the text escaped, each find in a span coloured by its node.
    /// </summary>
    public class HtmlParser : IParser
    {
        public string Parse(string source, ScannerResult result)
        {
            StringBuilder html = new StringBuilder();
            int position = 0;
            foreach (Occurrence occurrence in result)
            {
                html.Append(Escape(source.Substring(position, occurrence.Start - position)));
                string text = source.Substring(occurrence.Start, occurrence.Length);
                Color color = occurrence.Node.ForeColor;
                string span = string.Format("<span style=\"color: #{0:X2}{1:X2}{2:X2};\">{3}</span>", color.R, color.G, color.B, Escape(text));
                WordNode word = occurrence.Node as WordNode;
                if (word != null && word.Link != null)
                {
                    span = "<a href=\"" + string.Format(word.Link, Uri.EscapeDataString(text)) + "\">" + span + "</a>";
                }
                html.Append(span);
                position = occurrence.Start + occurrence.Length;
            }
            html.Append(Escape(source.Substring(position)));
            return html.ToString();
        }

        private static string Escape(string text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
    }

    /// <summary>
    /// The base of every language: names it and builds its scanners.
    /// </summary>
    public abstract class HighlighterBase
    {
        protected HighlighterBase(IParser parser)
        {
            Parser = parser;
            TagValues = new List<string>();
            FileExtensions = new List<string>();
        }

        public string Name { get; set; }
        public string FullName { get; set; }
        public List<string> TagValues { get; private set; }
        public List<string> FileExtensions { get; private set; }
        public IParser Parser { get; set; }

        protected Tokenizer Tokenizer { get; private set; }
        protected ScannerResult ScannerResult { get; private set; }

        public abstract HighlighterBase Create();

        protected virtual IScanner BuildWordScanner()
        {
            return null;
        }

        protected virtual IScanner BuildCommentLineScanner()
        {
            return null;
        }

        protected virtual IScanner BuildCommentBlockScanner()
        {
            return null;
        }

        /// <summary>
        /// Returns the parser's markup of the source.
        /// </summary>
        public string Parse(string source)
        {
            Tokenizer = new Tokenizer(source);
            ScannerResult = new ScannerResult();
            IScanner[] scanners = new[] { BuildCommentBlockScanner(), BuildCommentLineScanner(), BuildWordScanner() }
                .Where(s => s != null).ToArray();
            while (Tokenizer.Position < source.Length)
            {
                if (!scanners.Any(s => s.Scan()))
                {
                    Tokenizer.Position++;
                }
            }
            return Parser.Parse(source, ScannerResult);
        }
    }

    /// <summary>
    /// The source and the place that the scanners have reached.
    /// </summary>
    public class Tokenizer
    {
        public Tokenizer(string source)
        {
            Source = source;
        }

        public string Source { get; private set; }
        public int Position { get; set; }
    }

    /// <summary>
    /// What the scanners found, in the order of the source.
    /// </summary>
    public class ScannerResult : List<Occurrence>
    {
    }

    public class Occurrence
    {
        public int Start { get; set; }
        public int Length { get; set; }
        public Node Node { get; set; }
    }

    public interface IScanner
    {
        /// <summary>
        /// Tries a find at the tokenizer's place; on one, records it and moves past it.
        /// </summary>
        bool Scan();
    }

    public abstract class ScannerBase : IScanner
    {
        protected ScannerBase(Tokenizer tokenizer, ScannerResult scannerResult)
        {
            Tokenizer = tokenizer;
            ScannerResult = scannerResult;
        }

        protected Tokenizer Tokenizer { get; private set; }
        protected ScannerResult ScannerResult { get; private set; }

        public abstract bool Scan();

        protected bool At(string text, bool ignoreCase)
        {
            return string.Compare(Tokenizer.Source, Tokenizer.Position, text, 0, text.Length,
                ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal) == 0;
        }

        protected bool Found(int length, Node node)
        {
            ScannerResult.Add(new Occurrence { Start = Tokenizer.Position, Length = length, Node = node });
            Tokenizer.Position += length;
            return true;
        }
    }

    public class Node
    {
        public Color ForeColor { get; set; }
    }

    public class WordNode : Node
    {
        public WordNode()
        {
            Entities = new List<string>();
        }

        public bool IgnoreCase { get; set; }
        public List<string> Entities { get; private set; }

        /// <summary>
        /// Address format, {0} the word, of a link around each find; null for none.
        /// </summary>
        public string Link { get; set; }
    }

    public class CommentLineNode : Node
    {
        public CommentLineNode()
        {
            Entities = new List<string>();
        }

        public List<string> Entities { get; private set; }
    }

    public class CommentBlockNode : Node
    {
        public CommentBlockNode()
        {
            Entities = new List<Entity>();
        }

        public List<Entity> Entities { get; private set; }
    }

    public class Entity
    {
        public Entity(string start, string end)
        {
            Start = start;
            End = end;
        }

        public string Start { get; private set; }
        public string End { get; private set; }
    }

    /// <summary>
    /// Finds the words of its nodes; a word of letters, digits or _ only where it stands whole.
    /// </summary>
    public class WordScanner : ScannerBase
    {
        public WordScanner(Tokenizer tokenizer, ScannerResult scannerResult) : base(tokenizer, scannerResult)
        {
            WordNodes = new WordNode[0];
        }

        public WordNode[] WordNodes { get; set; }

        public override bool Scan()
        {
            string source = Tokenizer.Source;
            int position = Tokenizer.Position;
            bool wordMayStart = position == 0 || !IsWordChar(source[position - 1]);
            foreach (WordNode node in WordNodes)
            {
                foreach (string entity in node.Entities)
                {
                    int end = position + entity.Length;
                    if (At(entity, node.IgnoreCase)
                        && (!entity.All(IsWordChar) || wordMayStart && (end == source.Length || !IsWordChar(source[end]))))
                    {
                        return Found(entity.Length, node);
                    }
                }
            }
            return false;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }
    }

    /// <summary>
    /// Finds a comment from its marker to the end of the line.
    /// </summary>
    public class CommentLineScanner : ScannerBase
    {
        public CommentLineScanner(Tokenizer tokenizer, ScannerResult scannerResult) : base(tokenizer, scannerResult)
        {
            CommentLineNode = new CommentLineNode();
        }

        public CommentLineNode CommentLineNode { get; private set; }

        public override bool Scan()
        {
            if (!CommentLineNode.Entities.Any(marker => At(marker, false)))
            {
                return false;
            }
            int end = Tokenizer.Source.IndexOfAny(new[] { '\r', '\n' }, Tokenizer.Position);
            return Found((end < 0 ? Tokenizer.Source.Length : end) - Tokenizer.Position, CommentLineNode);
        }
    }

    /// <summary>
    /// Finds a comment from its start to its end, across lines, or to the end of the text.
    /// </summary>
    public class CommentBlockScanner : ScannerBase
    {
        public CommentBlockScanner(Tokenizer tokenizer, ScannerResult scannerResult) : base(tokenizer, scannerResult)
        {
            CommentBlockNode = new CommentBlockNode();
        }

        public CommentBlockNode CommentBlockNode { get; private set; }

        public override bool Scan()
        {
            Entity entity = CommentBlockNode.Entities.FirstOrDefault(e => At(e.Start, false));
            if (entity == null)
            {
                return false;
            }
            int end = Tokenizer.Source.IndexOf(entity.End, Tokenizer.Position + entity.Start.Length, StringComparison.Ordinal);
            return Found((end < 0 ? Tokenizer.Source.Length : end + entity.End.Length) - Tokenizer.Position, CommentBlockNode);
        }
    }
}
