/*
 * Debug helpers for objects implementing ICoDebugSupport: WriteList walks a sequence and appends,
 * for each such item, its position in the whole sequence, then either the short _Debug value or
 * GetDebugString, then a line break.
 */
using System;
using System.Collections;
using System.Text;

namespace dramevel.ip.bi.pioneer.common.utils.debug
{
    #region Debugging Support
    public class CoDebug
    {
        public static bool Dummy;

        public static String Write(ICoDebugSupport iObject)
        {
            return "";
        }
        public static String WriteList(IEnumerable iEnumberable) { return WriteList(iEnumberable, false); }
        public static String WriteList(IEnumerable iEnumberable, bool iUseShort)
        {
            ICoDebugSupport obj;
            StringBuilder writeList = new StringBuilder();
            int count = 0;

            foreach (var item in iEnumberable)
            {
                if (item is ICoDebugSupport)
                {
                    obj = (ICoDebugSupport)item;
                    writeList.Append("[" + count + "] ");
                    if (iUseShort == true)
                        writeList.Append(obj._Debug);
                    else
                        writeList.Append(obj.GetDebugString());
                    writeList.Append("\r\n");
                }

                // The counter advances for every item, so the numbers reflect position in the
                // sequence, counting items that were skipped.
                count++;
            }

            return "";
        }
    }
    #endregion
}
