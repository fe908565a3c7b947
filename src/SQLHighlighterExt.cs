/*
 * Defines a SQL highlighter for the Wilco syntax highlighting framework on the same
 * HighlighterBase pattern as the Python one. One blue word group, case ignored, filled from
 * GetKeywords; green line comments started by two dashes, and green block comments. Unlike the
 * library's SQLHighlighter it makes no links.
 */
using System;
using System.Drawing;
using Wilco.SyntaxHighlighting;

namespace Memento.OLW
{
    /// <summary>
    /// Class represents a highlighter which describes main structures and notations of the SQL language.
    /// </summary>
    public class SQLHighlighterExt : HighlighterBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SQLHighlighterExt"/> class.
        /// </summary>
        public SQLHighlighterExt()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SQLHighlighterExt"/> class.
        /// </summary>
        /// <param name="parser">Parser which represents different programming languages. The default value is null.</param>
        public SQLHighlighterExt(IParser parser)
            : base(parser)
        {
            Name = @"SQL";
            FullName = @"SQL";
            TagValues.AddRange(new[] { @"sql" });
            FileExtensions.Add(@"sql");
        }

        /// <summary>
        /// Returns a new instance of the <see cref="HighlighterBase"/> class.
        /// </summary>
        /// <returns>A new instance of the <see cref="HighlighterBase"/> class.</returns>
        public override HighlighterBase Create()
        {
            return new SQLHighlighterExt(Parser);
        }

        /// <summary>
        /// Creates a new instance of <see cref="IScanner" /> object to highlighting the word.
        /// </summary>
        protected override IScanner BuildWordScanner()
        {
            WordScanner scanner = new WordScanner(Tokenizer, ScannerResult);

            scanner.WordNodes = new WordNode[1];

            // Keyword
            scanner.WordNodes[0] = new WordNode { IgnoreCase = true };
            scanner.WordNodes[0].ForeColor = Color.Blue;
            scanner.WordNodes[0].Entities.AddRange(GetKeywords());

            return scanner;
        }

        /// <summary>
        /// Creates a new instance of <see cref="IScanner" /> object to highlighting the single line comment.
        /// </summary>
        protected override IScanner BuildCommentLineScanner()
        {
            CommentLineScanner scanner = new CommentLineScanner(Tokenizer, ScannerResult);

            scanner.CommentLineNode.ForeColor = Color.Green;
            scanner.CommentLineNode.Entities.Add(@"--");

            return scanner;
        }

        /// <summary>
        /// Creates a new instance of <see cref="IScanner" /> object to highlighting the multi line comment.
        /// </summary>
        protected override IScanner BuildCommentBlockScanner()
        {
            CommentBlockScanner scanner = new CommentBlockScanner(Tokenizer, ScannerResult);

            scanner.CommentBlockNode.ForeColor = Color.Green;
            scanner.CommentBlockNode.Entities.Add(new Entity("/*", "*/"));

            return scanner;
        }

        /// <summary>
        /// Returns the keywords in descending order, so a word that extends another comes first.
        /// </summary>
        private string[] GetKeywords()
        {
            var keywords = new[]
                {
                    "add", "all", "alter", "and", "any", "as", "asc", "begin", "between", "by", "case", "check",
                    "column", "commit", "constraint", "create", "cross", "database", "declare", "default", "delete",
                    "desc", "distinct", "drop", "else", "end", "exec", "exists", "foreign", "from", "full", "function",
                    "go", "group", "having", "if", "in", "index", "inner", "insert", "into", "is", "join", "key",
                    "left", "like", "not", "null", "on", "or", "order", "outer", "primary", "procedure", "references",
                    "return", "right", "rollback", "select", "set", "table", "then", "top", "transaction", "trigger",
                    "truncate", "union", "unique", "update", "values", "view", "when", "where", "while", "with"
                };
            Array.Sort(keywords);
            Array.Reverse(keywords);
            return keywords;
        }
    }
}
