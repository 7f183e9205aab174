/*
 * Like IResource, this gives content as a string or as bytes, a guessed encoding, a type and
 * names. It declares only UnsupportedEncodingException, and only on the two string reads.
 */
namespace dramevel.ip.bi.@base.application.service.connection.@file
{
    public interface IUniversalResource
    {
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.UnsupportedEncodingException" })]
        string getContentAsString(string s);

        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.UnsupportedEncodingException" })]
        string getContentAsString();

        byte[] getContentAsRaw();

        string guessEncoding();

        string getType();

        string getName();

        string getFileName();
    }
}
