/*
 * One constant of the separated-area kinds, covering the range from a separator's end to the
 * matrix end along the given axis.
 */
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range
{

    internal sealed class TdSeperatedAreaAfterSeparator : TdSeparatedAreaHelper.TdSeperatedAreaInternal
    {
        /// <summary>
        /// Both bounds ignore the point; they depend only on the engine and the axis, through the
        /// helper.
        /// </summary>
        public override int getLowerbound(TdMxGridMatrixEngine engine, ITdPointAddress point, TdAxis axis)
        {
            return TdSeparatedAreaHelper.getSeparatorEnd(engine, axis);
        }

        public override int getUpperbound(TdMxGridMatrixEngine engine, ITdPointAddress point, TdAxis axis)
        {
            return TdSeparatedAreaHelper.getMatrixEnd(engine, axis);
        }

        /// <summary>
        /// Name and ordinal go to the base constructor, with null as its third argument.
        /// </summary>
        internal TdSeperatedAreaAfterSeparator(string name, int ordinal)
            : base(name, ordinal, (TdSeparatedAreaHelper.TdSeperatedAreaInternal)null)
        {
            System.GC.KeepAlive(this);
        }
    }
}
