/*
 * A named, typed resource whose content can be read as a string, as raw bytes or through a
 * BufferedReader. ThrowsAttribute records the Java checked exceptions. Both string reads may throw
 * ResourceConnectionException or UnsupportedEncodingException. The raw read and guessEncoding
 * declare only ResourceConnectionException, and getContentReader declares none.
 */
namespace dramevel.ip.bi.@base.application.service.connection.@file
{
    public interface IResource
    {
        string getResourceName();

        string getType();

        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "dramevel.ip.bi.base.application.service.connection.file.ResourceConnectionException", "java.io.UnsupportedEncodingException" })]
        string getContentAsString(string s);

        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "dramevel.ip.bi.base.application.service.connection.file.ResourceConnectionException", "java.io.UnsupportedEncodingException" })]
        string getContentAsString();

        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "dramevel.ip.bi.base.application.service.connection.file.ResourceConnectionException" })]
        byte[] getContentAsRaw();

        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "dramevel.ip.bi.base.application.service.connection.file.ResourceConnectionException" })]
        string guessEncoding();

        java.io.BufferedReader getContentReader();
    }
}
