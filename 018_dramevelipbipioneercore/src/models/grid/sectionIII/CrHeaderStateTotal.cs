/*
 * A closed set of header total kinds held as four shared instances, each of which reports its
 * constant name for display and debugging.
 */
using System;
using System.Diagnostics;
using java.lang;
using dramevel.ip.bi.pioneer.common.utils.debug;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIII
{



    [System.Serializable]
    [System.Diagnostics.DebuggerDisplay("{_Debug}")]
    public class CrHeaderStateTotal : dramevel.ip.bi.pioneer.common.utils.debug.ICoDebugSupport
    {
        /// <summary>
        /// The constructor is private, so these are the only instances and they can be compared by
        /// reference, as CrHeaderState does.
        /// </summary>
        public static readonly CrHeaderStateTotal NONE = new CrHeaderStateTotal("NONE");
        public static readonly CrHeaderStateTotal ANCHOR = new CrHeaderStateTotal("ANCHOR");
        public static readonly CrHeaderStateTotal PRIMARY = new CrHeaderStateTotal("PRIMARY");
        public static readonly CrHeaderStateTotal SECONDARY = new CrHeaderStateTotal("SECONDARY");
        private string mConstant;

        private CrHeaderStateTotal(string name)
        {
            this.mConstant = name;
        }

        public string toString()
        {
            return mConstant;
        }

        /// <summary>
        /// Read by the DebuggerDisplay attribute on the class.
        /// </summary>
        public string _Debug
        {
            get
            {
                return mConstant;
            }
        }

        public string GetDebugString()
        {
            return mConstant;
        }
    }
}
