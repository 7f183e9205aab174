/*
 * Gives grid lines a fixed set of line types as shared instances, one for each LineTypeEnum value.
 * The constructor is protected, so outside code takes the static instances (or subclasses them)
 * and does not create new ones.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.models.grid
{
    using System.Security.Permissions;

    [Serializable]
    public class CrGridLineType
    {
        public enum LineTypeEnum
        {
            DESIGNED,
            TUPLE,
            HEADER
        }


        public static readonly CrGridLineType DESIGNED = new CrGridLineType(LineTypeEnum.DESIGNED);
        public static readonly CrGridLineType TUPLE = new CrGridLineType(LineTypeEnum.TUPLE);
        public static readonly CrGridLineType HEADER = new CrGridLineType(LineTypeEnum.HEADER);

        private LineTypeEnum mLineType;
        public LineTypeEnum LineType
        {
            get { return this.mLineType; }
        }

        /// <summary>
        /// Only the three static fields and subclasses call this, so each enum value has a single
        /// shared instance that can be compared by reference.
        /// </summary>
        protected CrGridLineType(LineTypeEnum iLineType)
        {
            this.mLineType = iLineType;
        }
    }
}
