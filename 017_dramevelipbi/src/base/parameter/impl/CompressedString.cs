/*
 * Holds a string only in compressed form. The constructor runs it through
 * StringUtils.compressObject and keeps the resulting byte array, and getString runs those bytes
 * through decompressObject and casts the result back to string.
 */
using System;

namespace dramevel.ip.bi.@base.parameter.impl
{
    public class CompressedString : global::java.lang.Object, global::dramevel.ip.bi.@base.parameter.ICompressedString
    {
        public CompressedString(string valueString)
        {
            // A null argument is stored as the empty string, so compressObject never receives
            // null.
            if (valueString == null)
            {
                valueString = "";
            }

            compressedString =
                ((byte[])
                    global::dramevel.ip.bi.util.StringUtils.compressObject
                        (valueString));
        }

        public virtual string getString()
        {
            return
                ((string)
                    global::dramevel.ip.bi.util.StringUtils.decompressObject
                        (compressedString));
        }

        internal byte[] compressedString;
    }
}
