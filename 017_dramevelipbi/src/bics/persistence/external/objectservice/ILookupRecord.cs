/*
 * Lookup entry with an object ID, a settable system alias and a Properties bag.
 */
using java.util;
using System;

namespace dramevel.ip.bi.bics.persistence.external.objectservice
{
    public interface ILookupRecord
    {
        void setSystemAlias(string s);
        String getObjectId();
        String getSystemAlias();
        Properties getProperties();
    }

}
