/*
 * Reports a data cell whose value is null. It passes the value type and the measure to the base
 * class and identifies itself as ValueException.NULL.
 */
#pragma warning disable 108, 109

#region Imports

using System;
using System.Runtime.CompilerServices;
using java;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.provider.obj.measure;

#endregion

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.exception
{
	public class MokuRsDataCellNull : AbstractMokuRsDataCellValueException
	{
        [LineNumberTable(new byte[]
        {
            159, 152, 104
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public MokuRsDataCellNull(dramevel.ip.bi.@base.application.@base.ValueType valueType, IMokuMeasure measure) : base(valueType, measure)
        {
        }

        /// <summary>
        /// This is the only behaviour that differs from the base class. Code that maps the
        /// exception by kind receives NULL.
        /// </summary>
        [LineNumberTable(15), MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException()
        {
            return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL;
        }
    }
}
