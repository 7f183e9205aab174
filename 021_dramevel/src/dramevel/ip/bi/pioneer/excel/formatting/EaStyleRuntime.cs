/*
 * Pairs a byte value with a style name; the name is fixed at construction, the byte can be
 * changed, and both are shown together in the debugger.
 */
using dramevel.ip.bi.pioneer.common.utils.debug;
using System;
using System.Diagnostics;

namespace dramevel.ip.bi.pioneer.excel.formatting
{
    [DebuggerDisplay("{_Debug}")]
    public class EaStyleRuntime : ICoDebugSupport
    { 
        private byte mByte;
        private string mStyleName;

        public EaStyleRuntime(byte iByte, string iStyleName)
        {
            mByte = iByte;
            mStyleName = iStyleName;
        }

        public byte Byte {
            get { return mByte; }
            set { mByte = value; }
        }

        public String StyleName
        {
            get { return mStyleName; }
        }

        public virtual string _Debug
        {
            get
            {
                // For byte 3 and name "Total" this gives "3 Total".
                return mByte + " " + mStyleName;
            }
        }
        public virtual string GetDebugString()
        {
            return this._Debug;
        }
    }
}
