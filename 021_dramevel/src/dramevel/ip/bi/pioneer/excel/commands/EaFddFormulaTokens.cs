namespace dramevel.ip.bi.pioneer.excel.commands;

/// <summary>
/// Contains all tokens used by the SAP_MEMBER_DISPLAY_TEXT formula.
/// </summary>
public class EaFddFormulaTokens
{
     /// <summary>
     /// Tokens are joined in order to build the formula text, so changing any value changes every
     /// generated formula and what parsing it expects.
     /// </summary>
     public const string mcAssignmentSign = "=";
     public const string mcOpeningBracket = "(";
     public const string mcQuote = @""""; // Needs to remain as a weird string formatting, the difference of 1 character looks like a different unit test issue.
    public const string mcClosingBracket = ")";
    public const string mcSpace = " ";
    public const string mcArgumentSeparator = ",";
    public const string mcSpacedArgumentSeparator = ", ";
}
