/*
 * Describes a name entry as returned by INames: the range it refers to, its two read-only name
 * strings, and deletion.
 */
using System;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    public interface IName
    {
        IRange Range
        {
            get;
        }

        String Name
        {
            get;
        }

        String NameLocal
        {
            get;
        }

        /// <summary>
        /// Delete obj.
        /// </summary>
        void Delete();


    }
}
