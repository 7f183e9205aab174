/*
 * Binds a dimension index to an axis and defers node-property lookup to that axis. Nothing is
 * cached, so each getNodeProperties call asks the axis again for the stored index.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
{
	using System;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	public class InaRsNodePropertiesFactory
		: global::java.lang.Object
	{
		[LineNumberTable(new byte[] { 159, 150, 104, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InaRsNodePropertiesFactory(int dimensionIndex, global::dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.InaRsAxis axis)
		{
			this.@dimensionIndex = dimensionIndex;
			this.@axis = axis;
		}

		[LineNumberTable(14)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.InaRsNodeProperties getNodeProperties()
		{
			// The result is whatever InaRsAxis.getNodeProperties returns for this index at the
			// time of the call.
			return axis.getNodeProperties(dimensionIndex);
		}

		/// <summary>
		/// Both fields are fixed at construction.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int dimensionIndex;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.InaRsAxis axis;
	}
}
