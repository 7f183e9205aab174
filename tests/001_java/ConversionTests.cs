/*
 * Checks how the Java class library, called from C#, turns text into numbers and numbers into
 * text: integer parsing and printing in several radixes, boxed-number equality, rounding of
 * doubles and BigDecimals, DecimalFormat and StringTokenizer, buffer edits, regex matching and
 * charset encoding. Each test builds its own objects and no state is shared, so the tests can run
 * in any order. Java String methods are reached through static instancehelper_ calls that take the
 * string as their first argument.
 */
using java.lang;
using java.text;
using Xunit;

namespace Program.Tests.Java
{
    /// <summary>
    /// The rules by which numbers become text and text becomes numbers.
    /// </summary>
    public class ConversionTests
    {
        [Fact]
        public void ParseIntReadsASignAndTheDigitsOfTheRadix()
        {
            Assert.Equal(-42, Integer.parseInt("-42"));
            // Radix 16 reads f as 15, so "ff" is 15 × 16 + 15 = 255.
            Assert.Equal(255, Integer.parseInt("ff", 16));
            // The minimum is accepted even though its magnitude, 2147483648, is no positive int.
            Assert.Equal(int.MinValue, Integer.parseInt("-2147483648"));
        }

        /// <summary>
        /// Each case is refused: empty text, a non-digit, one past int.MaxValue, and a leading
        /// space, which parseInt does not trim.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("12a")]
        [InlineData("2147483648")]
        [InlineData(" 1")]
        public void ParseIntRefusesTextThatIsNoIntWithNumberFormatException(string text)
        {
            Assert.Throws<NumberFormatException>(() => Integer.parseInt(text));
        }

        [Fact]
        public void DecodeReadsHexadecimalAndOctal()
        {
            // A "0x" prefix means hexadecimal, 1 × 16 + 15 = 31. A leading 0 after the sign means
            // octal, so 010 is 8 and the result is -8.
            Assert.Equal(31, Integer.decode("0x1F").intValue());
            Assert.Equal(-8, Integer.decode("-010").intValue());
        }

        [Fact]
        public void BoxedIntegersAreEqualByValue()
        {
            // Equals compares the held value, so two boxes of 1000 are equal and hash like a box
            // made with the constructor. An Integer never equals a Long of the same value, because
            // Java's equals also compares the class.
            Assert.True(Integer.valueOf(1000).Equals(Integer.valueOf(1000)));
            Assert.Equal(Integer.valueOf(1000).GetHashCode(), new Integer(1000).GetHashCode());
            Assert.False(Integer.valueOf(1).Equals(Long.valueOf(1)));
            Assert.True(Integer.valueOf(1).compareTo(Integer.valueOf(2)) < 0);
        }

        [Fact]
        public void LongPrintsInAnyRadix()
        {
            // A negative value prints as a minus sign and then the digits of its magnitude, -255 →
            // "-ff". The call without a radix uses base 10.
            Assert.Equal("-ff", Long.ToString(-255L, 16));
            Assert.Equal("9223372036854775807", Long.ToString(long.MaxValue));
            Assert.Equal(long.MinValue, Long.parseLong("-9223372036854775808"));
        }

        [Fact]
        public void RoundGoesHalfUp()
        {
            // Math.round is floor(x + 0.5): 2.5 → floor(3.0) = 3 and -2.5 → floor(-2.0) = -2, so
            // ties go toward positive infinity. NaN gives 0.
            Assert.Equal(3L, Math.round(2.5d));
            Assert.Equal(-2L, Math.round(-2.5d));
            Assert.Equal(0L, Math.round(double.NaN));
        }

        [Fact]
        public void StringHelpersFollowJavaIndexRules()
        {
            // The end index is exclusive, so indexes 1 and 2 of "abcd" give "bc". A begin index
            // past the end index throws, and ThrowsAny also accepts a subclass of
            // IndexOutOfBoundsException.
            Assert.Equal("bc", String.instancehelper_substring("abcd", 1, 3));
            Assert.True(String.instancehelper_equalsIgnoreCase("ABC", "abc"));
            Assert.Equal(2, String.instancehelper_indexOf("abcabc", "c"));
            Assert.ThrowsAny<IndexOutOfBoundsException>(() => String.instancehelper_substring("abc", 2, 1));
        }

        [Fact]
        public void DecimalFormatGroupsAndRoundsHalfEven()
        {
            // US symbols fix the comma as the grouping mark and the point as the decimal mark,
            // whatever the machine's locale. The pattern groups by three and always shows two
            // decimals.
            DecimalFormatSymbols symbols = new DecimalFormatSymbols(java.util.Locale.US);
            DecimalFormat format = new DecimalFormat("#,##0.00", symbols);
            // 1234567.125 is exact in binary and lies exactly halfway, so half-even keeps the even
            // digit 2. The long -5 is padded to two decimals.
            Assert.Equal("1,234,567.12", format.format(1234567.125));
            Assert.Equal("0.14", format.format(0.135));
            Assert.Equal("-5.00", format.format(-5L));
        }

        [Fact]
        public void DecimalFormatParsesWhatItFormats()
        {
            // German symbols swap the marks: the point groups and the comma marks decimals, so
            // "1.234,5" reads as 1234.5.
            DecimalFormat format = new DecimalFormat("#,##0.###", new DecimalFormatSymbols(new java.util.Locale("de", "DE")));
            Assert.Equal(1234.5, format.parse("1.234,5").doubleValue());
            // A whole number that fits a long comes back as a Long, not a Double. Text with no
            // number at its start throws ParseException.
            Assert.IsType<Long>(format.parse("-12"));
            Assert.Throws<ParseException>(() => format.parse("x"));
        }

        [Fact]
        public void OutputStreamWriterEncodesTextWithItsCharset()
        {
            var bytes = new java.io.ByteArrayOutputStream();
            var writer = new java.io.OutputStreamWriter(bytes, "UTF-8");
            // write(int) writes one char. U+FEFF becomes EF BB BF in UTF-8, and offset 1, length 1
            // writes only "é", which is C3 A9.
            writer.write(0xFEFF);
            writer.write("xé;", 1, 1);

            Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF, 0xC3, 0xA9 }, bytes.toByteArray());
        }

        [Fact]
        public void ByteReadsNegativeTextAndOrdersBySign()
        {
            // Byte parsing gives a signed byte, hence the cast to sbyte. The range is -128 to 127,
            // so "-128" is accepted and "200" throws. CompareTo orders by signed value.
            Assert.Equal(-5, (sbyte)Byte.parseByte("-5"));
            Assert.Equal(-1, Byte.decode("-1").intValue());
            Assert.Equal(-128, new Byte("-128").intValue());
            Assert.Throws<NumberFormatException>(() => new Byte("200"));
            Assert.True(new Byte("-1").CompareTo(new Byte("1")) < 0);
        }

        [Fact]
        public void StringBuffersAndBuildersFollowJavaEditRules()
        {
            // An end index past the length is clamped, so delete(2, 100) leaves "ab".
            StringBuffer buffer = new StringBuffer("abcdef");
            buffer.delete(2, 100);
            // A code point above U+FFFF becomes a surrogate pair: 0x1F600 − 0x10000 = 0xF600, high
            // 0xD800 + 0x3D = D83D, low 0xDC00 + 0x200 = DE00.
            buffer.appendCodePoint(0x1F600);
            // The cast picks the CharSequence overload, and a null argument appends the four
            // letters "null".
            buffer.append((CharSequence.__Interface)null);
            Assert.Equal("ab\uD83D\uDE00null", buffer.ToString());
            StringBuilder builder = new StringBuilder("ab");
            builder.appendCodePoint(0x1F600);
            builder.append((CharSequence.__Interface)null);
            Assert.Equal("ab\uD83D\uDE00null", builder.ToString());
        }

        [Fact]
        public void LastIndexOfFindsAMatchThatStartsAtFromIndex()
        {
            // fromIndex is the highest start position searched. The second "abc" starts exactly at
            // 3, so it is found instead of the one at 0.
            Assert.Equal(3, String.instancehelper_lastIndexOf("abcabc", "abc", 3));
            Assert.Equal(3, new StringBuffer("abcabc").lastIndexOf("abc", 3));
            Assert.Equal(3, new StringBuilder("abcabc").lastIndexOf("abc", 3));
        }

        [Fact]
        public void SetScaleRoundsInTheRequestedMode()
        {
            // A BigDecimal built from text holds the exact decimal value, so 2.345 is a true tie
            // at two places. HALF_UP takes the tie up to 2.35, and HALF_DOWN takes it down to
            // 2.34.
            Assert.Equal("2.35", new java.math.BigDecimal("2.345").setScale(2, java.math.BigDecimal.ROUND_HALF_UP).ToString());
            Assert.Equal("2.34", new java.math.BigDecimal("2.345").setScale(2, java.math.BigDecimal.ROUND_HALF_DOWN).ToString());
            // ROUND_DOWN drops digits toward zero, -2.349 → -2.34. ROUND_CEILING moves toward
            // positive infinity, so the leftover 0.001 lifts 2.341 to 2.35.
            Assert.Equal("-2.34", new java.math.BigDecimal("-2.349").setScale(2, java.math.BigDecimal.ROUND_DOWN).ToString());
            Assert.Equal("2.35", new java.math.BigDecimal("2.341").setScale(2, java.math.BigDecimal.ROUND_CEILING).ToString());
        }

        [Fact]
        public void Utf16WritesBigEndian()
        {
            Assert.Equal(new byte[] { 0x00, 0x41 }, String.instancehelper_getBytes("A", "UTF-16"));
        }

        [Fact]
        public void StringTokenizerSkipsRunsOfDelimiters()
        {
            // The default delimiters are whitespace. Runs of them, and leading or trailing ones,
            // give no empty tokens, so " a  b " holds 2 tokens.
            java.util.StringTokenizer tokens = new java.util.StringTokenizer(" a  b ");
            Assert.Equal(2, tokens.countTokens());
            Assert.Equal("a", tokens.nextToken());
            Assert.Equal("b", tokens.nextToken());
        }

        [Fact]
        public void RegexMatchesTheWholeInputAndReplacesLiterally()
        {
            // matches must cover the whole input. "a" alone would leave "b" over, so the
            // alternation moves on to "ab". "b" occurs inside "abc" but does not cover it, so
            // matches is false.
            Assert.True(java.util.regex.Pattern.matches("a|ab", "ab"));
            Assert.False(java.util.regex.Pattern.compile("b").matcher("abc").matches());
            // The C# text "\\*" is the regex \*, a literal star. quoteReplacement doubles the
            // backslash so the output holds a plain \*, and it escapes "$", which would otherwise
            // start a group reference.
            Assert.Equal("a\\*b", String.instancehelper_replaceAll("a*b", "\\*", java.util.regex.Matcher.quoteReplacement("\\*")));
            Assert.Equal("1$", String.instancehelper_replaceAll("1x", "x", java.util.regex.Matcher.quoteReplacement("$")));
        }
    }
}
