/*
 * Exception carrying a message and an inner exception, plus an optional Id and a stack-trace text
 * that can replace the runtime one.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.boe
{
    public class CrBoeException : Exception
    {
        private string mStackTrace;
        private string mId;

        public CrBoeException(string lMessage, Exception e) : base(lMessage, e)
        {
        }

        /// <summary>
        /// Hides rather than overrides the base property, so the stored trace is seen only through
        /// a CrBoeException-typed reference. Until a value is set, it falls back to the runtime
        /// trace.
        /// </summary>
        public new string StackTrace
        {
            get
            {
                string l_ret = null;
                if (this.mStackTrace == null)
                {
                    l_ret = base.StackTrace;
                }
                else
                {
                    l_ret = this.mStackTrace;
                }
                return l_ret;
            }
            set {
                this.mStackTrace = value;
            }
        }

        public string Id {
            get {
                return this.mId;
            }
            set {
                this.mId = value;
            }
        }
    }
}
