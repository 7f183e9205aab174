using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser.generated
{

/// <remarks>
/// This exception is thrown when <tt>parse</tt> encounters a token that does not
/// match the current grammar spec.
/// </remarks>
public class ParseException : java.lang.Exception {

  /// <summary>The version identifier for this Serializable class.
  /// Increment only if the <i>serialized</i> form of the
  /// class changes.</summary>
  private const long serialVersionUID = 1L;

  /// <summary>This constructor is used by the method "generateParseException"
  /// in the generated parser.  Calling this constructor generates
  /// a new object of this type with the fields "currentToken",
  /// "expectedTokenSequences", and "tokenImage" set.
  /// The message is built from these values.</summary>
  public ParseException(Token currentTokenVal,
                 int[ /* */][ /* */] expectedTokenSequencesVal,
                 string[] tokenImageVal
                )
  : base(initialise(currentTokenVal, expectedTokenSequencesVal, tokenImageVal))
  {
    eol = java.lang.System2.getProperty("line.separator", "\n");
    currentToken = currentTokenVal;
    expectedTokenSequences = expectedTokenSequencesVal;
    tokenImage = tokenImageVal;
  }

  /// <summary> Constructor with message.</summary>
  public ParseException(String message) : base(message) {
    eol = java.lang.System2.getProperty("line.separator", "\n");
  }

  /// <summary>Constructing the exception in this manner makes the exception
  /// behave in the normal way.  The fields "currentToken",
  /// "expectedTokenSequences", and "tokenImage" do not contain
  /// relevant information.</summary>
  public ParseException() {
    eol = java.lang.System2.getProperty("line.separator", "\n");
  }

  /// <summary>This is the last token that has been consumed successfully.  If
  /// this object has been created due to a parse error, the token
  /// following this token will (therefore) be the first error token.</summary>
  public Token currentToken;

  /// <summary>Each entry in this array is an array of integers.  Each array
  /// of integers represents a sequence of tokens (by their ordinal
  /// values) that is expected at this point of the parse.</summary>
  public int [][] expectedTokenSequences;

  /// <summary>This is a reference to the "tokenImage" array of the generated
  /// parser within which the parse error occurred.  This array is
  /// defined in the generated ...Constants interface.</summary>
  public string[] tokenImage;

  /// <summary>The end of line string for this machine.</summary>
  protected internal string eol;

   /// <summary>
   /// Builds the message from the token after currentToken, listing each expected sequence on its
   /// own indented line.
   /// </summary>
   private static string initialise(Token currentToken,
                           int[ /* */][ /* */] expectedTokenSequences,
                           string[] tokenImage) {
    string eol = java.lang.System2.getProperty("line.separator", "\n");
      java.lang.StringBuffer abuffer = new java.lang.StringBuffer();
      int maxSize = 0;
      int j2;
      int i2;
      // maxSize ends as the longest expected sequence, which caps how many encountered tokens are
      // echoed.
      for (i2 = 0; i2 < expectedTokenSequences.Length; i2++) {
        if (maxSize < expectedTokenSequences[i2].Length) {
          maxSize = expectedTokenSequences[i2].Length;
        }
        for (j2 = 0; j2 < expectedTokenSequences[i2].Length; j2++) {
          abuffer.append(tokenImage[expectedTokenSequences[i2][j2]]).append(' ');
        }
        // A sequence whose last entry is not token kind 0 gets "..." to show more input could
        // follow.
        if (expectedTokenSequences[i2][expectedTokenSequences[i2].Length - 1] != 0) {
          abuffer.append("...");
        }
        abuffer.append(eol).append("    ");
      }

      string retval = "Encountered \"";
      Token tok = currentToken.next;
      for (int i = 0; i < maxSize; i++) {
        if (i != 0) retval += " ";
        // Kind 0 ends the echo early, so nothing past the end of input is read.
        if (tok.kind == 0) {
          retval += tokenImage[0];
          break;
        }
        retval += " " + tokenImage[tok.kind];
        retval += " \"";
        retval += add_escapes(tok.image);
        retval += " \"";
        tok = tok.next;
      }
              // Line and column come from the first unconsumed token, i.e. where the error starts.
              retval += "\" at line " +
              currentToken.next.beginLine
                            + ", column " + currentToken.next.beginColumn;
      retval += "." + eol;

      // Only the heading differs for a single expected sequence; the list itself is the same.
      if (expectedTokenSequences.Length == 1) {
        retval += "Was expecting:" + eol + "    ";
      } else {
        retval += "Was expecting one of:" + eol + "    ";
      }
      retval += abuffer.ToString();
      return retval;
   }

  /// <summary> Used to convert raw characters to their escaped version
  /// when these raw version cannot be used as part of an ASCII
  /// string literal.</summary>
   internal static String add_escapes(String str) {
      java.lang.StringBuffer retval = new java.lang.StringBuffer();
      char ch;
      // Null characters are dropped rather than escaped.
      for (int i = 0; i < str.Length; i++) {
        switch (str[i])
           {
              case '\0':
                 continue;
              case '\b':
                 retval.append("\\b");
                 continue;
              case '\t':
                 retval.append("\\t");
                 continue;
              case '\n':
                 retval.append("\\n");
                 continue;
              case '\f':
                 retval.append("\\f");
                 continue;
              case '\r':
                 retval.append("\\r");
                 continue;
              case '\"':
                 retval.append("\\\"");
                 continue;
              case '\'':
                 retval.append("\\\'");
                 continue;
              case '\\':
                 retval.append("\\\\");
                 continue;
              default:
                 if ((ch = str[i]) < 0x20 || ch > 0x7e) {
                    string s = "0000" + Convert.ToString((int)ch, 16);
                    retval.append("\\u" + s.Substring(s.Length - 4));
                 } else {
                    retval.append(ch);
                 }
                 continue;
           }
      }
      return retval.ToString();
   }
}
}
