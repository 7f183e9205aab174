/*
 * Gives named resources shared text and type handling, while subclasses supply the raw bytes, file
 * name and reader. Text access guesses an encoding from the first bytes, decodes once and keeps
 * the string. The type comes from the file name's extension and is also kept after the first
 * lookup.
 */
#pragma warning disable 1591
using java;
using dramevel.ip.bi.bics;

using System;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.connection {

internal abstract class ResourceBase : java.lang.Object, dramevel.ip.bi.@base.application.service.connection.file.IResource {

    private string m_name;
    /// <exception cref="dramevel.ip.bi.base.application.service.connection.file.ResourceConnectionException"> </exception>
    public virtual string guessEncoding() {
        byte[] src = getContentAsRaw();

        // check for unicode bom
        if(src.Length >= 3 && ( 0xFF & src[0]) == 0xEF && ( 0xFF & src[1]) == 0xBB && ( 0xFF & src[2]) == 0xBF)
        {
            return "UTF-8";
        }

        // default
        return "ISO-8859-1";
    }

    private string stringContent = null;
    public virtual string getContentAsString(string charset) {
        // The first decoded result is kept and returned by later calls, whatever charset they
        // pass.
        if (stringContent == null)
        {
            byte[] src = getContentAsRaw();
            stringContent = java.lang.String.newhelper(src, charset);
        }
        return stringContent;
    }
    public ResourceBase(string name) {
        this.m_name = name;
    }

    public abstract byte[] getContentAsRaw();

    public string getResourceName() {
        return m_name;
    }
    /// <exception cref="dramevel.ip.bi.base.application.service.connection.file.ResourceConnectionException"> </exception>
    public virtual string getContentAsString() {
        return getContentAsString(guessEncoding());
    }

    protected internal abstract string getFileName();
    private string type;
    public virtual string getType(){
        //try to extract type from file name
        if (type == null)
        {
            string file = getFileName();
            if(file == null){
                //reference to another runtime container
                return null;
            }

            // Uses the last dot, so "a.tar.gz" gives "gz"; a null result is not stored, so the
            // lookup repeats on the next call.
            int i = file.LastIndexOf('.');
            if(i == -1){
                //no type
                return null;
            }
            type = file.Substring(i + 1);
        }
        return type;
    }
    public abstract java.io.BufferedReader getContentReader();
}

}
