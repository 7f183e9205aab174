/*
 * Checks the masking and truncation string extensions with worked examples. Query values and XML
 * elements with secret-like names are masked and other text is kept; input that isn't a query or
 * XML comes back unchanged.
 */
using System.Xml.Linq;
using DrameVel.Cof.FrameworkExt.Extensions;
using Xunit;

namespace Program.Tests.FrameworkExt
{
    public class MaskingTests
    {
        [Fact]
        public void QueryValuesAreMaskedAndPasswordsOnlyShowThatOneWasGiven()
        {
            // The value "alice" keeps its first and last letter with the middle starred. The
            // password becomes twelve stars whatever its length, and an empty value stays empty.
            Assert.Equal("user=a***e&password=************&empty=", "user=alice&password=secret&empty=".MaskUrlQuery());
            Assert.Equal("no query", "no query".MaskUrlQuery());
        }

        [Fact]
        public void TicketsAndPasswordsInXmlAreMaskedAndOtherValuesKept()
        {
            // disableFormatting keeps the output on one line, and the result is parsed again so
            // each element's value can be checked.
            var masked = XDocument.Parse("<r><TICKET>abcdefghij</TICKET><Password>pw</Password><x>keep</x></r>".MaskXml(disableFormatting: true));

            Assert.Equal("abc****hij", masked.Root.Element("TICKET").Value);
            Assert.Equal("************", masked.Root.Element("Password").Value);
            Assert.Equal("keep", masked.Root.Element("x").Value);
            Assert.Equal("not xml", "not xml".MaskXml());
        }

        [Fact]
        public void ShortTextIsMaskedWhollyAndLongTextKeepsAtMostTwelveCharactersAtEachEnd()
        {
            Assert.Equal("***", "abc".Mask());
            Assert.Equal(new string('*', 12), new string('x', 20).MaskFull());
            string longText = new string('a', 40) + new string('b', 20) + new string('c', 40);
            // For this 100-character text, 12 characters are kept at each end with 12 stars
            // between them, giving 36 characters however long the middle is.
            Assert.Equal(new string('a', 12) + new string('*', 12) + new string('c', 12), longText.Mask());
        }

        [Fact]
        public void TruncateKeepsHeadAndTailAroundTheEllipsis()
        {
            // Head 3 and tail 2 surround a spaced ellipsis, while with no tail the ellipsis is
            // appended unspaced. When head plus tail (12) reach the length (10) the text is kept
            // whole, and a zero head throws.
            Assert.Equal("abc … ij", "abcdefghij".Truncate(3, 2));
            Assert.Equal("abc…", "abcdefghij".Truncate(3));
            Assert.Equal("abcdefghij", "abcdefghij".Truncate(6, 6));
            Assert.Throws<System.ArgumentException>(() => "abc".Truncate(0));
        }
    }
}
