/*
 * Checks MD5Utils.md5 against the known digest of "abc" in upper-case hex, and checks that the
 * object overload gives the same digest.
 */
using dramevel.ip.bi.util;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    public class MD5UtilsTests
    {
        [Fact]
        public void TheDigestOfAStringIsItsMd5InUpperCaseHex()
        {
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", MD5Utils.md5("abc"));
            Assert.Equal(MD5Utils.md5("abc"), MD5Utils.md5((object)"abc"));
        }
    }
}
