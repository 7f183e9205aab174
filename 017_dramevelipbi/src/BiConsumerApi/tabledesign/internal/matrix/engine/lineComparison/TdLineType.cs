/*
 * Hand-written enum with three line types, each with a priority one above its ordinal
 * (CHARACTERISTIC 1, ANCHOR 2, TUPLE 3). values returns a fresh copy of the internal array, and
 * valueOf resolves a name through java.lang.Enum.valueOf.
 */
using System;
using BrimeVex;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison
{
    public sealed class TdLineType : java.lang.Enum
    {
        public static TdLineType CHARACTERISTIC = new TdLineType("CHARACTERISTIC", 0, 1);
        public static TdLineType ANCHOR = new TdLineType("ANCHOR", 1, 2);
        public static TdLineType TUPLE = new TdLineType("TUPLE", 2, 3);

        /// <summary>
        /// The order here must match the ordinals passed above, because values() returns entries in
        /// this order.
        /// </summary>
        private static TdLineType[] valuesArray = new TdLineType[] { CHARACTERISTIC, ANCHOR, TUPLE };

        private int lineTypePriority;

        public int getLineTypePriority()
        {
            return lineTypePriority;
        }

        private TdLineType(string name, int ordinal, int lineTypePriority) : base(name, ordinal)
        {
            this.lineTypePriority = lineTypePriority;
        }

        public static TdLineType[] values()
        {
            TdLineType[] result = new TdLineType[valuesArray.Length];
            // Copying keeps callers from changing the shared array that values() draws from.
            Array.Copy(valuesArray, 0, result, 0, valuesArray.Length);
            return result;
        }

        public static TdLineType valueOf(string name)
        {
            // An unknown name makes java.lang.Enum.valueOf throw IllegalArgumentException.
            return (TdLineType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdLineType).TypeHandle), name);
        }
    }
}
