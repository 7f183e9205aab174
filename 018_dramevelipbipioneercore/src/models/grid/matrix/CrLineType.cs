/*
 * Defines a fixed set of line types as static instances. Each has a three-letter code and a byte
 * value from 0 for UNDEFINED to 3 for SELECTION; getValue returns the byte, which differs for each
 * instance.
 */
#region

using System;

#endregion

namespace dramevel.ip.bi.pioneer.core.models.grid.matrix
{
    [Serializable]
    public class CrLineType
    {
        #region Constants

        public static readonly CrLineType UNDEFINED = new CrLineType("LUD", 0);
        public static readonly CrLineType ROW_TUPLE = new CrLineType("LRT", 1);
        public static readonly CrLineType COLUMN_TUPLE = new CrLineType("LCT", 2);
        public static readonly CrLineType SELECTION = new CrLineType("LSE", 3);

        #endregion

        private byte mValue;
        private string mConstant;

        private CrLineType(string constant, byte value)
        {
            mConstant = constant;
            mValue = value;
        }

        public byte getValue()
        {
            return mValue;
        }
    }
}
