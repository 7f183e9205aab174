using System;
using System.Collections.Generic;

using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.common.utils.services
{
    /// <summary>
    /// Implementation of ICoUniqueNameService that appends a counter to names that are already reserved.
    /// </summary>
    public class CoUniqueNameByIncrementService : ICoUniqueNameService
    {
        /// <summary>
        /// Maps each issued name to the identifier it was given to; entries are never removed, so
        /// names stay reserved for the lifetime of the service.
        /// </summary>
        private Dictionary<String, String> mReservedNames = new Dictionary<string, string>();
        public String GetUniqueName(String iDesiredName, String iIdentifier)
        {
            Dictionary<String, String> reserved = new Dictionary<string, string>();

            // An empty name or identifier reserves nothing and yields an empty string.
            if (string.IsNullOrEmpty(iDesiredName))
                return string.Empty;

            if (string.IsNullOrEmpty(iIdentifier))
                return string.Empty;
            
            foreach (KeyValuePair<String, String> actPair in mReservedNames)
            {
                // This is a substring match, so with "Sales" reserved, a request for "Sale" also
                // counts "Sales" as taken.
                if(actPair.Key.Contains(iDesiredName))
                {
                    reserved.Add(actPair.Key,  actPair.Value);
                }
            }
            
            if (reserved.Count == 0)
            {
                mReservedNames.Add(iDesiredName, iIdentifier);
                return iDesiredName;
            }

            foreach (KeyValuePair<String, String> actPair in reserved)
            {
                // The same identifier asking again gets back the name it already holds instead of
                // a new one.
                if (actPair.Value == iIdentifier)
                {
                    return actPair.Key;
                }
            }

            // The suffix starts at the number of matching names and rises until the name is free,
            // e.g. "Sales" and "Sales_1" reserved gives "Sales_2".
            int lCounter = reserved.Count;
            String lNewName = iDesiredName + "_" + lCounter;
            while (mReservedNames.ContainsKey(lNewName))
            {
                lCounter++;
                lNewName = iDesiredName + "_" + lCounter;
            }
            mReservedNames.Add(lNewName, iIdentifier);
            return lNewName;
        }
    }

    /// <summary>
    /// Message related definitions.
    /// </summary>
    public class Message
    {
        /// <summary>
        /// Possible buttons for message boxes.
        /// </summary>
        public enum Result { YES, NO, CANCEL, OK }
    }
}
