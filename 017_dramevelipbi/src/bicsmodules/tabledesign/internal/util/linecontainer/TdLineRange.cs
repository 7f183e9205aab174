/*
 * Describes an inclusive range of table lines on one TdAxis. The constructor rejects negative
 * bounds and ranges whose last line comes before the first. The getters and size() then read the
 * two stored bounds through the firstLine and lastLine properties. The axis is fixed at
 * construction. The bounds can be changed later through internal setters, which do not repeat the
 * constructor's checks.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;

using global::java.lang;
using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer
{
    public class TdLineRange : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.AbstractTdLineRange
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis;
        /// <summary>
        /// Backing fields for firstLine and lastLine. The constructor guarantees 0 &lt;=
        /// firstLineValue &lt;= lastLineValue, but code that writes these fields or uses the
        /// internal setters must keep that rule itself.
        /// </summary>
        internal int firstLineValue;
        internal int lastLineValue;
        /// <summary>
        /// Accepts a range only if both bounds are non-negative and lastLine &gt;= firstLine. For
        /// example, (3, 3) is a valid one-line range, while (5, 4) and (-1, 2) throw
        /// IllegalArgumentException. The axis is assigned before the check, but an invalid range
        /// throws, so no object is returned.
        /// </summary>
        [LineNumberTable(new byte[]
		{
			159, 159, 104, 103, 117, 139, 103, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
        public TdLineRange(int firstLine, int lastLine, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis)
        {
            TdLineRange tdLineRange = this;
            this.axis = axis;
            if (firstLine < 0 || lastLine < 0 || lastLine < firstLine)
            {
                throw Throwable.__unmap(new global::java.lang.IllegalArgumentException());
            }
            this.firstLineValue = firstLine;
            this.lastLineValue = lastLine;
        }
        protected internal int firstLine
        {
            [HideFromJava]
            get
            {
                return this.firstLineValue;
            }
            // Writes the field directly, without the constructor's bound checks.
            internal set
            {
                this.firstLineValue = value;
            }
        }
        protected internal int lastLine
        {
            [HideFromJava]
            get
            {
                return this.lastLineValue;
            }
            // Writes the field directly, without the constructor's bound checks.
            internal set
            {
                this.lastLineValue = value;
            }
        }
        /// <summary>
        /// Reads through the firstLine property, so a value set through the internal setter is what
        /// gets returned.
        /// </summary>
        public override int getFirstLine()
        {
            TdLineRange tdLineRange = this;
            return tdLineRange.firstLine;
        }
        public override int getLastLine()
        {
            TdLineRange tdLineRange = this;
            return tdLineRange.lastLine;
        }
        public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis()
        {
            return this.axis;
        }
        public override int size()
        {
            TdLineRange tdLineRange = this;
            return tdLineRange.lastLine - tdLineRange.firstLine + 1;
        }
    }
}
