/*
 * Holds fixed release identifiers: type, release, EHP and SPS. Static methods return them as a
 * slash-separated string, as an XML fragment, or just the release.
 */
namespace dramevel.ip.bi.@base.constants {
    using System.Runtime.CompilerServices;

    using IKVM.Attributes;

    using java.lang;

    public sealed class Version : Object {
        private const string IMPLEMENTATION_TYPE = "BIBEXWEB";
        private const string IMPLEMENTATION_REL = "200";
        private const string IMPLEMENTATION_EHP = "000";
        private const string IMPLEMENTATION_SPS = "000";

        [LineNumberTable(8)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Version()
            : base() {
        }

        public static string getReleaseInformation() {
            // The string is written out as literal text, "BIBEXWEB/200/000/000", so changing the
            // constants above does not change it.
            return "BIBEXWEB/200/000/000";
        }

        public static string getReleaseInformationXml() {
            return "<RELEASE_INFO><TYPE>BIBEXWEB</TYPE>" + "<REL>200</REL>" + 
                "<EHP>000</EHP>" + "<SPS>000</SPS></RELEASE_INFO>";
        }

        public static string getRelease() {
            // Of the four constants, only IMPLEMENTATION_REL is read by code; this returns "200".
            return ((string) IMPLEMENTATION_REL);
        }
    }
}
