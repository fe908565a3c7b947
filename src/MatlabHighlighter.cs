/*
 * Defines a MATLAB highlighter for the Wilco syntax highlighting framework by overriding the
 * scanner factory methods of HighlighterBase. The constructor sets the name, tag value and file
 * extension under which the highlighter is offered, and Create builds a copy around the same
 * parser. BuildWordScanner fills four coloured word groups from the private list methods, each of
 * which returns its words sorted and then reversed. BuildCommentLineScanner and
 * BuildCommentBlockScanner colour percent-sign line comments and %{ ... %} blocks in the same
 * green.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Wilco.SyntaxHighlighting;

namespace Memento.OLW
{
    public class MatlabHighlighter : HighlighterBase
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="MatlabHighlighter"/> class.
        /// </summary>
        public MatlabHighlighter()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MatlabHighlighter"/> class.
        /// </summary>
        /// <param name="parser">Parser which represents different programming languages. The default value is null.</param>
        public MatlabHighlighter(IParser parser) : base(parser)
        {
            // Name and FullName get the same display text; TagValues gets the single entry matlab,
            // and the extension m is added without a leading dot.
            Name = @"Matlab";
            FullName = @"Matlab";
            TagValues.AddRange(new[] { @"matlab" });
            FileExtensions.Add(@"m");
        }

        /// <summary>
        /// Returns a new instance of the <see cref="HighlighterBase"/> class.
        /// </summary>
        /// <returns>A new instance of the <see cref="HighlighterBase"/> class.</returns>
        public override HighlighterBase Create()
        {
            // Passes this instance's Parser on, so the copy works with the same parser object
            // instead of the null that the parameterless constructor passes.
            return new MatlabHighlighter(Parser);
        }

        /// <summary>
        /// Creates a new instance of <see cref="IScanner" /> object to highlighting the word.
        /// </summary>
        protected override IScanner BuildWordScanner()
        {
            // Built on the inherited Tokenizer and ScannerResult, the same pair the two comment
            // scanners below receive.
            WordScanner scanner = new WordScanner(Tokenizer, ScannerResult);

            // One slot per colour group; all four slots, 0 to 3, are filled below, so growing the
            // array needs a matching assignment or a slot stays null.
            scanner.WordNodes = new WordNode[4];

            // Keyword
            scanner.WordNodes[0] = new WordNode {IgnoreCase = true};
            scanner.WordNodes[0].ForeColor = Color.Blue;
            // GetSysKeyWords hands over the words in descending order, for example elseif ahead of
            // else.
            scanner.WordNodes[0].Entities.AddRange(GetSysKeyWords());


            // Functions
            scanner.WordNodes[1] = new WordNode {IgnoreCase = true};
            // FromHtml parses the hex string into an RGB colour, here red 0, green 163 and blue
            // 163.
            scanner.WordNodes[1].ForeColor = ColorTranslator.FromHtml("#00A3A3");
            scanner.WordNodes[1].Entities.AddRange(GetFunctions());


            scanner.WordNodes[2] = new WordNode { IgnoreCase = true };
            scanner.WordNodes[2].ForeColor = Color.DarkBlue;
            scanner.WordNodes[2].Entities.AddRange(GetCommandKeyWords());

            scanner.WordNodes[3] = new WordNode { IgnoreCase = true };
            scanner.WordNodes[3].ForeColor = Color.Purple;
            // The operator group includes %, the same character that opens line and block
            // comments.
            scanner.WordNodes[3].Entities.AddRange(GetOperations());

            return scanner;
        }
        
        /// <summary>
        /// Creates a new instance of <see cref="IScanner" /> object to highlighting the single line comment.
        /// </summary>
        protected override IScanner BuildCommentLineScanner()
        {
            CommentLineScanner scanner = new CommentLineScanner(Tokenizer, ScannerResult);

            // The same #228B22 green is used for block comments below, so both comment styles look
            // alike.
            scanner.CommentLineNode.ForeColor = ColorTranslator.FromHtml("#228B22");

            scanner.CommentLineNode.Entities.Add(@"%");

            return scanner;
        }

        /// <summary>
        /// Creates a new instance of <see cref="IScanner" /> object to highlighting the multi line comment.
        /// </summary>
        protected override IScanner BuildCommentBlockScanner()
        {
            CommentBlockScanner scanner = new CommentBlockScanner(Tokenizer, ScannerResult);

            scanner.CommentBlockNode.ForeColor = ColorTranslator.FromHtml("#228B22");

            // The Entity pairs an opening %{ with a closing %}.
            scanner.CommentBlockNode.Entities.Add(new Entity("%{", "%}"));

            return scanner;
        }

        /// <summary>
        /// Returns the reserved words in descending order. Array.Sort orders them ascending with
        /// the default string comparer, giving else then elseif, and Array.Reverse flips that, so a
        /// word that extends another comes before it.
        /// </summary>
        string[] GetSysKeyWords()
        {
            var keywords = new []
                {
                    "break", "case", "catch", "continue", "else", "elseif", "end", "for", "function", "global", "if",
                    "otherwise", "persistent", "return", "switch", "try", "while"
                };
            Array.Sort(keywords);
            Array.Reverse(keywords);
            return keywords;
        }


        string[] GetFunctions()
        {
            // The verbatim string holds function names separated by spaces and line breaks. It
            // starts with a line break, some lines end in a space, and one line has a double
            // space.
            var words = @"
abs acos acosh add_annotation add_block add_line add_param all and any asin asinh assignin atan atan2 atanh
balance beep bitand bitcmp bitget bitor bitset bitshift bitxor builtin
callstats cat cd ceil cell cell2struct cellhorzcat cells char chdir check_system chol cholinc cholupdate class clc clear clock close_system colon compare_system computer 
conj contourc conv2 copyobj cos cosh cputime ctranspose cumprod cumsum
dbclear dbcont dbdown dbquit dbstack dbstatus dbstep dbstop dbtype dbup delete delete_annotation delete_block delete_line delete_param det diag diary diff disp display 
dongarra dos double dragrect drawnow
echo eig eps eq error errortrap eval evalc evalin exist exit exp expm eye
fclose feature feof ferror feval fft fftn fftw fgets fieldnames fields filesep fill fill3 filter find find_system findpackage findstr findtype finite fix floor fopen 
format fprintf frame2im fread fscanf fschange fseek ftell full func2str functions functionscalled fwrite
ge getenv getframe gs_get_buttonmotion gt
handle handle2struct hardcopy hcreate help hess hittest home horzcat hregister
i ieee ifft ifftn im2frame imag import inf Inf inferiorto inmem input inputname int16 int32 int8 inv isa iscell ischar isempty isequal isfinite isglobal ishandle isieee 
isinf isjava isletter islogical isnan isreal isruntime isspace issparse isstr isstudent
j Java javaArray javaMethod javaObject java_array java_method java_object
keyboard
lasterr lastwarn ldivide le legend length license load log log2 logical loglog lookfor lower lt ltitr lu luinc
magic matlabpath matlabroot max methods mexext mfilename mimofr min minus mislocked mldivide mlock mod more movie mpower mrdivide mtimes munlock
nan NaN nargin nargout ndims ne new_system norm not numel
ones open_system or
pack pause permute pfile pi plot plot3 plus pow2 power prod
qr qrupdate quit qz
rand randn rbbox rcond rdivide real regexp rehash rem reset reshape rmappdata round rtwgen runtime
save save_system schur selectmoveresize semilogx semilogy setappdata setstr sign sim simulink simver sin single sinh size sldebug sort sparse sparsfun sprintf sqrt sscanf 
str2func strcmp strcmpi strfind string strncmp strncmpi strrep struct struct2cell struct2handle subsasgn subsindex subsref sum superiorto svd system system_dependent
tan tanh tic times toc transpose tril triu trmginput type
u_convert_to_gobject  uigetfile uimenufcn uint16 uint32 uint8 uipushtool uiputfile uisetcolor uisetfont uitoggletool uitoolbar uminus unix uplus upper
version vertcat vms
waitfor waitforbuttonpress warning what which who whos
xlate
zeros";
            // Splitting on space, carriage return and line feed gives empty pieces wherever two
            // separators meet. For example, the double space in u_convert_to_gobject  uigetfile
            // yields one empty entry, and RemoveEmptyEntries drops it.
            var keywords = 
                words.Split(new[] { " ", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Gives the same descending order as the keywords. Names that differ only in case,
            // such as inf and Inf or nan and NaN, stay as separate entries.
            Array.Sort(keywords);
            Array.Reverse(keywords);
            return keywords;
        }

        string[] GetCommandKeyWords()
        {
            var words = @"
axes
dir
figure findobj
gcbf gcbo gcf gco get get_param gcbh
image
light line
patch pwd
rectangle
set set_param sf surface
text
uicontrol uimenu uicontextmenu";
            // Graphics and handle commands are split and ordered exactly as in GetFunctions.
            var keywords =
                words.Split(new[] { " ", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            Array.Sort(keywords);
            Array.Reverse(keywords);
            return keywords;
        }

        string[] GetOperations()
        {
            // Single-character symbols; the backslash and the pipe are written as verbatim
            // strings, and Sort then Reverse leave them in descending order under the default
            // comparer.
            var keywords = new[]
                { 
                    "+", "-", "=", "/", @"\", "%", "&", ">", "<", "^", "!", "{", "}",@"|"
                };
            Array.Sort(keywords);
            Array.Reverse(keywords);
            return keywords;
        }

    }
}
