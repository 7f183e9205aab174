/*
 * Translates an Excel formula into Excel-style text or MDX text. It parses a token stream with the
 * ANTLR 3 runtime, and each rule returns its piece of the output as a string that the rule above
 * it builds on. Callers enter through formula, which stores the IReferenceConverter and a fresh
 * function-name stack shared by all rules below. Every cell, range or sheet reference goes to that
 * converter with the name of the innermost enclosing function, and the pieces it returns are
 * joined with a separator chosen by that function. Each rule catches its own recognition errors,
 * reports them and recovers, so a failure deep in the tree yields a partial or null fragment
 * instead of an exception.
 */
using System;
using Antlr.Runtime;
using System.Collections;
using System.Collections.Generic;
using Hashtable = System.Collections.Hashtable;
using System.Text;

namespace  DrameVel.Cof.FrameworkExt.XLFormulaParser.Grammar.Output 
{
/// <summary>
/// The parser keeps per-parse state in _converter, _conversionSucceeded and _functionStack, and
/// formula overwrites that state on every call. One instance therefore cannot run two formula calls
/// at the same time. The other rule methods rely on formula having set that state first. Expression
/// rules nest by operator level: comparison at the top, then '&amp;', then '+'/'-', then '*'/'/',
/// then '^', then postfix '%', then unary sign, and last single operands. Each level re-emits its
/// operator between the converted operands.
/// </summary>
public class ExcelFormulaParser : Parser
{
    /// <summary>
    /// The index into this array equals the token type, so tokenNames[29] is "'='" to match T__29
    /// and tokenNames[46] is "')'". The runtime uses these names to render token types in error
    /// messages. A new token type therefore has to be inserted at the index equal to its value, or
    /// messages name the wrong token.
    /// </summary>
    public static readonly string[] tokenNames = new string[] {
        "<invalid>", "<EOR>", "<DOWN>", "<UP>", "WORKBOOKNAME", "IDENTIFIER", "SHEET_IDENTIFIER", "STRSQ", "STRDQ", "INT", "FLOAT", "BOOLEAN", "CELL", "COLUMN", "FUNCTION_CALL", "WS", "FUNCTION_SUM", "FUNCTION_AVERAGE", "FUNCTION_ABS", "FUNCTION_ISBLANK", "FUNCTION_AND", "FUNCTION_OR", "FUNCTION_IF", "FUNCTION_MAX", "FUNCTION_MIN", "FUNCTION_MEDIAN", "FUNCTION_COUNT", "DIGIT", "Exponent", "'='", "'{'", "'}'", "'<'", "'<='", "'>'", "'>='", "'<>'", "'!='", "'&'", "'+'", "'-'", "'*'", "'/'", "'^'", "'%'", "'('", "')'", "','", "';'", "'!'", "':'"
    };

    /// <summary>
    /// The T__ constants are the punctuation literals, and their text sits at the same index in
    /// tokenNames. The rule bodies below test the bare numbers instead of these names: 29 '=', 30
    /// '{', 31 '}', 32..37 the comparison operators, 38 '&amp;', 39 '+', 40 '-', 41 '*', 42 '/', 43
    /// '^', 44 '%', 45 '(', 46 ')', 47 ',', 48 ';', 49 '!', 50 ':'.
    /// </summary>
    public const int T__29 = 29;
    public const int STRSQ = 7;
    public const int FUNCTION_IF = 22;
    public const int Exponent = 28;
    public const int CELL = 12;
    public const int FLOAT = 10;
    /// <summary>
    /// -1 is the ANTLR end-of-stream type that LA returns once the tokens run out. formula requires
    /// it after the expression, and simpleAreaReference accepts it as a valid token after a lone
    /// cell.
    /// </summary>
    public const int EOF = -1;
    public const int STRDQ = 8;
    public const int BOOLEAN = 11;
    public const int FUNCTION_ABS = 18;
    public const int IDENTIFIER = 5;
    public const int SHEET_IDENTIFIER = 6;
    /// <summary>
    /// Several decisions test numeric ranges of these values instead of single names. 4..8 starts a
    /// prefixed reference, 5..8 is a sheet name, 7..11 is an array element after '{', 4..14 and
    /// 16..26 start an operand, and 16..26 is a known function. Renumbering these constants without
    /// updating those ranges breaks the predictions.
    /// </summary>
    public const int WORKBOOKNAME = 4;
    public const int COLUMN = 13;
    public const int DIGIT = 27;
    public const int FUNCTION_MIN = 24;
    public const int FUNCTION_ISBLANK = 19;
    public const int T__50 = 50;
    public const int FUNCTION_MAX = 23;
    public const int T__42 = 42;
    public const int FUNCTION_MEDIAN = 25;
    public const int T__43 = 43;
    public const int T__40 = 40;
    public const int T__41 = 41;
    public const int T__46 = 46;
    public const int FUNCTION_SUM = 16;
    public const int T__47 = 47;
    public const int T__44 = 44;
    public const int T__45 = 45;
    public const int T__48 = 48;
    public const int T__49 = 49;
    public const int INT = 9;
    public const int FUNCTION_AVERAGE = 17;
    public const int FUNCTION_OR = 21;
    public const int T__30 = 30;
    public const int T__31 = 31;
    public const int T__32 = 32;
    public const int T__33 = 33;
    /// <summary>
    /// Whitespace tokens are consumed in only one place: inside genericFunctionCall, just before
    /// its closing ')'. simpleAreaReference also accepts one as the token after a single cell.
    /// Anywhere else a WS token fails to match.
    /// </summary>
    public const int WS = 15;
    public const int T__34 = 34;
    public const int T__35 = 35;
    public const int T__36 = 36;
    public const int T__37 = 37;
    public const int FUNCTION_COUNT = 26;
    public const int T__38 = 38;
    public const int FUNCTION_AND = 20;
    public const int T__39 = 39;
    public const int FUNCTION_CALL = 14;

    #region Enums

    /// <summary>
    /// Tags which known function is being translated. GetSeparator uses it to pick the argument
    /// separator and GenerateMDXCompatibleFunction uses it to pick the output template. It is
    /// chosen by the alternative in mdxCompatibleFunctionCall and does not depend on token numbers.
    /// </summary>
    private enum ExcelFunction {
        XL_ABS,
        XL_AND,
        XL_AVERAGE,
        XL_COUNT,
        XL_IF,
        XL_ISBLANK,
        XL_MAX,
        XL_MEDIAN,
        XL_MIN,
        XL_OR,
        XL_SUM
    };
    #endregion // end of Enums
    
    #region Constants

    /// <summary>
    /// Used between arguments and between the parts of a reference that the converter expands into
    /// several strings. It applies to every function when the converter is not MDX, to the
    /// top-level expression, and in MDX mode to every function except SUM, AND and OR.
    /// </summary>
    private const string DEFAULT_SEPARATOR = ", ";
    /// <summary>
    /// In MDX mode, SUM arguments and any multi-part reference inside them are joined with " + ".
    /// For example, if the converter turns A1:A2 into x and y, SUM(A1:A2) becomes "(x + y)".
    /// </summary>
    private const string MDX_SUM_SEPARATOR = " + ";
    /// <summary>
    /// Joins the AND arguments into one infix condition in MDX mode. For example, AND(A1&gt;0,
    /// B1&lt;5) becomes "x&gt;0 AND y&lt;5" when the cells convert to x and y.
    /// </summary>
    private const string MDX_AND_SEPARATOR = " AND ";
    /// <summary>
    /// The OR counterpart of the AND separator. In MDX mode OR(p, q) becomes "p OR q", with no
    /// function name and no added parentheses.
    /// </summary>
    private const string MDX_OR_SEPARATOR = " OR ";
    #endregion // end of Constants
    
    #region Member variables
    
    /// <summary>
    /// Reset to true at the start of formula, then read in its finally block together with the
    /// runtime's failed flag to compute the method's return value.
    /// </summary>
    private bool                _conversionSucceeded;
    /// <summary>
    /// Set only for the duration of formula and cleared in its finally block. GetSeparator,
    /// GenerateFinalExpression, GenerateGenericFunction, GenerateMDXCompatibleFunction and
    /// ConvertReference all read its members. Calling a rule method directly, outside formula,
    /// therefore throws NullReferenceException as soon as one of those helpers runs.
    /// </summary>
    private IReferenceConverter _converter;
    private bool                _parseIsOk;
    /// <summary>
    /// Names of the function calls enclosing the current position, innermost last. A function-call
    /// rule pushes the name right after matching the function token. referenceExpression pops it
    /// after functionCall returns. The top entry is what ConvertReference passes to the converter,
    /// and it is null at top level.
    /// </summary>
    private List<string>        _functionStack;
    #endregion // end of Member variables
    
    #region Methods

    /// <summary>
    /// Starts the parser with its own RecognizerSharedState, so recovery state such as the
    /// follow-set stack is not shared with another recognizer.
    /// </summary>
    public ExcelFormulaParser(ITokenStream input)
        : this(input, new RecognizerSharedState())
    { }

    /// <summary>
    /// The state argument lets a caller supply the recognizer state itself.
    /// </summary>
    public ExcelFormulaParser(ITokenStream input, RecognizerSharedState state)
        : base(input, state)
    {
        // Must run in the constructor because excelExpression and referenceExpression call
        // dfa1.Predict and dfa9.Predict. Without it, those fields would still be null when the
        // first rule runs.
        InitializeCyclicDFAs();

    }

    /// <summary>
    /// Exposes the token name table so the runtime can print readable token names in error reports.
    /// </summary>
    public override string[] TokenNames
    {
        get { return ExcelFormulaParser.tokenNames; }
    }

    /// <summary>
    /// Reports the grammar source name to the runtime for messages. The value is a fixed literal
    /// and plays no part in parsing.
    /// </summary>
    public override string GrammarFileName
    {
        get { return "C:\\Divers\\Projects\\TfsWorkspace\\epmaddin\\200_SP_COR\\src\\FPMXLClient\\src\\Common\\XLFormulaParser\\Grammar\\ExcelFormula.g"; }
    }

    /// <summary>
    /// The only entry point that prepares shared state. It stores the converter, marks the
    /// conversion as good, starts an empty function stack, parses one excelExpression and then
    /// requires end of input. convertedFormula stays null unless the EOF match is reached. The
    /// return value combines the runtime's failed flag with _conversionSucceeded.
    /// </summary>
    public bool formula(IReferenceConverter converter, out string convertedFormula) {
        bool success = false;
        string compilationResult = null;
        convertedFormula = null;


        // These assignments must come before excelExpression runs, since nearly every rule ends up
        // calling a helper that reads _converter or _functionStack.
        _converter            = converter;
        _conversionSucceeded  = true;
        // A new list for each call keeps names left over from an earlier, interrupted parse out of
        // this one.
        _functionStack        = new List<string>();
        try {
            {
            	// PushFollow pushes the set of tokens that may follow the sub-rule, which the
            	// runtime uses to resynchronise after an error. The state._fsp-- after the call
            	// pops it again. Every call site in this class keeps that push/pop pair balanced,
            	// and a missing pop would leave later recovery using the wrong set.
            	PushFollow(FOLLOW_excelExpression_in_formula65);
            	compilationResult = excelExpression();
            	state._fsp--;

            	// Rejects anything left over after a complete expression. Nested rules handle
            	// their own errors, so only a failure raised by this match can reach the catch
            	// below.
            	Match(input, EOF, FOLLOW_EOF_in_formula67); 

            		// Copied only after the EOF match, so a formula whose tail cannot be matched
            		// leaves convertedFormula null. This holds even when excelExpression produced
            		// text.
            		convertedFormula = compilationResult;

            }

        }
        catch (RecognitionException e) {

            ReportError(e);
            Recover(input, e);
    
        }
        finally {
            // Cleared on every path, success or failure, so the parser does not keep the caller's
            // converter after the call.
            _converter = null;
            // The result is true only when the runtime's failed flag is clear and
            // _conversionSucceeded is still true. The flag is cleared when it is false and
            // _conversionSucceeded is true.
            success    = !state.failed && _conversionSucceeded;
        }
        return success;
    }

    /// <summary>
    /// Both alternatives start with '=', so a one-token look is not enough. dfa1 predicts between a
    /// plain expression and one wrapped in '{' '}'. For example, "=A1+1" takes the first
    /// alternative and yields "=x+1" with a non-MDX converter, or "x+1" with an MDX one.
    /// </summary>
    public string excelExpression() {
        string value = null;

        string e = null;


        try {
            // The initial value is overwritten by Predict at once. If the prediction fails,
            // Predict throws a recognition error, which the catch below handles.
            int alt1 = 2;
            alt1 = dfa1.Predict(input);
            switch (alt1) 
            {
                case 1:
                    {
                    	// 29 is '='. Here it is the leading formula sign; inside logicalExpression
                    	// the same token type is the equality operator.
                    	Match(input, 29, FOLLOW_29_in_excelExpression88); 
                    	PushFollow(FOLLOW_primaryExpression_in_excelExpression92);
                    	// The top level uses DEFAULT_SEPARATOR, so a reference the converter
                    	// expands into several strings outside any SUM, AND or OR is joined with
                    	// ", ".
                    	e = primaryExpression(DEFAULT_SEPARATOR);
                    	state._fsp--;


                    		// GenerateFinalExpression adds the leading '=' back only for a non-MDX
                    		// converter.
                    		value = GenerateFinalExpression(e);

                    }
                    break;
                case 2:
                    {
                    	Match(input, 29, FOLLOW_29_in_excelExpression100); 
                    	// 30 is '{'. The braces of this alternative wrap a whole expression;
                    	// constant arrays inside an expression are handled by constArray instead.
                    	Match(input, 30, FOLLOW_30_in_excelExpression102); 
                    	PushFollow(FOLLOW_primaryExpression_in_excelExpression106);
                    	e = primaryExpression(DEFAULT_SEPARATOR);
                    	state._fsp--;

                    	// 31 is the closing '}'. It must follow the expression directly, or the
                    	// match fails and recovery starts.
                    	Match(input, 31, FOLLOW_31_in_excelExpression109); 

                    		// In string.Format a doubled brace is a literal brace, so an inner
                    		// result "x" becomes "{x}", and "={x}" in non-MDX mode.
                    		value = GenerateFinalExpression(string.Format("{{{0}}}", e));

                    }
                    break;

            }
        }
        catch (RecognitionException e1) {

            // After a reported error, value keeps whatever was assigned before the failure,
            // usually null, and that value is returned to formula.
            ReportError(e1);
            Recover(input, e1);
    
        }
        		
        return value;
    }

    // $ANTLR start "primaryExpression"
    public string primaryExpression(string argOperator)  {
        // A pass-through to logicalExpression. It carries argOperator down the rule chain, so
        // references deep inside an argument are joined with the separator of the nearest
        // enclosing argument list.
        string st = null;

        string e = null;


        try 
    	{
            {
            	PushFollow(FOLLOW_logicalExpression_in_primaryExpression129);
            	e = logicalExpression(argOperator);
            	state._fsp--;


            		st = e;

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "primaryExpression"


    // $ANTLR start "logicalExpression"
    public string logicalExpression(string argOperator)  {
        // Reads one concatExpression, then any number of comparison-operator and concatExpression
        // pairs, left to right. Each operator is re-emitted with no spaces around it. For example,
        // "A1 >= 10" becomes "x>=10", and a chain such as "1<2=3" stays flat as "1<2=3".
        string st = null;

        string e = null;



        try 
    	{
            {
            	PushFollow(FOLLOW_concatExpression_in_logicalExpression151);
            	e = concatExpression(argOperator);
            	state._fsp--;


            		st = e;
            	do 
            	{
            	    // 8 is the "no operator" value. Token types 29 and 32..37 map to alternatives
            	    // 1..7. Any other token leaves 8 and reaches the default branch, which ends
            	    // the loop.
            	    int alt2 = 8;
            	    switch ( input.LA(1) ) 
            	    {
            	    // A '=' seen after an operand is the equality comparison. The formula's
            	    // leading '=' was already consumed by excelExpression before this rule was
            	    // entered.
            	    case 29:
            		    {
            	        alt2 = 1;
            	        }
            	        break;
            	    case 32:
            		    {
            	        alt2 = 2;
            	        }
            	        break;
            	    case 33:
            		    {
            	        alt2 = 3;
            	        }
            	        break;
            	    case 34:
            		    {
            	        alt2 = 4;
            	        }
            	        break;
            	    case 35:
            		    {
            	        alt2 = 5;
            	        }
            	        break;
            	    case 36:
            		    {
            	        alt2 = 6;
            	        }
            	        break;
            	    case 37:
            		    {
            	        alt2 = 7;
            	        }
            	        break;

            	    }

            	    switch (alt2) 
            		{
            			case 1 :
            			    {
            			    	Match(input, 29, FOLLOW_29_in_logicalExpression161); 
            			    	PushFollow(FOLLOW_concatExpression_in_logicalExpression165);
            			    	e = concatExpression(argOperator);
            			    	state._fsp--;

            			    		// If a nested rule failed and returned null, string.Format
            			    		// prints that slot as empty. A failed right operand therefore
            			    		// leaves something like "x=" in the text.
            			    		st = string.Format("{0}={1}", st, e);

            			    }
            			    break;
            			case 2 :
            			    {
            			    	Match(input, 32, FOLLOW_32_in_logicalExpression174); 
            			    	PushFollow(FOLLOW_concatExpression_in_logicalExpression178);
            			    	e = concatExpression(argOperator);
            			    	state._fsp--;

            			    		st = string.Format("{0}<{1}", st, e);

            			    }
            			    break;
            			case 3 :
            			    {
            			    	Match(input, 33, FOLLOW_33_in_logicalExpression187); 
            			    	PushFollow(FOLLOW_concatExpression_in_logicalExpression191);
            			    	e = concatExpression(argOperator);
            			    	state._fsp--;

            			    		st = string.Format("{0}<={1}", st, e);

            			    }
            			    break;
            			case 4 :
            			    {
            			    	Match(input, 34, FOLLOW_34_in_logicalExpression200); 
            			    	PushFollow(FOLLOW_concatExpression_in_logicalExpression204);
            			    	e = concatExpression(argOperator);
            			    	state._fsp--;

            			    		st = string.Format("{0}>{1}", st, e);

            			    }
            			    break;
            			case 5 :
            			    {
            			    	Match(input, 35, FOLLOW_35_in_logicalExpression213); 
            			    	PushFollow(FOLLOW_concatExpression_in_logicalExpression217);
            			    	e = concatExpression(argOperator);
            			    	state._fsp--;

            			    		st = string.Format("{0}>={1}", st, e);

            			    }
            			    break;
            			case 6 :
            			    {
            			    	Match(input, 36, FOLLOW_36_in_logicalExpression226); 
            			    	PushFollow(FOLLOW_concatExpression_in_logicalExpression230);
            			    	e = concatExpression(argOperator);
            			    	state._fsp--;

            			    		st = string.Format("{0}<>{1}", st, e);

            			    }
            			    break;
            			case 7 :
            			    {
            			    	Match(input, 37, FOLLOW_37_in_logicalExpression239); 
            			    	PushFollow(FOLLOW_concatExpression_in_logicalExpression243);
            			    	e = concatExpression(argOperator);
            			    	state._fsp--;

            			    		// The operators are copied as written. Both '<>' and '!=' pass
            			    		// through unchanged; neither is rewritten into the other.
            			    		st = string.Format("{0}!={1}", st, e);

            			    }
            			    break;

            			// Any token outside the seven comparison operators ends the comparison
            			// chain. That token is left unconsumed for the caller to match.
            			default:
            			    goto loop2;
            	    }
            	} while (true);

            	// The jump target for leaving the loop. The empty statement exists only so the
            	// label has something to label.
            	loop2:
            		;	// Stops C# compiler whinging that label 'loop2' has no statements

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "logicalExpression"


    // $ANTLR start "concatExpression"
    public string concatExpression(string argOperator)  {

        // Joins additiveExpression results with '&' (token 38), left to right. For example,
        // A1&"x"&B1 becomes "x&" followed by the string token text, then "&y".
        string st = null;
        string e = null;


        try 
    	{
            {
            	PushFollow(FOLLOW_additiveExpression_in_concatExpression270);
            	e = additiveExpression(argOperator);
            	state._fsp--;


            		st = e;
            	do 
            	{
            	    // 2 means no '&' follows, which ends the loop at the default branch.
            	    int alt3 = 2;
            	    int LA3_0 = input.LA(1);

            	    if ( (LA3_0 == 38) )
            	    {
            	        alt3 = 1;
            	    }


            	    switch (alt3) 
            		{
            			case 1 :
            			    {
            			    	Match(input, 38, FOLLOW_38_in_concatExpression280); 
            			    	PushFollow(FOLLOW_additiveExpression_in_concatExpression284);
            			    	e = additiveExpression(argOperator);
            			    	state._fsp--;


            			    		// The '&' is re-emitted as the string concatenation operator
            			    		// with no spaces around it.
            			    		st = string.Format("{0}&{1}", st, e);

            			    }
            			    break;

            			default:
            			    goto loop3;
            	    }
            	} while (true);

            	loop3:
            		;	// Stops C# compiler whinging that label 'loop3' has no statements

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "concatExpression"


    // $ANTLR start "additiveExpression"
    public string additiveExpression(string argOperator)  {
        // Handles binary '+' (39) and '-' (40). These token types are also the unary signs in
        // unaryExpression, but here they are taken only after a complete operand.
        string st = null;
        string e = null;


        try 
    	{
            {
            	PushFollow(FOLLOW_multiplicativeExpression_in_additiveExpression311);
            	e = multiplicativeExpression(argOperator);
            	state._fsp--;


            		st = e;
            	do 
            	{
            	    // 3 is the exit value for any token other than '+' or '-'.
            	    int alt4 = 3;
            	    switch ( input.LA(1) ) 
            	    {
            	    case 39:
            		    {
            	        alt4 = 1;
            	        }
            	        break;
            	    case 40:
            		    {
            	        alt4 = 2;
            	        }
            	        break;

            	    }

            	    switch (alt4) 
            		{
            			case 1 :
            			    {
            			    	Match(input, 39, FOLLOW_39_in_additiveExpression321); 
            			    	PushFollow(FOLLOW_multiplicativeExpression_in_additiveExpression325);
            			    	e = multiplicativeExpression(argOperator);
            			    	state._fsp--;


            			    		// The text grows left to right. For "1+A1-2" it goes "1", then
            			    		// "1+x", then "1+x-2". Operands are never regrouped, so only
            			    		// the operator text and the converted references end up in the
            			    		// output.
            			    		st = string.Format("{0}+{1}", st, e);

            			    }
            			    break;
            			case 2 :
            			    {
            			    	Match(input, 40, FOLLOW_40_in_additiveExpression335); 
            			    	PushFollow(FOLLOW_multiplicativeExpression_in_additiveExpression339);
            			    	e = multiplicativeExpression(argOperator);
            			    	state._fsp--;


            			    		st = string.Format("{0}-{1}", st, e);

            			    }
            			    break;

            			default:
            			    goto loop4;
            	    }
            	} while (true);

            	loop4:
            		;	// Stops C# compiler whinging that label 'loop4' has no statements

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "additiveExpression"


    // $ANTLR start "multiplicativeExpression"
    public string multiplicativeExpression(string argOperator)  {
        // Handles '*' (41) and '/' (42) between exponentiation operands. It binds tighter than '+'
        // and '-' only in how the tree is built; the output text carries no added parentheses.
        string st = null;
        string e = null;


        try 
    	{
            {
            	PushFollow(FOLLOW_exponentiationExpression_in_multiplicativeExpression366);
            	e = exponentiationExpression(argOperator);
            	state._fsp--;


            		st = e;

            	do 
            	{
            	    // 3 is the exit value for any token other than '*' or '/'.
            	    int alt5 = 3;
            	    switch ( input.LA(1) ) 
            	    {
            	    case 41:
            		    {
            	        alt5 = 1;
            	        }
            	        break;
            	    case 42:
            		    {
            	        alt5 = 2;
            	        }
            	        break;

            	    }

            	    switch (alt5) 
            		{
            			case 1 :
            			    {
            			    	Match(input, 41, FOLLOW_41_in_multiplicativeExpression376); 
            			    	PushFollow(FOLLOW_exponentiationExpression_in_multiplicativeExpression380);
            			    	e = exponentiationExpression(argOperator);
            			    	state._fsp--;


            			    		// The output has no spaces. "A1 * 2" becomes "x*2" after
            			    		// conversion.
            			    		st = string.Format("{0}*{1}", st, e);

            			    }
            			    break;
            			case 2 :
            			    {
            			    	Match(input, 42, FOLLOW_42_in_multiplicativeExpression389); 
            			    	PushFollow(FOLLOW_exponentiationExpression_in_multiplicativeExpression393);
            			    	e = exponentiationExpression(argOperator);
            			    	state._fsp--;


            			    		st = string.Format("{0}/{1}", st, e);

            			    }
            			    break;

            			default:
            			    goto loop5;
            	    }
            	} while (true);

            	loop5:
            		;	// Stops C# compiler whinging that label 'loop5' has no statements

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "multiplicativeExpression"


    // $ANTLR start "exponentiationExpression"
    public string exponentiationExpression(string argOperator)  {

        // Handles '^' (43) between percentExpression operands, looping left to right. So "2^3^2"
        // is read as ((2^3)^2) but still printed as "2^3^2".
        string st = null;
        string e = null;


        try 
    	{
            {
            	PushFollow(FOLLOW_percentExpression_in_exponentiationExpression420);
            	e = percentExpression(argOperator);
            	state._fsp--;


            		st = e;
            	do 
            	{
            	    // 2 means no '^' follows, so the loop ends.
            	    int alt6 = 2;
            	    int LA6_0 = input.LA(1);

            	    if ( (LA6_0 == 43) )
            	    {
            	        alt6 = 1;
            	    }


            	    switch (alt6) 
            		{
            			case 1 :
            			    {
            			    	Match(input, 43, FOLLOW_43_in_exponentiationExpression430); 
            			    	PushFollow(FOLLOW_percentExpression_in_exponentiationExpression434);
            			    	e = percentExpression(argOperator);
            			    	state._fsp--;


            			    		st = string.Format("{0}^{1}", st, e);

            			    }
            			    break;

            			default:
            			    goto loop6;
            	    }
            	} while (true);

            	loop6:
            		;	// Stops C# compiler whinging that label 'loop6' has no statements

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "exponentiationExpression"


    // $ANTLR start "percentExpression"
    public string percentExpression(string argOperator)  {
        // Handles postfix '%' (44). It has no right operand and may repeat, so "50%%" comes out as
        // "50%%".
        string st = null;

        string e = null;


        try 
    	{
            {
            	PushFollow(FOLLOW_unaryExpression_in_percentExpression461);
            	e = unaryExpression(argOperator);
            	state._fsp--;


            		st = e;
            	do 
            	{
            	    // 2 ends the loop when the next token is not '%'.
            	    int alt7 = 2;
            	    int LA7_0 = input.LA(1);

            	    if ( (LA7_0 == 44) )
            	    {
            	        alt7 = 1;
            	    }


            	    switch (alt7) 
            		{
            			case 1 :
            			    {
            			    	Match(input, 44, FOLLOW_44_in_percentExpression468); 

            			    		// Only the percent sign is appended, because the operand was
            			    		// already built by unaryExpression.
            			    		st = string.Format("{0}%", st);

            			    }
            			    break;

            			default:
            			    goto loop7;
            	    }
            	} while (true);

            	loop7:
            		;	// Stops C# compiler whinging that label 'loop7' has no statements

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "percentExpression"


    // $ANTLR start "unaryExpression"
    public string unaryExpression(string argOperator)  {
        // A leading '+' or '-' makes this rule call itself, so any number of signs can stack.
        // Otherwise it descends to referenceExpression.
        string st = null;

        string uo = null;

        string ue = null;

        string r = null;


        try 
    	{
            int alt8 = 2;
            // One token decides. 39..40 are the signs. An operand starts with a token type in
            // 4..14 or 16..26, with '{' (30) or with '(' (45). WS (15) is not in that set.
            int LA8_0 = input.LA(1);

            if ( ((LA8_0 >= 39 && LA8_0 <= 40)) )
            {
                alt8 = 1;
            }
            else if ( ((LA8_0 >= WORKBOOKNAME && LA8_0 <= FUNCTION_CALL) || (LA8_0 >= FUNCTION_SUM && LA8_0 <= FUNCTION_COUNT) || LA8_0 == 30 || LA8_0 == 45) )
            {
                alt8 = 2;
            }
            else 
            {
                // This exception is thrown inside the try, so the catch below reports it and the
                // rule returns null.
                NoViableAltException nvae_d8s0 =
                    new NoViableAltException("", 8, 0, input);

                throw nvae_d8s0;
            }
            switch (alt8) 
            {
                case 1 :
                    {
                    	PushFollow(FOLLOW_unaryOperator_in_unaryExpression490);
                    	uo = unaryOperator();
                    	state._fsp--;

                    	PushFollow(FOLLOW_unaryExpression_in_unaryExpression494);
                    	ue = unaryExpression(argOperator);
                    	state._fsp--;


                    		// The sign text is glued to the operand. "--A1" yields "-" + "-" +
                    		// "x", which is "--x".
                    		st = uo + ue;

                    }
                    break;
                case 2 :
                    {
                    	PushFollow(FOLLOW_referenceExpression_in_unaryExpression504);
                    	r = referenceExpression(argOperator);
                    	state._fsp--;


                    		st = r;

                    }
                    break;

            }
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "unaryExpression"


    // $ANTLR start "referenceExpression"
    public string referenceExpression(string argOperator)  {
        // Picks one of five operand forms with dfa9: a parenthesised expression, a literal, a
        // constant array, a cell/range/sheet reference, or a function call. More than one token of
        // lookahead is needed because tokens such as IDENTIFIER and INT can start both a literal
        // and a reference.
        string st = null;

        string e = null;

        string p = null;

        string a = null;

        string r = null;

        string f = null;


        try 
    	{
            int alt9 = 5;
            alt9 = dfa9.Predict(input);
            switch (alt9) 
            {
                case 1 :
                    {
                    	// 45 is '('. The parentheses are copied into the output around the
                    	// converted inner expression.
                    	Match(input, 45, FOLLOW_45_in_referenceExpression525); 
                    	PushFollow(FOLLOW_primaryExpression_in_referenceExpression529);
                    	// argOperator passes through the parentheses, so (A1:A2) inside a SUM in
                    	// MDX mode is still joined with " + ".
                    	e = primaryExpression(argOperator);
                    	state._fsp--;

                    	// 46 is the matching ')'. If it is missing, the match fails and recovery
                    	// runs before st is set.
                    	Match(input, 46, FOLLOW_46_in_referenceExpression532); 

                    		st = string.Format("({0})", e);

                    }
                    break;
                case 2 :
                    {
                    	PushFollow(FOLLOW_primitive_in_referenceExpression541);
                    	p = primitive();
                    	state._fsp--;


                    		st = p;

                    }
                    break;
                case 3 :
                    {
                    	PushFollow(FOLLOW_constArray_in_referenceExpression550);
                    	a = constArray();
                    	state._fsp--;


                    		st = a;

                    }
                    break;
                case 4 :
                    {
                    	PushFollow(FOLLOW_reference_in_referenceExpression559);
                    	r = reference();
                    	state._fsp--;


                    		// Only this branch sends text to the converter. The reference text,
                    		// including any sheet or workbook prefix, is converted and the parts
                    		// are joined with the separator inherited from the caller.
                    		st = ConvertReference(r, argOperator);

                    }
                    break;
                case 5 :
                    {
                    	PushFollow(FOLLOW_functionCall_in_referenceExpression568);
                    	// functionCall takes no separator. A nested call picks its own separators,
                    	// and references inside it do not use the outer function's separator.
                    	f = functionCall();
                    	state._fsp--;


                    		// Pops the name pushed when the function token was matched, so
                    		// references after the call see the enclosing function again. For
                    		// example, in SUM(ABS(A1), B1), A1 is converted with "ABS" on top of
                    		// the stack and B1 with "SUM".
                    		UnstackFunctionCall();
                    		st = f;

                    }
                    break;

            }
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "referenceExpression"


    // $ANTLR start "constArray"
    public string constArray()  {
        // Looks two tokens ahead because both alternatives start with '{'. A '}' right after it is
        // an empty array; a literal after it starts an element list.
        string value = null;

        string a = null;


        try 
    	{
            int alt10 = 2;
            int LA10_0 = input.LA(1);

            if ( (LA10_0 == 30) )
            {
                int LA10_1 = input.LA(2);

                // Token 31 as the second token means an empty array, "{}".
                if ( (LA10_1 == 31) )
                {
                    alt10 = 2;
                }
                else if ( (LA10_1 == IDENTIFIER || (LA10_1 >= STRSQ && LA10_1 <= BOOLEAN)) )
                {
                    // The tokens allowed as the first element are IDENTIFIER and 7..11 (STRSQ,
                    // STRDQ, INT, FLOAT, BOOLEAN). Any other token after '{' throws
                    // NoViableAltException, which the catch below reports.
                    alt10 = 1;
                }
                else 
                {
                    NoViableAltException nvae_d10s1 =
                        new NoViableAltException("", 10, 1, input);

                    throw nvae_d10s1;
                }
            }
            else 
            {
                NoViableAltException nvae_d10s0 =
                    new NoViableAltException("", 10, 0, input);

                throw nvae_d10s0;
            }
            switch (alt10) 
            {
                case 1 :
                    {
                    	Match(input, 30, FOLLOW_30_in_constArray586); 
                    	PushFollow(FOLLOW_arrayElementList_in_constArray590);
                    	a = arrayElementList();
                    	state._fsp--;

                    	Match(input, 31, FOLLOW_31_in_constArray592); 


                    		// The doubled braces in the format string produce literal braces
                    		// around the element text.
                    		value = string.Format("{{{0}}}", a);

                    }
                    break;
                case 2 :
                    {
                    	Match(input, 30, FOLLOW_30_in_constArray599); 
                    	Match(input, 31, FOLLOW_31_in_constArray601); 

                    		// The empty array is emitted as a fixed "{}", so nothing is converted.
                    		value = "{}";

                    }
                    break;

            }
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return value;
    }
    // $ANTLR end "constArray"


    // $ANTLR start "arrayElementList"
    public string arrayElementList()  {

        // Joins array elements with ',' (47) within a row and ';' (48) between rows. Neither
        // separator gets spaces. For example, the tokens 1 , 2 ; 3 , 4 become "1,2;3,4". Elements
        // are literals only, so nothing inside an array reaches the converter.
        string value = null;
        string e = null;


        try 
    	{
            {
            	PushFollow(FOLLOW_arrayElement_in_arrayElementList621);
            	e = arrayElement();
            	state._fsp--;


            		value = e;
            	do 
            	{
            	    // 3 ends the loop when the next token is neither ',' nor ';'.
            	    int alt11 = 3;
            	    switch ( input.LA(1) ) 
            	    {
            	    case 47:
            		    {
            	        alt11 = 1;
            	        }
            	        break;
            	    case 48:
            		    {
            	        alt11 = 2;
            	        }
            	        break;

            	    }

            	    switch (alt11) 
            		{
            			case 1 :
            			    {
            			    	Match(input, 47, FOLLOW_47_in_arrayElementList631); 
            			    	PushFollow(FOLLOW_arrayElement_in_arrayElementList635);
            			    	e = arrayElement();
            			    	state._fsp--;


            			    		value = string.Format("{0},{1}", value, e);

            			    }
            			    break;
            			case 2 :
            			    {
            			    	Match(input, 48, FOLLOW_48_in_arrayElementList644); 
            			    	PushFollow(FOLLOW_arrayElement_in_arrayElementList648);
            			    	e = arrayElement();
            			    	state._fsp--;


            			    		value = string.Format("{0};{1}", value, e);

            			    }
            			    break;

            			default:
            			    goto loop11;
            	    }
            	} while (true);

            	loop11:
            		;	// Stops C# compiler whinging that label 'loop11' has no statements

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return value;
    }
    // $ANTLR end "arrayElementList"


    // $ANTLR start "arrayElement"
    public string arrayElement()  {
        // An array element is exactly one primitive, with its token text copied through unchanged.
        string st = null;

        string e = null;


        try 
    	{
            {
            	PushFollow(FOLLOW_primitive_in_arrayElement672);
            	e = primitive();
            	state._fsp--;


            		st = e;

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "arrayElement"


    // $ANTLR start "reference"
    public string reference()  {
        // A reference is either an area with a workbook or sheet prefix, or a bare area. The
        // choice is made on one token.
        string st = null;

        string refPrefix = null;

        string a = null;


        try 
    	{
            int alt12 = 2;
            int LA12_0 = input.LA(1);

            // Types 4..8 (WORKBOOKNAME, IDENTIFIER, SHEET_IDENTIFIER, STRSQ, STRDQ) start a
            // prefix.
            if ( ((LA12_0 >= 4 && LA12_0 <= 8)) )
            {
                alt12 = 1;
            }
            else if ( (LA12_0 == INT || (LA12_0 >= CELL && LA12_0 <= COLUMN)) )
            {
                // INT, CELL or COLUMN start a bare row range, cell/range or column range.
                alt12 = 2;
            }
            else 
            {
                NoViableAltException nvae_d12s0 =
                    new NoViableAltException("", 12, 0, input);

                throw nvae_d12s0;
            }
            switch (alt12) 
            {
                case 1 :
                    {
                    	PushFollow(FOLLOW_referencePrefix_in_reference693);
                    	refPrefix = referencePrefix();
                    	state._fsp--;

                    	PushFollow(FOLLOW_areaReference_in_reference697);
                    	a = areaReference();
                    	state._fsp--;


                    		// The prefix already ends in '!', so the two parts are joined
                    		// directly. "Sheet1!" + "A1" gives "Sheet1!A1", which
                    		// referenceExpression then passes whole to the converter.
                    		st = refPrefix + a;

                    }
                    break;
                case 2 :
                    {
                    	PushFollow(FOLLOW_areaReference_in_reference706);
                    	a = areaReference();
                    	state._fsp--;


                    		st = a;

                    }
                    break;

            }
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "reference"


    // $ANTLR start "referencePrefix"
    public string referencePrefix()  {

        // A workbook-name token, when present, is followed by a sheet part. Without it, the prefix
        // is just the sheet part.
        string st = null;
        IToken wb = null;
        string sh = null;


        try 
    	{
            int alt13 = 2;
            int LA13_0 = input.LA(1);

            if ( (LA13_0 == WORKBOOKNAME) )
            {
                alt13 = 1;
            }
            else if ( ((LA13_0 >= IDENTIFIER && LA13_0 <= STRDQ)) )
            {
                alt13 = 2;
            }
            else 
            {
                NoViableAltException nvae_d13s0 =
                    new NoViableAltException("", 13, 0, input);

                throw nvae_d13s0;
            }
            switch (alt13) 
            {
                case 1 :
                    {
                    	wb=(IToken)Match(input, WORKBOOKNAME, FOLLOW_WORKBOOKNAME_in_referencePrefix725); 
                    	PushFollow(FOLLOW_sheet_in_referencePrefix729);
                    	sh = sheet();
                    	state._fsp--;


                    		// The workbook token text is prepended as is, with nothing inserted
                    		// between it and the sheet text.
                    		st = (wb == null ? null : wb.Text) + sh;

                    }
                    break;
                case 2 :
                    {
                    	PushFollow(FOLLOW_sheet_in_referencePrefix738);
                    	sh = sheet();
                    	state._fsp--;


                    		st = sh;

                    }
                    break;

            }
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "referencePrefix"


    // $ANTLR start "sheet"
    public string sheet()  {

        // After the sheet-name token, the second token decides. '!' (49) ends a single sheet, and
        // ':' (50) opens a span of sheets. Both forms return text ending in '!', such as "S1!" or
        // "S1:S3!".
        string st = null;
        ExcelFormulaParser.sheetName_return name = default(ExcelFormulaParser.sheetName_return);
        ExcelFormulaParser.sheetName_return start = default(ExcelFormulaParser.sheetName_return);
        ExcelFormulaParser.sheetName_return end = default(ExcelFormulaParser.sheetName_return);


        try 
    	{
            int alt14 = 2;
            int LA14_0 = input.LA(1);

            if ( ((LA14_0 >= IDENTIFIER && LA14_0 <= STRDQ)) )
            {
                // Both alternatives start with a sheet-name token, so only the following token can
                // tell them apart.
                int LA14_1 = input.LA(2);

                if ( (LA14_1 == 49) )
                {
                    alt14 = 1;
                }
                else if ( (LA14_1 == 50) )
                {
                    alt14 = 2;
                }
                else 
                {
                    NoViableAltException nvae_d14s1 =
                        new NoViableAltException("", 14, 1, input);

                    throw nvae_d14s1;
                }
            }
            else 
            {
                NoViableAltException nvae_d14s0 =
                    new NoViableAltException("", 14, 0, input);

                throw nvae_d14s0;
            }
            switch (alt14) 
            {
                case 1 :
                    {
                    	PushFollow(FOLLOW_sheetName_in_sheet757);
                    	name = sheetName();
                    	state._fsp--;

                    	Match(input, 49, FOLLOW_49_in_sheet759); 

                    		// input.ToString(start, stop) returns the text of the tokens the sheet
                    		// name covered, which here is one token.
                    		st = string.Format("{0}!", name == null ? null : input.ToString((IToken)name.Start, (IToken)name.Stop));

                    }
                    break;
                case 2 :
                    {
                    	PushFollow(FOLLOW_sheetName_in_sheet768);
                    	start = sheetName();
                    	state._fsp--;

                    	Match(input, 50, FOLLOW_50_in_sheet770); 
                    	PushFollow(FOLLOW_sheetName_in_sheet774);
                    	end = sheetName();
                    	state._fsp--;

                    	Match(input, 49, FOLLOW_49_in_sheet776); 

                    		// The span is rebuilt as "first:last!", with each name taken from its
                    		// own matched token.
                    		st = string.Format("{0}:{1}!",
                    		    start == null ? null : input.ToString((IToken)start.Start, (IToken)start.Stop),
                    		    end == null ? null : input.ToString((IToken)end.Start, (IToken)end.Stop));

                    }
                    break;

            }
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "sheet"

    public class sheetName_return : ParserRuleReturnScope<IToken>
    {
    };

    // $ANTLR start "sheetName"
    public ExcelFormulaParser.sheetName_return sheetName() // throws RecognitionException [1]
    {   
        // Matches any one token of types 5..8 as a sheet name. It records the first and last token
        // covered so that sheet can read their text.
        ExcelFormulaParser.sheetName_return retval = new ExcelFormulaParser.sheetName_return();
        // Start is recorded before consuming, so it points at the name token itself.
        retval.Start = input.LT(1);

        try 
    	{
            {
            	if ( (input.LA(1) >= IDENTIFIER && input.LA(1) <= STRDQ) ) 
            	{
            	    // Consuming directly takes the place of Match for a set of token types.
            	    // Clearing errorRecovery mirrors what a successful Match does, so the next
            	    // error is reported again.
            	    input.Consume();
            	    state.errorRecovery = false;
            	}
            	else 
            	{
            	    // Thrown inside the try and caught below, so a wrong token is reported here.
            	    throw new MismatchedSetException(null, input);
            	}


            }

            // LT(-1) is the token just consumed, which closes the span started at Start.
            retval.Stop = input.LT(-1);

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return retval;
    }
    // $ANTLR end "sheetName"


    // $ANTLR start "areaReference"
    public string areaReference()  {
        // A pass-through to simpleAreaReference; its result is returned unchanged.
        string st = null;

        string a = null;


        try 
    	{
            {
            	PushFollow(FOLLOW_simpleAreaReference_in_areaReference823);
            	a = simpleAreaReference();
            	state._fsp--;


            		st = a;

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "areaReference"


    // $ANTLR start "simpleAreaReference"
    public string simpleAreaReference()  {
        // Tells a cell range, a single cell and a row or column range apart. A CELL token followed
        // by ':' is a range. A CELL token followed by a token that can end an operand is a single
        // cell. An INT or COLUMN token starts a vector.
        string st = null;

        string r = null;

        string v = null;

        string c = null;


        try 
    	{
            int alt15 = 3;
            int LA15_0 = input.LA(1);

            if ( (LA15_0 == CELL) )
            {
                int LA15_1 = input.LA(2);

                if ( (LA15_1 == 50) )
                {
                    alt15 = 1;
                }
                else if ( (LA15_1 == EOF || LA15_1 == WS || LA15_1 == 29 || (LA15_1 >= 31 && LA15_1 <= 44) || (LA15_1 >= 46 && LA15_1 <= 47)) )
                {
                    // Only EOF, WS, '=', types 31..44 ('}' through '%'), ')' and ',' may follow a
                    // lone cell. Any other token, such as ';' or '(', after a cell throws
                    // NoViableAltException.
                    alt15 = 3;
                }
                else 
                {
                    NoViableAltException nvae_d15s1 =
                        new NoViableAltException("", 15, 1, input);

                    throw nvae_d15s1;
                }
            }
            else if ( (LA15_0 == INT || LA15_0 == COLUMN) )
            {
                // A row number or column letter token cannot stand alone here; vector requires the
                // ':' form.
                alt15 = 2;
            }
            else 
            {
                NoViableAltException nvae_d15s0 =
                    new NoViableAltException("", 15, 0, input);

                throw nvae_d15s0;
            }
            switch (alt15) 
            {
                case 1 :
                    {
                    	PushFollow(FOLLOW_range_in_simpleAreaReference846);
                    	r = range();
                    	state._fsp--;


                    		st = r;

                    }
                    break;
                case 2 :
                    {
                    	PushFollow(FOLLOW_vector_in_simpleAreaReference855);
                    	v = vector();
                    	state._fsp--;


                    		st = v;

                    }
                    break;
                case 3 :
                    {
                    	PushFollow(FOLLOW_cell_in_simpleAreaReference865);
                    	c = cell();
                    	state._fsp--;


                    		st = c;

                    }
                    break;

            }
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "simpleAreaReference"


    // $ANTLR start "vector"
    public string vector()  {
        // COLUMN leads to a column range such as "A:C", and INT leads to a row range such as
        // "1:3".
        string st = null;

        string cr = null;

        string r = null;


        try 
    	{
            int alt16 = 2;
            int LA16_0 = input.LA(1);

            if ( (LA16_0 == COLUMN) )
            {
                alt16 = 1;
            }
            else if ( (LA16_0 == INT) )
            {
                alt16 = 2;
            }
            else 
            {
                NoViableAltException nvae_d16s0 =
                    new NoViableAltException("", 16, 0, input);

                throw nvae_d16s0;
            }
            switch (alt16) 
            {
                case 1 :
                    {
                    	PushFollow(FOLLOW_columnRange_in_vector884);
                    	cr = columnRange();
                    	state._fsp--;


                    		st = cr;

                    }
                    break;
                case 2 :
                    {
                    	PushFollow(FOLLOW_rowRange_in_vector893);
                    	r = rowRange();
                    	state._fsp--;


                    		st = r;

                    }
                    break;

            }
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "vector"


    // $ANTLR start "columnRange"
    public string columnRange()  {
        // Reads column ':' column and rebuilds it as "start:end" from the two token texts,
        // dropping any whitespace that sat between the tokens.
        string st = null;
        string start = null;
        string end = null;

        try 
    	{
            {
            	PushFollow(FOLLOW_column_in_columnRange912);
            	start = column();
            	state._fsp--;

            	Match(input, 50, FOLLOW_50_in_columnRange914); 
            	PushFollow(FOLLOW_column_in_columnRange918);
            	end = column();
            	state._fsp--;


            		st = string.Format("{0}:{1}", start, end);

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "columnRange"


    // $ANTLR start "rowRange"
    public string rowRange()  {
        // Reads row ':' row from two INT tokens and rebuilds it as "start:end", for example "1:3".
        string st = null;
        string start = null;
        string end = null;

        try 
    	{
            {
            	PushFollow(FOLLOW_row_in_rowRange937);
            	start = row();
            	state._fsp--;

            	Match(input, 50, FOLLOW_50_in_rowRange939); 
            	PushFollow(FOLLOW_row_in_rowRange943);
            	end = row();
            	state._fsp--;


            		st = string.Format("{0}:{1}", start, end);

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "rowRange"


    // $ANTLR start "range"
    public string range()  {
        // Reads cell ':' cell and rebuilds it as "start:end", for example "A1:B2". The whole
        // string is converted later as one reference.
        string st = null;
        string start = null;
        string end = null;

        try 
    	{
            {
            	PushFollow(FOLLOW_cell_in_range962);
            	start = cell();
            	state._fsp--;

            	Match(input, 50, FOLLOW_50_in_range964); 
            	PushFollow(FOLLOW_cell_in_range968);
            	end = cell();
            	state._fsp--;


            		st = string.Format("{0}:{1}", start, end);

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "range"


    // $ANTLR start "primitive"
    public string primitive()  {
        // Copies a literal token's text unchanged, including an IDENTIFIER taken as a literal.
        // None of these values go to the converter.
        string st = null;
        IToken intToken = null;
        IToken floatToken = null;
        string s = null;
        IToken boolToken = null;
        IToken identifier = null;

        try 
    	{
            int alt17 = 5;
            switch ( input.LA(1) ) 
            {
            case INT:
            	{
                alt17 = 1;
                }
                break;
            case FLOAT:
            	{
                alt17 = 2;
                }
                break;
            // Both string token types go through stringLitteral, which returns the matched token's
            // text unchanged.
            case STRSQ:
            case STRDQ:
            	{
                alt17 = 3;
                }
                break;
            case BOOLEAN:
            	{
                alt17 = 4;
                }
                break;
            case IDENTIFIER:
            	{
                alt17 = 5;
                }
                break;
            	default:
            	    NoViableAltException nvae_d17s0 =
            	        new NoViableAltException("", 17, 0, input);

            	    throw nvae_d17s0;
            }

            switch (alt17) 
            {
                case 1 :
                    {
                    	intToken = (IToken)Match(input, INT, FOLLOW_INT_in_primitive987); 

                    		st = intToken == null ? null : intToken.Text;

                    }
                    break;
                case 2 :
                    {
                    	floatToken = (IToken)Match(input, FLOAT, FOLLOW_FLOAT_in_primitive996); 

                    		st = floatToken == null ? null : floatToken.Text;

                    }
                    break;
                case 3 :
                    {
                    	PushFollow(FOLLOW_stringLitteral_in_primitive1005);
                    	s = stringLitteral();
                    	state._fsp--;


                    		st = s;

                    }
                    break;
                case 4 :
                    {
                    	boolToken = (IToken)Match(input, BOOLEAN, FOLLOW_BOOLEAN_in_primitive1014); 

                    		st = boolToken == null ? null : boolToken.Text;

                    }
                    break;
                case 5 :
                    {
                    	identifier = (IToken)Match(input, IDENTIFIER, FOLLOW_IDENTIFIER_in_primitive1023); 

                    		st = identifier == null ? null : identifier.Text;

                    }
                    break;

            }
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "primitive"


    // $ANTLR start "unaryOperator"
    public string unaryOperator()  {
        // Maps '+' (39) to "+" and '-' (40) to "-". unaryExpression prepends the result to its
        // operand.
        string st = null;

        try 
    	{
            int alt18 = 2;
            int LA18_0 = input.LA(1);

            if ( (LA18_0 == 39) )
            {
                alt18 = 1;
            }
            else if ( (LA18_0 == 40) )
            {
                alt18 = 2;
            }
            else 
            {
                NoViableAltException nvae_d18s0 =
                    new NoViableAltException("", 18, 0, input);

                throw nvae_d18s0;
            }
            switch (alt18) 
            {
                case 1 :
                    {
                    	Match(input, 39, FOLLOW_39_in_unaryOperator1040); 
                    		st = "+";

                    }
                    break;
                case 2 :
                    {
                    	Match(input, 40, FOLLOW_40_in_unaryOperator1047); 
                    		st = "-";

                    }
                    break;

            }
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "unaryOperator"


    // $ANTLR start "cell"
    public string cell()  {
        // Returns the text of one CELL token, or null when the match could not produce a token.
        string c = null;

        IToken CELL1 = null;

        try 
    	{
            {
            	{
            		CELL1 = (IToken)Match(input, CELL, FOLLOW_CELL_in_cell1065); 

            	}


            		c = CELL1 == null ? null : CELL1.Text;

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return c;
    }
    // $ANTLR end "cell"


    // $ANTLR start "column"
    public string column()  {
        // Returns the text of one COLUMN token; columnRange calls it twice, once for each end of
        // the span.
        string c = null;

        IToken COLUMN2 = null;

        try 
    	{
            {
            	COLUMN2 = (IToken)Match(input, COLUMN, FOLLOW_COLUMN_in_column1082); 

            		c = COLUMN2 == null ? null : COLUMN2.Text;

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return c;
    }
    // $ANTLR end "column"


    // $ANTLR start "row"
    public string row()  {
        // A row is an INT token taken by its text; rowRange calls this for each end of the span.
        string r = null;

        IToken INT3 = null;

        try 
    	{
            {
            	INT3 = (IToken)Match(input, INT, FOLLOW_INT_in_row1099); 

            		r = INT3 == null ? null : INT3.Text;

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return r;
    }
    // $ANTLR end "row"


    // $ANTLR start "stringLitteral"
    public string stringLitteral()  {
        // Chooses between the two string token types by the next token and returns the matched
        // text unchanged.
        string st = null;
        IToken s = null;
        IToken d = null;

        try 
    	{
            int alt19 = 2;
            int LA19_0 = input.LA(1);

            if ( (LA19_0 == STRSQ) )
            {
                alt19 = 1;
            }
            else if ( (LA19_0 == STRDQ) )
            {
                alt19 = 2;
            }
            else 
            {
                NoViableAltException nvae_d19s0 =
                    new NoViableAltException("", 19, 0, input);

                throw nvae_d19s0;
            }
            switch (alt19) 
            {
                case 1 :
                    {
                    	s = (IToken)Match(input, STRSQ, FOLLOW_STRSQ_in_stringLitteral1116); 

                    		st = s == null ? null : s.Text;

                    }
                    break;
                case 2 :
                    {
                    	d = (IToken)Match(input, STRDQ, FOLLOW_STRDQ_in_stringLitteral1123); 


                    		st = d == null ? null : d.Text;

                    }
                    break;

            }
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "stringLitteral"


    // $ANTLR start "functionCall"
    public string functionCall()  {
        // FUNCTION_CALL goes to the generic path and types 16..26 go to the known-function path.
        // Each case returns directly, so the final return is reached only after a caught error,
        // and then yields null.
        string func = null;

        try 
    	{
            int alt20 = 2;
            int LA20_0 = input.LA(1);

            if ( (LA20_0 == FUNCTION_CALL) )
            {
                alt20 = 1;
            }
            else if ( ((LA20_0 >= FUNCTION_SUM && LA20_0 <= FUNCTION_COUNT)) )
            {
                alt20 = 2;
            }
            else 
            {
                NoViableAltException nvae_d20s0 =
                    new NoViableAltException("", 20, 0, input);

                throw nvae_d20s0;
            }
            switch (alt20) 
            {
                case 1 :
                    {
                    	PushFollow(FOLLOW_genericFunctionCall_in_functionCall1145);
                    	func = genericFunctionCall();
                    	state._fsp--;


                    		return func;

                    }
                case 2 :
                    {
                    	PushFollow(FOLLOW_mdxCompatibleFunctionCall_in_functionCall1154);
                    	func = mdxCompatibleFunctionCall();
                    	state._fsp--;


                    		return func;

                    }

            }
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return func;
    }
    // $ANTLR end "functionCall"


    // $ANTLR start "genericFunctionCall"
    public string genericFunctionCall()  {
        // Matches the function token, its arguments, any whitespace tokens and the closing ')'.
        // The arguments always use ", " as the separator. The result is rebuilt text in non-MDX
        // mode, and this form is refused in MDX mode.
        string st = null;
        IToken FUNCTION_CALL4 = null;
        string args = null;


        try 
    	{
            {
            	FUNCTION_CALL4=(IToken)Match(input, FUNCTION_CALL, FOLLOW_FUNCTION_CALL_in_genericFunctionCall1173); 

            		// The push happens before the arguments are parsed, so references inside them
            		// are converted with this function's name. StackFunctionCall cuts that name at
            		// the first '('.
            		StackFunctionCall(FUNCTION_CALL4 == null ? null : FUNCTION_CALL4.Text);
            	PushFollow(FOLLOW_argumentList_in_genericFunctionCall1179);
            	args = argumentList();
            	state._fsp--;

            	do 
            	{
            	    // 2 ends the whitespace loop when the next token is not WS.
            	    int alt21 = 2;
            	    int LA21_0 = input.LA(1);

            	    if ( (LA21_0 == WS) )
            	    {
            	        alt21 = 1;
            	    }


            	    switch (alt21) 
            		{
            			case 1 :
            			    {
            			    	Match(input, WS, FOLLOW_WS_in_genericFunctionCall1181); 

            			    }
            			    break;

            			default:
            			    goto loop21;
            	    }
            	} while (true);

            	loop21:
            		;	// Stops C# compiler whinging that label 'loop21' has no statements

            	// 46 is ')'. It is matched after any whitespace, so whitespace before the closing
            	// parenthesis is dropped from the output.
            	Match(input, 46, FOLLOW_46_in_genericFunctionCall1184); 

            		// In MDX mode this call throws, and the catch below reports it, leaving st
            		// null.
            		st = GenerateGenericFunction(FUNCTION_CALL4 == null ? null : FUNCTION_CALL4.Text, args);

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return st;
    }
    // $ANTLR end "genericFunctionCall"


    // $ANTLR start "mdxCompatibleFunctionCall"
    public string mdxCompatibleFunctionCall()  {

        // Has one alternative per known function, all of the same shape: match the token, push its
        // name, parse the arguments, match ')', then build the output. SUM, AND and OR ask
        // GetSeparator for their separator; the rest use argumentList with ", ".
        string value = null;

        IToken FUNCTION_SUM5 = null;
        IToken FUNCTION_AVERAGE6 = null;
        IToken FUNCTION_ABS7 = null;
        IToken FUNCTION_ISBLANK8 = null;
        IToken FUNCTION_AND9 = null;
        IToken FUNCTION_OR10 = null;
        IToken FUNCTION_IF11 = null;
        IToken FUNCTION_MAX12 = null;
        IToken FUNCTION_MIN13 = null;
        IToken FUNCTION_MEDIAN14 = null;
        IToken FUNCTION_COUNT15 = null;
        string args = null;


        try 
    	{
            // The initial value is overwritten by the switch. Any token outside 16..26 throws
            // before an alternative runs.
            int alt22 = 11;
            switch ( input.LA(1) ) 
            {
            case FUNCTION_SUM:
            	{
                alt22 = 1;
                }
                break;
            case FUNCTION_AVERAGE:
            	{
                alt22 = 2;
                }
                break;
            case FUNCTION_ABS:
            	{
                alt22 = 3;
                }
                break;
            case FUNCTION_ISBLANK:
            	{
                alt22 = 4;
                }
                break;
            case FUNCTION_AND:
            	{
                alt22 = 5;
                }
                break;
            case FUNCTION_OR:
            	{
                alt22 = 6;
                }
                break;
            case FUNCTION_IF:
            	{
                alt22 = 7;
                }
                break;
            case FUNCTION_MAX:
            	{
                alt22 = 8;
                }
                break;
            case FUNCTION_MIN:
            	{
                alt22 = 9;
                }
                break;
            case FUNCTION_MEDIAN:
            	{
                alt22 = 10;
                }
                break;
            case FUNCTION_COUNT:
            	{
                alt22 = 11;
                }
                break;
            	default:
            	    NoViableAltException nvae_d22s0 =
            	        new NoViableAltException("", 22, 0, input);

            	    throw nvae_d22s0;
            }

            switch (alt22) 
            {
                case 1 :
                    {
                    	FUNCTION_SUM5=(IToken)Match(input, FUNCTION_SUM, FOLLOW_FUNCTION_SUM_in_mdxCompatibleFunctionCall1205); 

                    		StackFunctionCall(FUNCTION_SUM5 == null ? null : FUNCTION_SUM5.Text);
                    	PushFollow(FOLLOW_operatorArgumentList_in_mdxCompatibleFunctionCall1212);
                    	// Passing the SUM separator into the argument list makes every argument,
                    	// and every multi-part reference within them, join with " + " in MDX mode.
                    	args = operatorArgumentList(GetSeparator(ExcelFunction.XL_SUM));
                    	state._fsp--;

                    	Match(input, 46, FOLLOW_46_in_mdxCompatibleFunctionCall1215); 

                    		// The token text is passed along only for the non-MDX path, where it
                    		// becomes the function-name part of the rebuilt call.
                    		value = GenerateMDXCompatibleFunction(ExcelFunction.XL_SUM, FUNCTION_SUM5 == null ? null : FUNCTION_SUM5.Text, args);

                    }
                    break;
                case 2 :
                    {
                    	FUNCTION_AVERAGE6=(IToken)Match(input, FUNCTION_AVERAGE, FOLLOW_FUNCTION_AVERAGE_in_mdxCompatibleFunctionCall1228); 

                    		StackFunctionCall(FUNCTION_AVERAGE6 == null ? null : FUNCTION_AVERAGE6.Text);
                    	PushFollow(FOLLOW_argumentList_in_mdxCompatibleFunctionCall1234);
                    	args = argumentList();
                    	state._fsp--;

                    	Match(input, 46, FOLLOW_46_in_mdxCompatibleFunctionCall1236); 

                    		value = GenerateMDXCompatibleFunction(ExcelFunction.XL_AVERAGE, FUNCTION_AVERAGE6 == null ? null : FUNCTION_AVERAGE6.Text, args);

                    }
                    break;
                case 3 :
                    {
                    	FUNCTION_ABS7=(IToken)Match(input, FUNCTION_ABS, FOLLOW_FUNCTION_ABS_in_mdxCompatibleFunctionCall1249); 

                    		StackFunctionCall(FUNCTION_ABS7 == null ? null : FUNCTION_ABS7.Text);
                    	PushFollow(FOLLOW_argumentList_in_mdxCompatibleFunctionCall1255);
                    	args = argumentList();
                    	state._fsp--;

                    	Match(input, 46, FOLLOW_46_in_mdxCompatibleFunctionCall1257); 

                    		value = GenerateMDXCompatibleFunction(ExcelFunction.XL_ABS, FUNCTION_ABS7 == null ? null : FUNCTION_ABS7.Text, args);

                    }
                    break;
                case 4 :
                    {
                    	FUNCTION_ISBLANK8=(IToken)Match(input, FUNCTION_ISBLANK, FOLLOW_FUNCTION_ISBLANK_in_mdxCompatibleFunctionCall1270); 

                    		StackFunctionCall(FUNCTION_ISBLANK8 == null ? null : FUNCTION_ISBLANK8.Text);
                    	PushFollow(FOLLOW_argumentList_in_mdxCompatibleFunctionCall1276);
                    	args = argumentList();
                    	state._fsp--;

                    	Match(input, 46, FOLLOW_46_in_mdxCompatibleFunctionCall1278); 

                    		value = GenerateMDXCompatibleFunction(ExcelFunction.XL_ISBLANK, FUNCTION_ISBLANK8 == null ? null : FUNCTION_ISBLANK8.Text, args);

                    }
                    break;
                case 5 :
                    {
                    	FUNCTION_AND9=(IToken)Match(input, FUNCTION_AND, FOLLOW_FUNCTION_AND_in_mdxCompatibleFunctionCall1291); 

                    		StackFunctionCall(FUNCTION_AND9 == null ? null : FUNCTION_AND9.Text);
                    	PushFollow(FOLLOW_operatorArgumentList_in_mdxCompatibleFunctionCall1297);
                    	// With an MDX converter, the AND arguments become one condition joined by
                    	// " AND ".
                    	args = operatorArgumentList(GetSeparator(ExcelFunction.XL_AND));
                    	state._fsp--;

                    	Match(input, 46, FOLLOW_46_in_mdxCompatibleFunctionCall1300); 

                    		value = GenerateMDXCompatibleFunction(ExcelFunction.XL_AND, FUNCTION_AND9 == null ? null : FUNCTION_AND9.Text, args);

                    }
                    break;
                case 6 :
                    {
                    	FUNCTION_OR10=(IToken)Match(input, FUNCTION_OR, FOLLOW_FUNCTION_OR_in_mdxCompatibleFunctionCall1312); 

                    		StackFunctionCall(FUNCTION_OR10 == null ? null : FUNCTION_OR10.Text);
                    	PushFollow(FOLLOW_operatorArgumentList_in_mdxCompatibleFunctionCall1318);
                    	// With an MDX converter, the OR arguments become one condition joined by "
                    	// OR ".
                    	args = operatorArgumentList(GetSeparator(ExcelFunction.XL_OR));
                    	state._fsp--;

                    	Match(input, 46, FOLLOW_46_in_mdxCompatibleFunctionCall1321); 

                    		value = GenerateMDXCompatibleFunction(ExcelFunction.XL_OR, FUNCTION_OR10 == null ? null : FUNCTION_OR10.Text, args);

                    }
                    break;
                case 7 :
                    {
                    	FUNCTION_IF11=(IToken)Match(input, FUNCTION_IF, FOLLOW_FUNCTION_IF_in_mdxCompatibleFunctionCall1333); 

                    		StackFunctionCall(FUNCTION_IF11 == null ? null : FUNCTION_IF11.Text);
                    	PushFollow(FOLLOW_argumentList_in_mdxCompatibleFunctionCall1339);
                    	// The IF arguments keep ", ", so in MDX mode the condition and both
                    	// results go into IIF in the same order.
                    	args = argumentList();
                    	state._fsp--;

                    	Match(input, 46, FOLLOW_46_in_mdxCompatibleFunctionCall1341); 

                    		value = GenerateMDXCompatibleFunction(ExcelFunction.XL_IF, FUNCTION_IF11 == null ? null : FUNCTION_IF11.Text, args);

                    }
                    break;
                case 8 :
                    {
                    	FUNCTION_MAX12=(IToken)Match(input, FUNCTION_MAX, FOLLOW_FUNCTION_MAX_in_mdxCompatibleFunctionCall1353); 

                    		StackFunctionCall(FUNCTION_MAX12 == null ? null : FUNCTION_MAX12.Text);
                    	PushFollow(FOLLOW_argumentList_in_mdxCompatibleFunctionCall1359);
                    	args = argumentList();
                    	state._fsp--;

                    	Match(input, 46, FOLLOW_46_in_mdxCompatibleFunctionCall1361); 

                    		value = GenerateMDXCompatibleFunction(ExcelFunction.XL_MAX, FUNCTION_MAX12 == null ? null : FUNCTION_MAX12.Text, args);

                    }
                    break;
                case 9 :
                    {
                    	FUNCTION_MIN13=(IToken)Match(input, FUNCTION_MIN, FOLLOW_FUNCTION_MIN_in_mdxCompatibleFunctionCall1373); 

                    		StackFunctionCall(FUNCTION_MIN13 == null ? null : FUNCTION_MIN13.Text);
                    	PushFollow(FOLLOW_argumentList_in_mdxCompatibleFunctionCall1379);
                    	args = argumentList();
                    	state._fsp--;

                    	Match(input, 46, FOLLOW_46_in_mdxCompatibleFunctionCall1381); 

                    		value = GenerateMDXCompatibleFunction(ExcelFunction.XL_MIN, FUNCTION_MIN13 == null ? null : FUNCTION_MIN13.Text, args);

                    }
                    break;
                case 10 :
                    {
                    	FUNCTION_MEDIAN14=(IToken)Match(input, FUNCTION_MEDIAN, FOLLOW_FUNCTION_MEDIAN_in_mdxCompatibleFunctionCall1393); 

                    		StackFunctionCall(FUNCTION_MEDIAN14 == null ? null : FUNCTION_MEDIAN14.Text);
                    	PushFollow(FOLLOW_argumentList_in_mdxCompatibleFunctionCall1399);
                    	args = argumentList();
                    	state._fsp--;

                    	Match(input, 46, FOLLOW_46_in_mdxCompatibleFunctionCall1401); 

                    		value = GenerateMDXCompatibleFunction(ExcelFunction.XL_MEDIAN, FUNCTION_MEDIAN14 == null ? null : FUNCTION_MEDIAN14.Text, args);

                    }
                    break;
                case 11 :
                    {
                    	FUNCTION_COUNT15=(IToken)Match(input, FUNCTION_COUNT, FOLLOW_FUNCTION_COUNT_in_mdxCompatibleFunctionCall1413); 

                    		StackFunctionCall(FUNCTION_COUNT15 == null ? null : FUNCTION_COUNT15.Text);
                    	PushFollow(FOLLOW_argumentList_in_mdxCompatibleFunctionCall1419);
                    	args = argumentList();
                    	state._fsp--;

                    	Match(input, 46, FOLLOW_46_in_mdxCompatibleFunctionCall1421); 

                    		value = GenerateMDXCompatibleFunction(ExcelFunction.XL_COUNT, FUNCTION_COUNT15 == null ? null : FUNCTION_COUNT15.Text, args);

                    }
                    break;

            }
        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return value;
    }
    // $ANTLR end "mdxCompatibleFunctionCall"


    // $ANTLR start "argumentList"
    public string argumentList()  {
        // Fixes the separator to ", " for functions that don't take a special one, and for generic
        // calls.
        string value = null;

        string args = null;


        try 
    	{
            {
            	PushFollow(FOLLOW_operatorArgumentList_in_argumentList1444);
            	args = operatorArgumentList(DEFAULT_SEPARATOR);
            	state._fsp--;


            		value = args;

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return value;
    }
    // $ANTLR end "argumentList"


    // $ANTLR start "operatorArgumentList"
    public string operatorArgumentList(string argOperator)  {
        // Reads one or more arguments separated by ',' (47) and joins them with argOperator. A ','
        // must be followed by an argument, so an empty argument such as "f(a,,b)" fails here. For
        // example, in MDX mode AND(A1>0, B1<5) becomes "x>0" + " AND " + "y<5".
        string value = null;

        string a1 = null;

        string a2 = null;


        try 
    	{
            {
            	PushFollow(FOLLOW_argument_in_operatorArgumentList1468);
            	a1 = argument(argOperator);
            	state._fsp--;


            		value = a1;
            	do 
            	{
            	    // 2 ends the loop when no ',' follows the last argument.
            	    int alt23 = 2;
            	    int LA23_0 = input.LA(1);

            	    if ( (LA23_0 == 47) )
            	    {
            	        alt23 = 1;
            	    }


            	    switch (alt23) 
            		{
            			case 1 :
            			    {
            			    	Match(input, 47, FOLLOW_47_in_operatorArgumentList1478); 
            			    	PushFollow(FOLLOW_argument_in_operatorArgumentList1482);
            			    	a2 = argument(argOperator);
            			    	state._fsp--;


            			    		// The source ',' is replaced by argOperator. With ", " the
            			    		// output looks like the input; with " + " it turns the list
            			    		// into a sum.
            			    		value = string.Format("{0}{1}{2}", value, argOperator, a2);

            			    }
            			    break;

            			default:
            			    goto loop23;
            	    }
            	} while (true);

            	loop23:
            		;	// Stops C# compiler whinging that label 'loop23' has no statements

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return value;
    }
    // $ANTLR end "operatorArgumentList"


    // $ANTLR start "argument"
    public string argument(string argOperator)  {
        // An argument is a full expression. It gets the list's argOperator, so references expanded
        // inside this argument use the same separator as the list.
        string value = null;

        string a = null;


        try 
    	{
            {
            	PushFollow(FOLLOW_primaryExpression_in_argument1508);
            	a = primaryExpression(argOperator);
            	state._fsp--;


            		value = a;

            }

        }
        catch (RecognitionException re) {
            ReportError(re);
            Recover(input, re);
        }
        finally {
        }
        return value;
    }
    // $ANTLR end "argument"

    private string GetSeparator(ExcelFunction function) {
        // A non-MDX converter always gets ", ". An MDX converter gets " + " for SUM, " AND " for
        // AND and " OR " for OR, and ", " for any other function.
        if (_converter.Type != RefConverterType.MDXConverter) {
            return DEFAULT_SEPARATOR;
        }

        string separator = DEFAULT_SEPARATOR;
        switch (function) {
            case ExcelFunction.XL_SUM:
                separator = MDX_SUM_SEPARATOR;
                break;
            case ExcelFunction.XL_AND:
                separator = MDX_AND_SEPARATOR;
                break;
            case ExcelFunction.XL_OR:
                separator = MDX_OR_SEPARATOR;
                break;
        }
        return separator;
    }

    public bool ParsingIsOk
    {
        get { return _parseIsOk; }
        set { _parseIsOk = value; }
    }

    /// <summary>
    /// MDX output has no leading sign. Excel output gets '=' back, so "x+1" becomes "=x+1".
    /// </summary>
    private string GenerateFinalExpression(string formula) {
        if (_converter.Type == RefConverterType.MDXConverter) {
            return formula;
        }
        return string.Format("={0}", formula);
    }

    /// <summary>
    /// Appends the arguments and a ')' to the function token text without adding a '('. For
    /// example, if the token text were "ROUND(" and the arguments "x, 2", the result would be
    /// "ROUND(x, 2)".
    /// </summary>
    private string GenerateGenericFunction(string function, string arguments) {
        string result = string.Empty;
        if (_converter.Type == RefConverterType.MDXConverter) {
            // Generic functions have no MDX form, so MDX mode raises a recognition error. The
            // calling rule's handler reports it.
            throw new UnwantedTokenException(0, input);
        }
        result = string.Format("{0}{1})", function, arguments);
        return result;
    }

    /// <summary>
    /// In MDX mode this rewrites each known function into an MDX template, with the arguments
    /// already joined by the right separator. In any other mode it rebuilds the call as written,
    /// through GenerateGenericFunction.
    /// </summary>
    private string GenerateMDXCompatibleFunction(ExcelFunction functionType, string function, string arguments) {
        string result = string.Empty;
        if (_converter.Type == RefConverterType.MDXConverter) {
            switch (functionType) {
                case ExcelFunction.XL_ABS:
                    result = string.Format("ABS({0})", arguments);
                    break;
                case ExcelFunction.XL_AND:
                    // AND returns just the joined arguments. They are already "p AND q", and no
                    // parentheses are added around them.
                    result = arguments;
                    break;
                case ExcelFunction.XL_AVERAGE:
                    // The doubled braces give literal braces, so arguments "x, y" become "AVG({x,
                    // y})", passing the values as a set.
                    result = string.Format("AVG({{{0}}})", arguments);
                    break;
                case ExcelFunction.XL_COUNT:
                    // With arguments "x, y" this yields "COUNT({x, y}, EXCLUDEEMPTY)".
                    result = string.Format("COUNT({{{0}}}, EXCLUDEEMPTY)", arguments);
                    break;
                case ExcelFunction.XL_IF:
                    // IIF takes the three IF arguments in order, for example "IIF(x>0, 1, 0)".
                    result = string.Format("IIF({0})", arguments);
                    break;
                case ExcelFunction.XL_ISBLANK:
                    result = string.Format("ISEMPTY({0})", arguments);
                    break;
                case ExcelFunction.XL_MAX:
                    result = string.Format("MAX({{{0}}})", arguments);
                    break;
                case ExcelFunction.XL_MEDIAN:
                    result = string.Format("MEDIAN({{{0}}})", arguments);
                    break;
                case ExcelFunction.XL_MIN:
                    result = string.Format("MIN({{{0}}})", arguments);
                    break;
                case ExcelFunction.XL_OR:
                    // Like AND, OR returns only the joined arguments, such as "p OR q".
                    result = arguments;
                    break;
                case ExcelFunction.XL_SUM:
                    // SUM's arguments are already joined with " + ", so wrapping them in
                    // parentheses gives, for example, "(x + y + z)".
                    result = string.Format("({0})", arguments);
                    break;
            }
        }
        else {
            // Outside MDX mode, known functions are rebuilt from their token text exactly like a
            // generic call.
            result = GenerateGenericFunction(function, arguments);
        }
        return result;
    }

    /// <summary>
    /// The converter gets the reference text and the current function name and returns an array of
    /// strings. These are joined with the separator, placed before every piece the builder appends
    /// after the first. For example, ["x","y","z"] with " + " gives "x + y + z", and an empty array
    /// gives "".
    /// </summary>
    private string ConvertReference(string reference, string separator) {
        string[] convertedReferences = _converter.ConvertReference(reference, CurrentFunctionCall);
        StringBuilder builder = new StringBuilder();
        foreach (string convertedReference in convertedReferences) {
            // The separator is added only once the builder already holds text, so none is placed
            // before the first part.
            if (builder.Length > 0) {
                builder.Append(separator);
            }
            builder.Append(convertedReference);
        }
        return builder.ToString();
    }

    private string CurrentFunctionCall
    {
        // Returns the innermost enclosing function name, or null when the reference is not inside
        // any function call.
        get {
            if (_functionStack.Count > 0) {
                return _functionStack[_functionStack.Count - 1];
            }
            return null;
        }
    }

    /// <summary>
    /// Strips everything from the first '(' and trims what is left, so "SUM(" becomes "SUM". A name
    /// with no '(' is stored as given, without trimming.
    /// </summary>
    private void StackFunctionCall(string functionName) {
        string name = functionName;
        int index = functionName.IndexOf('(');
        if (index != -1) {
            name = functionName.Substring(0, index).Trim();
        }
        _functionStack.Add(name);
    }

    /// <summary>
    /// Removes the innermost name. It does nothing when the stack is empty.
    /// </summary>
    private void UnstackFunctionCall() {
        if (_functionStack.Count > 0) {
            _functionStack.RemoveAt(_functionStack.Count - 1);
        }
    }
    #endregion // end of Methods

    #region DFA

    /// <summary>
    /// The two decisions that need more than one token of lookahead: dfa1 for excelExpression and
    /// dfa9 for referenceExpression.
    /// </summary>
    protected DFA1 dfa1;
    protected DFA9 dfa9;

    /// <summary>
    /// Binds each DFA to this parser so Predict reads tokens from its input stream.
    /// </summary>
    private void InitializeCyclicDFAs()
    {
    	this.dfa1 = new DFA1(this);
        this.dfa9 = new DFA9(this);
    }

    /// <summary>
    /// Ties the packed tables below to decision 1. Predict walks them to choose an alternative of
    /// excelExpression.
    /// </summary>
    protected class DFA1 : DFA
    {
        public DFA1(BaseRecognizer recognizer)
        {
            this.recognizer = recognizer;
            this.decisionNumber = 1;
            this.eot = DFA1_eot;
            this.eof = DFA1_eof;
            this.min = DFA1_min;
            this.max = DFA1_max;
            this.accept = DFA1_accept;
            this.special = DFA1_special;
            this.transition = DFA1_transition;

        }

        /// <summary>
        /// The rule text for this decision. The runtime returns it when describing the decision in
        /// diagnostics.
        /// </summary>
        override public string Description
        {
            get { return "45:1: excelExpression returns [String value] : ( '=' e= primaryExpression[\", \"] | '=' '{' e= primaryExpression[\", \"] '}' );"; }
        }

    }

    /// <summary>
    /// Packed table strings that DFA.UnpackEncodedString expands once into the static arrays below.
    /// Only the runtime's Predict reads them, and they belong together: changing one without the
    /// others breaks prediction.
    /// </summary>
    private const string DFA1_eotS = "\f\uffff";
    private const string DFA1_eofS = "\f\uffff";
    private const string DFA1_minS = "";
    private const string DFA1_maxS = "";
    private const string DFA1_acceptS = "";
    private const string DFA1_specialS = "\f\uffff}>";
    private static readonly string[] DFA1_transitionS = new string[] {
        "\u0001\u0001",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        ""
    };

    /// <summary>
    /// Static readonly fields are initialised in textual order. DFA1_transitionS therefore has to
    /// be declared above DFA1_transition, or Array.ConvertAll would receive null.
    /// </summary>
    private static readonly short[] DFA1_eot =
        DFA.UnpackEncodedString(DFA1_eotS);
    private static readonly short[] DFA1_eof =
        DFA.UnpackEncodedString(DFA1_eofS);
    private static readonly char[] DFA1_min =
        DFA.UnpackEncodedStringToUnsignedChars(DFA1_minS);
    private static readonly char[] DFA1_max =
        DFA.UnpackEncodedStringToUnsignedChars(DFA1_maxS);
    private static readonly short[] DFA1_accept =
        DFA.UnpackEncodedString(DFA1_acceptS);
    private static readonly short[] DFA1_special =
        DFA.UnpackEncodedString(DFA1_specialS);
    /// <summary>
    /// Each row string is unpacked separately, giving one transition array per DFA state.
    /// </summary>
    private static readonly short[][] DFA1_transition =
        Array.ConvertAll(DFA1_transitionS, DFA.UnpackEncodedString);

    /// <summary>
    /// Ties the second set of packed tables to decision 9. Predict uses them to pick one of the
    /// five operand forms in referenceExpression.
    /// </summary>
    protected class DFA9 : DFA
    {
        public DFA9(BaseRecognizer recognizer)
        {
            this.recognizer = recognizer;
            this.decisionNumber = 9;
            this.eot = DFA9_eot;
            this.eof = DFA9_eof;
            this.min = DFA9_min;
            this.max = DFA9_max;
            this.accept = DFA9_accept;
            this.special = DFA9_special;
            this.transition = DFA9_transition;

        }

        /// <summary>
        /// The rule text for decision 9, listing the five operand alternatives in the order of the
        /// case numbers in referenceExpression.
        /// </summary>
        override public string Description
        {
            get { return "103:1: referenceExpression[String argOperator] returns [String value] : ( '(' e= primaryExpression[argOperator] ')' | p= primitive | a= constArray | r= reference | f= functionCall );"; }
        }

    }

    /// <summary>
    /// Packed tables for decision 9, expanded below in the same way as those for decision 1 and
    /// used only together.
    /// </summary>
    private const string DFA9_eotS = "\n\uffff";
    private const string DFA9_eofS = "";
    private const string DFA9_minS = "";
    private const string DFA9_maxS = "";
    private const string DFA9_acceptS = "";
    private const string DFA9_specialS = "\n\uffff}>";
    private static readonly string[] DFA9_transitionS = new string[] {
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        ""
    };

    /// <summary>
    /// Like the decision 1 arrays, these depend on the packed strings above being declared first.
    /// </summary>
    private static readonly short[] DFA9_eot =
        DFA.UnpackEncodedString(DFA9_eotS);
    private static readonly short[] DFA9_eof =
        DFA.UnpackEncodedString(DFA9_eofS);
    private static readonly char[] DFA9_min =
        DFA.UnpackEncodedStringToUnsignedChars(DFA9_minS);
    private static readonly char[] DFA9_max =
        DFA.UnpackEncodedStringToUnsignedChars(DFA9_maxS);
    private static readonly short[] DFA9_accept =
        DFA.UnpackEncodedString(DFA9_acceptS);
    private static readonly short[] DFA9_special =
        DFA.UnpackEncodedString(DFA9_specialS);
    private static readonly short[][] DFA9_transition =
        Array.ConvertAll(DFA9_transitionS, DFA.UnpackEncodedString);

    #endregion


    #region Follow sets
    /// <summary>
    /// Each BitSet lists the token types that may follow one element of one rule; the name gives
    /// the element and the rule. PushFollow pushes a set before a sub-rule call, and Match uses the
    /// sets to recover from a single bad token or resynchronise. The values must change together
    /// with the rules.
    /// </summary>
    public static readonly BitSet FOLLOW_excelExpression_in_formula65 = new BitSet(new ulong[]{0x0UL});
    public static readonly BitSet FOLLOW_EOF_in_formula67 = new BitSet(new ulong[]{0x2UL});
    public static readonly BitSet FOLLOW_29_in_excelExpression88 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_primaryExpression_in_excelExpression92 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_29_in_excelExpression100 = new BitSet(new ulong[]{0x0000000040000000UL});
    public static readonly BitSet FOLLOW_30_in_excelExpression102 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_primaryExpression_in_excelExpression106 = new BitSet(new ulong[]{0x0000000080000000UL});
    public static readonly BitSet FOLLOW_31_in_excelExpression109 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_logicalExpression_in_primaryExpression129 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_concatExpression_in_logicalExpression151 = new BitSet(new ulong[]{0x0000003F20000002UL});
    public static readonly BitSet FOLLOW_29_in_logicalExpression161 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_concatExpression_in_logicalExpression165 = new BitSet(new ulong[]{0x0000003F20000002UL});
    public static readonly BitSet FOLLOW_32_in_logicalExpression174 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_concatExpression_in_logicalExpression178 = new BitSet(new ulong[]{0x0000003F20000002UL});
    public static readonly BitSet FOLLOW_33_in_logicalExpression187 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_concatExpression_in_logicalExpression191 = new BitSet(new ulong[]{0x0000003F20000002UL});
    public static readonly BitSet FOLLOW_34_in_logicalExpression200 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_concatExpression_in_logicalExpression204 = new BitSet(new ulong[]{0x0000003F20000002UL});
    public static readonly BitSet FOLLOW_35_in_logicalExpression213 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_concatExpression_in_logicalExpression217 = new BitSet(new ulong[]{0x0000003F20000002UL});
    public static readonly BitSet FOLLOW_36_in_logicalExpression226 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_concatExpression_in_logicalExpression230 = new BitSet(new ulong[]{0x0000003F20000002UL});
    public static readonly BitSet FOLLOW_37_in_logicalExpression239 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_concatExpression_in_logicalExpression243 = new BitSet(new ulong[]{0x0000003F20000002UL});
    public static readonly BitSet FOLLOW_additiveExpression_in_concatExpression270 = new BitSet(new ulong[]{0x0000004000000002UL});
    public static readonly BitSet FOLLOW_38_in_concatExpression280 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_additiveExpression_in_concatExpression284 = new BitSet(new ulong[]{0x0000004000000002UL});
    public static readonly BitSet FOLLOW_multiplicativeExpression_in_additiveExpression311 = new BitSet(new ulong[]{0x0000018000000002UL});
    public static readonly BitSet FOLLOW_39_in_additiveExpression321 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_multiplicativeExpression_in_additiveExpression325 = new BitSet(new ulong[]{0x0000018000000002UL});
    public static readonly BitSet FOLLOW_40_in_additiveExpression335 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_multiplicativeExpression_in_additiveExpression339 = new BitSet(new ulong[]{0x0000018000000002UL});
    public static readonly BitSet FOLLOW_exponentiationExpression_in_multiplicativeExpression366 = new BitSet(new ulong[]{0x0000060000000002UL});
    public static readonly BitSet FOLLOW_41_in_multiplicativeExpression376 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_exponentiationExpression_in_multiplicativeExpression380 = new BitSet(new ulong[]{0x0000060000000002UL});
    public static readonly BitSet FOLLOW_42_in_multiplicativeExpression389 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_exponentiationExpression_in_multiplicativeExpression393 = new BitSet(new ulong[]{0x0000060000000002UL});
    public static readonly BitSet FOLLOW_percentExpression_in_exponentiationExpression420 = new BitSet(new ulong[]{0x0000080000000002UL});
    public static readonly BitSet FOLLOW_43_in_exponentiationExpression430 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_percentExpression_in_exponentiationExpression434 = new BitSet(new ulong[]{0x0000080000000002UL});
    public static readonly BitSet FOLLOW_unaryExpression_in_percentExpression461 = new BitSet(new ulong[]{0x0000100000000002UL});
    public static readonly BitSet FOLLOW_44_in_percentExpression468 = new BitSet(new ulong[]{0x0000100000000002UL});
    public static readonly BitSet FOLLOW_unaryOperator_in_unaryExpression490 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_unaryExpression_in_unaryExpression494 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_referenceExpression_in_unaryExpression504 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_45_in_referenceExpression525 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_primaryExpression_in_referenceExpression529 = new BitSet(new ulong[]{0x0000400000000000UL});
    public static readonly BitSet FOLLOW_46_in_referenceExpression532 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_primitive_in_referenceExpression541 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_constArray_in_referenceExpression550 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_reference_in_referenceExpression559 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_functionCall_in_referenceExpression568 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_30_in_constArray586 = new BitSet(new ulong[]{0x0000000000000FA0UL});
    public static readonly BitSet FOLLOW_arrayElementList_in_constArray590 = new BitSet(new ulong[]{0x0000000080000000UL});
    public static readonly BitSet FOLLOW_31_in_constArray592 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_30_in_constArray599 = new BitSet(new ulong[]{0x0000000080000000UL});
    public static readonly BitSet FOLLOW_31_in_constArray601 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_arrayElement_in_arrayElementList621 = new BitSet(new ulong[]{0x0001800000000002UL});
    public static readonly BitSet FOLLOW_47_in_arrayElementList631 = new BitSet(new ulong[]{0x0000000000000FA0UL});
    public static readonly BitSet FOLLOW_arrayElement_in_arrayElementList635 = new BitSet(new ulong[]{0x0001800000000002UL});
    public static readonly BitSet FOLLOW_48_in_arrayElementList644 = new BitSet(new ulong[]{0x0000000000000FA0UL});
    public static readonly BitSet FOLLOW_arrayElement_in_arrayElementList648 = new BitSet(new ulong[]{0x0001800000000002UL});
    public static readonly BitSet FOLLOW_primitive_in_arrayElement672 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_referencePrefix_in_reference693 = new BitSet(new ulong[]{0x00000000000033F0UL});
    public static readonly BitSet FOLLOW_areaReference_in_reference697 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_areaReference_in_reference706 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_WORKBOOKNAME_in_referencePrefix725 = new BitSet(new ulong[]{0x00000000000001F0UL});
    public static readonly BitSet FOLLOW_sheet_in_referencePrefix729 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_sheet_in_referencePrefix738 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_sheetName_in_sheet757 = new BitSet(new ulong[]{0x0002000000000000UL});
    public static readonly BitSet FOLLOW_49_in_sheet759 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_sheetName_in_sheet768 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_50_in_sheet770 = new BitSet(new ulong[]{0x00000000000001E0UL});
    public static readonly BitSet FOLLOW_sheetName_in_sheet774 = new BitSet(new ulong[]{0x0002000000000000UL});
    public static readonly BitSet FOLLOW_49_in_sheet776 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_set_in_sheetName0 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_simpleAreaReference_in_areaReference823 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_range_in_simpleAreaReference846 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_vector_in_simpleAreaReference855 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_cell_in_simpleAreaReference865 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_columnRange_in_vector884 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_rowRange_in_vector893 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_column_in_columnRange912 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_50_in_columnRange914 = new BitSet(new ulong[]{0x0000000000002000UL});
    public static readonly BitSet FOLLOW_column_in_columnRange918 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_row_in_rowRange937 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_50_in_rowRange939 = new BitSet(new ulong[]{0x0000000000002200UL});
    public static readonly BitSet FOLLOW_row_in_rowRange943 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_cell_in_range962 = new BitSet(new ulong[]{0x0004000000000000UL});
    public static readonly BitSet FOLLOW_50_in_range964 = new BitSet(new ulong[]{0x0000000000001000UL});
    public static readonly BitSet FOLLOW_cell_in_range968 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_INT_in_primitive987 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_FLOAT_in_primitive996 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_stringLitteral_in_primitive1005 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_BOOLEAN_in_primitive1014 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_IDENTIFIER_in_primitive1023 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_39_in_unaryOperator1040 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_40_in_unaryOperator1047 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_CELL_in_cell1065 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_COLUMN_in_column1082 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_INT_in_row1099 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_STRSQ_in_stringLitteral1116 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_STRDQ_in_stringLitteral1123 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_genericFunctionCall_in_functionCall1145 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_mdxCompatibleFunctionCall_in_functionCall1154 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_FUNCTION_CALL_in_genericFunctionCall1173 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_argumentList_in_genericFunctionCall1179 = new BitSet(new ulong[]{0x0000400000008000UL});
    public static readonly BitSet FOLLOW_WS_in_genericFunctionCall1181 = new BitSet(new ulong[]{0x0000400000008000UL});
    public static readonly BitSet FOLLOW_46_in_genericFunctionCall1184 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// Each known function has its own three sets: one after its token, one after its argument list
    /// and one after its closing ')'. A new function alternative needs a matching set for each of
    /// its steps.
    /// </summary>
    public static readonly BitSet FOLLOW_FUNCTION_SUM_in_mdxCompatibleFunctionCall1205 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_operatorArgumentList_in_mdxCompatibleFunctionCall1212 = new BitSet(new ulong[]{0x0000400000000000UL});
    public static readonly BitSet FOLLOW_46_in_mdxCompatibleFunctionCall1215 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_FUNCTION_AVERAGE_in_mdxCompatibleFunctionCall1228 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_argumentList_in_mdxCompatibleFunctionCall1234 = new BitSet(new ulong[]{0x0000400000000000UL});
    public static readonly BitSet FOLLOW_46_in_mdxCompatibleFunctionCall1236 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_FUNCTION_ABS_in_mdxCompatibleFunctionCall1249 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_argumentList_in_mdxCompatibleFunctionCall1255 = new BitSet(new ulong[]{0x0000400000000000UL});
    public static readonly BitSet FOLLOW_46_in_mdxCompatibleFunctionCall1257 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_FUNCTION_ISBLANK_in_mdxCompatibleFunctionCall1270 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_argumentList_in_mdxCompatibleFunctionCall1276 = new BitSet(new ulong[]{0x0000400000000000UL});
    public static readonly BitSet FOLLOW_46_in_mdxCompatibleFunctionCall1278 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_FUNCTION_AND_in_mdxCompatibleFunctionCall1291 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_operatorArgumentList_in_mdxCompatibleFunctionCall1297 = new BitSet(new ulong[]{0x0000400000000000UL});
    public static readonly BitSet FOLLOW_46_in_mdxCompatibleFunctionCall1300 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_FUNCTION_OR_in_mdxCompatibleFunctionCall1312 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_operatorArgumentList_in_mdxCompatibleFunctionCall1318 = new BitSet(new ulong[]{0x0000400000000000UL});
    public static readonly BitSet FOLLOW_46_in_mdxCompatibleFunctionCall1321 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_FUNCTION_IF_in_mdxCompatibleFunctionCall1333 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_argumentList_in_mdxCompatibleFunctionCall1339 = new BitSet(new ulong[]{0x0000400000000000UL});
    public static readonly BitSet FOLLOW_46_in_mdxCompatibleFunctionCall1341 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_FUNCTION_MAX_in_mdxCompatibleFunctionCall1353 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_argumentList_in_mdxCompatibleFunctionCall1359 = new BitSet(new ulong[]{0x0000400000000000UL});
    public static readonly BitSet FOLLOW_46_in_mdxCompatibleFunctionCall1361 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_FUNCTION_MIN_in_mdxCompatibleFunctionCall1373 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_argumentList_in_mdxCompatibleFunctionCall1379 = new BitSet(new ulong[]{0x0000400000000000UL});
    public static readonly BitSet FOLLOW_46_in_mdxCompatibleFunctionCall1381 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_FUNCTION_MEDIAN_in_mdxCompatibleFunctionCall1393 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_argumentList_in_mdxCompatibleFunctionCall1399 = new BitSet(new ulong[]{0x0000400000000000UL});
    public static readonly BitSet FOLLOW_46_in_mdxCompatibleFunctionCall1401 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_FUNCTION_COUNT_in_mdxCompatibleFunctionCall1413 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_argumentList_in_mdxCompatibleFunctionCall1419 = new BitSet(new ulong[]{0x0000400000000000UL});
    public static readonly BitSet FOLLOW_46_in_mdxCompatibleFunctionCall1421 = new BitSet(new ulong[]{0x0000000000000002UL});
    /// <summary>
    /// The sets for argument lists and single arguments are shared by every function rule that goes
    /// through argumentList or operatorArgumentList.
    /// </summary>
    public static readonly BitSet FOLLOW_operatorArgumentList_in_argumentList1444 = new BitSet(new ulong[]{0x0000000000000002UL});
    public static readonly BitSet FOLLOW_argument_in_operatorArgumentList1468 = new BitSet(new ulong[]{0x0000800000000002UL});
    public static readonly BitSet FOLLOW_47_in_operatorArgumentList1478 = new BitSet(new ulong[]{0x0000218047FF7FF0UL});
    public static readonly BitSet FOLLOW_argument_in_operatorArgumentList1482 = new BitSet(new ulong[]{0x0000800000000002UL});
    public static readonly BitSet FOLLOW_primaryExpression_in_argument1508 = new BitSet(new ulong[]{0x0000000000000002UL});

    #endregion
}
}
