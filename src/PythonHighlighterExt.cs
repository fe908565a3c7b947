/*
 * Defines a Python highlighter for the Wilco syntax highlighting framework on the same
 * HighlighterBase pattern as the MATLAB one. The constructor sets the display name, the tag value
 * py and the file extension py. Two Build...Scanner overrides supply the colouring: one blue word
 * group filled from GetKeywords, and a green line-comment scanner started by a hash sign.
 * GetKeywords mixes Python statements, module names, function names and constants into one list,
 * so all of them receive the same colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Wilco.SyntaxHighlighting;
using System.Linq;

namespace Memento.OLW
{
    /// <summary>
    /// Class represents a highlighter which describes main structures and notations of the Python programming language.
    /// </summary>
    public class PythonHighlighterExt : HighlighterBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PythonHighlighterExt"/> class.
        /// </summary>
        public PythonHighlighterExt()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PythonHighlighterExt"/> class.
        /// </summary>
        /// <param name="parser">Parser which represents different programming languages. The default value is null.</param>
        public PythonHighlighterExt(IParser parser)
            : base(parser)
        {
            // Name and FullName share one display text; the tag value py matches the file
            // extension, which is added without a dot.
            Name = @"Python";
            FullName = @"Python";
            TagValues.AddRange(new[] { @"py" });
            FileExtensions.Add(@"py");
        }

        /// <summary>
        /// Returns a new instance of the <see cref="HighlighterBase"/> class.
        /// </summary>
        /// <returns>A new instance of the <see cref="HighlighterBase"/> class.</returns>
        public override HighlighterBase Create()
        {
            // Passes this instance's Parser to the new object, so both work with the same parser.
            return new PythonHighlighterExt(Parser);
        }

        /// <summary>
        /// Creates a new instance of <see cref="IScanner" /> object to highlighting the word.
        /// </summary>
        protected override IScanner BuildWordScanner()
        {
            // Built on the inherited Tokenizer and ScannerResult, the same pair the comment
            // scanner below receives.
            WordScanner scanner = new WordScanner(Tokenizer, ScannerResult);

            // There is only one group, so every entry from GetKeywords gets the same colour,
            // whether it is a statement such as def or a module name such as os.
            scanner.WordNodes = new WordNode[1];

            // Keyword
            scanner.WordNodes[0] = new WordNode();
            scanner.WordNodes[0].ForeColor = Color.Blue;
            // The entities arrive already sorted in descending order by GetKeywords.
            scanner.WordNodes[0].Entities.AddRange(GetKeywords());

            return scanner;
        }

        /// <summary>
        /// Creates a new instance of <see cref="IScanner" /> object to highlighting the single line comment.
        /// </summary>
        protected override IScanner BuildCommentLineScanner()
        {
            CommentLineScanner scanner = new CommentLineScanner(Tokenizer, ScannerResult);

            // Comments use the named Color.Green rather than a hex value, unlike the MATLAB
            // comment colour.
            scanner.CommentLineNode.ForeColor = Color.Green;

            // A single hash sign marks the start of a line comment.
            scanner.CommentLineNode.Entities.Add(@"#");

            return scanner;
        }

        /// <summary>
        /// Builds the word list for the single blue group. The entries are not unique: dump and
        /// load each occur three times, and names such as UserDict, register and repr appear in
        /// more than one row.
        /// </summary>
        private string[] GetKeywords()
        {
            // Rows run through related names one topic after another. Statements such as def,
            // print, return, import, if and else sit among these names rather than in a row of
            // their own.
            var keywords = new[]
                               {
"def", 
"os", "cgi", "time",  "Cookie", "htmlxmlsql2000db", 
"print",  "return", "import",
"sys", "gc", "weakref", "fpectl", "atexit", "types", "UserDict", "UserList", "UserString",
"operator", "inspect", "traceback", "linecache",
"pickle", "cPickle", "copy_reg", "shelve", "copy", "marshal", "warnings",
"imp", "code", "codeop", "pprint", "repr", "new", "site", "user", "__builtin__", "__main__", "byteorder",
"builtin_module_names", "copyright", "dllhandle", "displayhook", "excepthook", "__displayhook__", "__excepthook__",
"exc_info", "exc_type", "exc_value", "exc_traceback", "exec_prefix", "executable", "exit", "exitfunc",
"getdefaultencoding", "getdlopenflags", "getrefcount", "getrecursionlimit", "_getframe", "hexversion",
"last_type", "last_value", "last_traceback", "maxint", "maxunicode", "modules", "path", "platform",
"prefix", "ps1", "ps2", "setcheckinterval", "setdefaultencoding", "setdlopenflags", "setprofile",
"setrecursionlimit", "settrace", "stdin", "stdout", "stderr", "__stdin__", "__stdout__", "__stderr__",
"tracebacklimit", "version", "version_info", "warnoptions", "winver", "enable", "disable", "isenabled",
"collect", "set_debug", "get_debug", "get_objects", "set_threshold", "get_threshold", "get_referrers",
"garbage", "DEBUG_STATS", "DEBUG_COLLECTABLE", "DEBUG_UNCOLLECTABLE", "DEBUG_INSTANCES", "DEBUG_OBJECTS",
"DEBUG_SAVEALL", "DEBUG_LEAK", "ref", "proxy", "getweakrefcount", "getweakrefs", "class", "WeakKeyDictionary",
"WeakValueDictionary", "ReferenceType", "ProxyType", "CallableProxyType", "ProxyTypes", "exception",
"ReferenceError", "turnon_sigfpe", "turnoff_sigfpe", "FloatingPointError", "register", "NoneType", "TypeType",
"IntType", "LongType", "FloatType", "ComplexType", "StringType", "UnicodeType", "TupleType", "ListType",
"DictType", "DictionaryType", "FunctionType", "LambdaType", "GeneratorType", "CodeType", "ClassType",
"InstanceType", "MethodType", "UnboundMethodType", "BuiltinFunctionType", "BuiltinMethodType", "ModuleType",
"FileType", "XRangeType", "SliceType", "EllipsisType", "TracebackType", "FrameType", "BufferType",
"StringTypes", "UserDict", "data", "if", "else", "UserList", "MutableString", "__lt__", "__le__",
"__eq__", "__ne__", "__ge__", "__gt__", "not_", "truth", "abs", "__abs__", "add", "__add__", "and_", "__and__",
"div", "__div__", "floordiv", "__floordiv__", "inv", "invert", "__inv__", "__invert__", "lshift",
"__lshift__", "mod", "__mod__", "mul", "__mul__", "neg", "__neg__", "or_", "__or__", "pos", "__pos__",
"rshift", "__rshift__", "sub", "__sub__", "truediv", "__truediv__", "xor", "__xor__", "concat",
"__concat__", "contains", "__contains__", "countOf", "delitem", "__delitem__", "delslice", "__delslice__",
"getitem", "__getitem__", "getslice", "__getslice__", "indexOf", "repeat", "__repeat__", "sequenceIncludes",
"setitem", "__setitem__", "setslice", "__setslice__", "isCallable", "isMappingType", "isNumberType",
"isSequenceType", "getdoc", "getcomments", "getfile", "getmodule", "getsourcefile", "getsourcelines",
"getsource", "getclasstree", "getargspec", "getargvalues", "formatargspec", "formatargvalues", "getmro",
"getframeinfo", "getouterframes", "getinnerframes", "currentframe", "stack", "trace", "print_tb",
"print_exception", "print_exc", "print_last", "print_stack", "extract_tb", "extract_stack", "format_list",
"format_exception_only", "format_exception", "format_tb", "format_stack", "tb_lineno", "getline",
"clecheckcache", "dump", "load", "dumps", "loads", "PickleError", "PicklingError", "UnpicklingError",
"Pickler", "dump", "clear_memo", "Unpickler", "load", "noload", "constructor", "pickle", "dump", "load",
"dumps", "loads", "warn", "warn_explicit", "showwarning", "formatwarning", "filterwarnings",
"resetwarnings", "get_magic", "get_suffixes", "find_module", "load_module", "new_module", "lock_held",
"PY_SOURCE", "PY_COMPILED", "C_EXTENSION", "PY_RESOURCE", "PKG_DIRECTORY", "C_BUILTIN", "PY_FROZEN",
"SEARCH_ERROR", "init_builtin", "init_frozen", "is_builtin", "is_frozen", "load_compiled", "load_dynamic",
"load_source", "InteractiveInterpreter", "InteractiveConsole", "interact", "compile_command", "runsource",
"runcode", "showsyntaxerror", "showtraceback", "write", "interact", "push", "resetbuffer", "raw_input",
"compile_command", "Compile", "CommandCompiler", "PrettyPrinter", "pformat", "pprint", "isreadable",
"isrecursive", "saferepr", "Repr", "aRepr", "repr", "maxlevel", "maxdict", "maxlist", "maxtuple",
"maxlong", "maxstring", "maxother", "repr", "repr1", "repr_type", "instance", "instancemethod", "function",
"code", "module", "classobj", "ascii_letters", "ascii_lowercase", "ascii_uppercase", "digits", "hexdigits",
"letters", "lowercase", "octdigits", "punctuation", "printable", "uppercase", "whitespace", "atof",
"atoi", "atol", "capitalize", "capwords", "expandtabs", "find", "rfind", "index", "rindex", "count",
"lower", "maketrans", "split", "splitfields", "join", "joinfields", "lstrip", "rstrip", "strip",
"swapcase", "translate", "upper", "ljust", "rjust", "center", "zfill", "replace", "search", "match",
"split", "findall", "finditer", "sub", "subn", "flags", "groupindex", "pattern", "expand", "group",
"groups", "groupdict", "start", "end", "span", "pos", "endpos", "lastgroup", "lastindex", "re", "string",
"pack", "unpack", "calcsize", "SequenceMatcher", "Differ", "get_close_matches", "ndiff", "restore",
"IS_LINE_JUNK", "IS_CHARACTER_JUNK", "set_seqs", "set_seq1", "set_seq2", "find_longest_match",
"get_matching_blocks", "get_opcodes", "ratio", "quick_ratio", "real_quick_ratio", "compare", "fix", "sci",
"NotANumber", "StringIO", "getvalue", "close", "InputType", "OutputType", "register", "stream_reader",
"stream_writer", "factory", "lookup", "getencoder", "getdecoder", "getreader", "getwriter", "open",
"EncodedFile", "encode", "decode", "StreamWriter", "write", "writelines", "reset", "StreamReader", "read",
"readline", "readlines", "reset", "StreamRecoder", "StreamReaderWriter", "lookup", "name", "decimal",
"digit", "numeric", "category", "bidirectional", "combining", "mirrored", "decomposition"
                               };
            // Sorting then reversing gives descending order under the default string comparer.
            // Repeated entries end up next to each other, and a name that extends another comes
            // first: ascending order gives dump then dumps, and after the reverse dumps precedes
            // dump.
            Array.Sort(keywords);
            Array.Reverse(keywords);
            return keywords;
        }
    }
}
