/*
 * Static helpers that escape strings for XML, JavaScript string literals and HTML, plus a partial
 * reverse of the XML escaping. Every method returns null for null input. The three encoders walk
 * the input one UTF-16 code unit at a time and append either the character or its escape to a
 * BiStringBuilder. That builder comes from UtilsExclusiveStringBuilderFactory and is handed back
 * by resolveAndRelease when the result is produced. unescapeXml works instead by successive
 * whole-string replacements through StringUtils.
 */
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.util {
   public class XSSBaseEncoder : java.lang.Object {
      /// <summary>
      /// Replaces the quote, ampersand, less-than and greater-than signs with named entities, so
      /// "a&lt;b" becomes "a&amp;lt;b". Empty input yields an empty result.
      /// </summary>
      public static string escapeXmlFull(string unescaped) {
         if (unescaped == null) {
            return null;
         } else {
            char[] chars = unescaped.ToCharArray();
            // The builder is asked for twice the input length up front, since entities make the
            // output longer than the input.
            BiStringBuilder builder = UtilsExclusiveStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle), chars.Length * 2);

            for (int index = 0; index < chars.Length; ++index) {
               int character = chars[index];
               switch (character) {
                  case 34:
                     builder.append("&quot;");
                     break;
                  case 38:
                     builder.append("&amp;");
                     break;
                  case 60:
                     builder.append("&lt;");
                     break;
                  case 62:
                     builder.append("&gt;");
                     break;
                  default:
                     // A zero character matches no case and is dropped, so "a\0b" becomes "ab".
                     if (character != 0) {
                        // Control codes 1 to 31 become decimal character references, for example
                        // tab (9) becomes "&#9;".
                        if (character > 0 && character <= 31) {
                           builder.append("&#");
                           builder.append(character);
                           builder.append(";");
                           break;
                        }

                        // Every other character from 32 upward, including non-ASCII ones, is
                        // copied unchanged.
                        builder.append((char)character);
                     }
                     break;
               }
            }

            return builder.resolveAndRelease();
         }
      }

      /// <summary>
      /// Returns empty input as it is, without taking a builder; any other input is escaped exactly
      /// as escapeXmlFull does.
      /// </summary>
      public static string escapeXml(string unescaped) {
         if (unescaped == null) {
            return null;
         } else if (unescaped.Equals("")) {
            return unescaped;
         } else {
            unescaped = escapeXmlFull(unescaped);
            return unescaped;
         }
      }

      /// <summary>
      /// For text without characters 0 to 31, unescapeXml(escapeXml(s)) gives back s, because
      /// escapeXml emits only these four entities for such text.
      /// </summary>
      public static string unescapeXml(string escaped) {
         if (escaped == null) {
            return null;
         } else if (escaped.Equals("")) {
            return escaped;
         } else {
            // "&amp;" is replaced last, so "&amp;lt;" becomes "&lt;" rather than "<". Only these
            // four entities are reversed; numeric references such as "&#9;" stay as they are.
            escaped = StringUtils.replaceInString(escaped, "&quot;", "\"");
            escaped = StringUtils.replaceInString(escaped, "&lt;", "<");
            escaped = StringUtils.replaceInString(escaped, "&gt;", ">");
            escaped = StringUtils.replaceInString(escaped, "&amp;", "&");
            return escaped;
         }
      }

      public static string encodeJavaScript(string text) {
         if (text == null) {
            return null;
         } else {
            BiStringBuilder builder = UtilsExclusiveStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(StringUtils).TypeHandle));

            for (int index = 0; index < text.Length; ++index) {
               int character = text[index];
               string hex;
               if (character > 4095) {
                  builder.append('\\');
                  builder.append('u');
                  hex = java.lang.Integer.toHexString(character).ToUpperInvariant();

                  for (int hexIndex = 0; hexIndex < hex.Length; ++hexIndex) {
                     builder.append(hex[hexIndex]);
                  }
               } else if (character > 255) {
                  builder.append('\\');
                  builder.append('u');
                  builder.append('0');
                  hex = java.lang.Integer.toHexString(character).ToUpperInvariant();

                  for (int hexIndex = 0; hexIndex < hex.Length; ++hexIndex) {
                     builder.append(hex[hexIndex]);
                  }
               } else if (character > 127) {
                  builder.append('\\');
                  builder.append('u');
                  builder.append('0');
                  builder.append('0');
                  hex = java.lang.Integer.toHexString(character).ToUpperInvariant();

                  for (int hexIndex = 0; hexIndex < hex.Length; ++hexIndex) {
                     builder.append(hex[hexIndex]);
                  }
               } else {
                  if (character >= 32) {
                     // Printable ASCII from 32 to 127 is copied unchanged apart from these three
                     // cases. Each case uses continue, which moves the for loop on to the next
                     // character instead of falling through to the control-code switch below.
                     switch (character) {
                        case 34:
                           builder.append('\\');
                           builder.append('"');
                           continue;
                        case 39:
                           builder.append('\\');
                           builder.append('\'');
                           continue;
                        case 92:
                           builder.append('\\');
                           builder.append('\\');
                           continue;
                        default:
                           builder.append((char)character);
                           continue;
                     }
                  }

                  // Only characters below 32 reach this switch. Backspace, tab, newline, form feed
                  // and carriage return get their short escapes.
                  switch (character) {
                     case 8:
                        builder.append('\\');
                        builder.append('b');
                        break;
                     case 9:
                        builder.append('\\');
                        builder.append('t');
                        break;
                     case 10:
                        builder.append('\\');
                        builder.append('n');
                        break;
                     case 12:
                        builder.append('\\');
                        builder.append('f');
                        break;
                     case 13:
                        builder.append('\\');
                        builder.append('r');
                        break;
                     default:
                        if (character > 15) {
                           builder.append('\\');
                           builder.append('u');
                           builder.append('0');
                           builder.append('0');
                           hex = java.lang.Integer.toHexString(character).ToUpperInvariant();

                           for (int hexIndex = 0; hexIndex < hex.Length; ++hexIndex) {
                              builder.append(hex[hexIndex]);
                           }
                        } else {
                           builder.append('\\');
                           builder.append('u');
                           builder.append('0');
                           builder.append('0');
                           builder.append('0');
                           hex = java.lang.Integer.toHexString(character).ToUpperInvariant();

                           for (int hexIndex = 0; hexIndex < hex.Length; ++hexIndex) {
                              builder.append(hex[hexIndex]);
                           }
                        }
                        break;
                  }
               }
            }

            return builder.resolveAndRelease();
         }
      }

      /// <summary>
      /// Escapes the same four characters as escapeXmlFull and also turns each newline into
      /// "&lt;br/&gt;" while dropping carriage returns, so "a\r\nb" becomes "a&lt;br/&gt;b". Other
      /// characters, including control codes, are copied unchanged.
      /// </summary>
      public static string encodeHtml(string unescaped) {
         if (unescaped == null) {
            return null;
         } else if (unescaped.Equals("")) {
            return unescaped;
         } else {
            BiStringBuilder builder = UtilsExclusiveStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(XSSBaseEncoder).TypeHandle));

            for (int index = 0; index < unescaped.Length; ++index) {
               int character = unescaped[index];
               switch (character) {
                  case 10:
                     builder.append("<br/>");
                     break;
                  case 13:
                     break;
                  case 34:
                     builder.append("&quot;");
                     break;
                  case 38:
                     builder.append("&amp;");
                     break;
                  case 60:
                     builder.append("&lt;");
                     break;
                  case 62:
                     builder.append("&gt;");
                     break;
                  default:
                     builder.append((char)character);
                     break;
               }
            }

            return builder.resolveAndRelease();
         }
      }
   }
}
