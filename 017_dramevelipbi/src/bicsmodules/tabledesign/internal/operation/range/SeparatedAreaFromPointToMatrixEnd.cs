/*
 * One constant of an internal enum describing a separated area along one axis of a grid matrix.
 * The area starts at the selection start found for the given point and ends at the end of the
 * matrix on that axis. Both bounds are obtained from static helpers of the enclosing helper types,
 * so this class holds no state of its own beyond its enum name and ordinal. The static constructor
 * makes sure the base type's static setup has run before the constant is used.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range
{
	/// <summary>
	/// Marks this class as an enum constant belonging to the internal separated-area enum of
	/// TdSeparatedAreaHelper.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute("TdSeparatedAreaHelper.java")]
	[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	[global::IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bicsmodules.tabledesign.internal.operation.range.TdSeparatedAreaHelper" +
		"$TdSeperatedAreaInternal", null, null)]
	internal sealed class SeparatedAreaFromPointToMatrixEnd : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range.TdSeparatedAreaHelper.TdSeperatedAreaInternal
	{
		/// <summary>
		/// Forwards the enum name and ordinal to the base, together with a null third argument.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(65)]
		internal SeparatedAreaFromPointToMatrixEnd(string name, int ordinal) : 
			base((string)name, (int)ordinal, (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range.TdSeparatedAreaHelper.TdSeperatedAreaInternal)null)
		{
			global::System.GC.KeepAlive(this);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(69)]
		public override int getLowerbound(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine matrix, ITdPointAddress point, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis)
		{
			// The helper takes the axis before the point, which is the reverse of this method's
			// parameter order. The result depends on both the point and the axis.
			return (int)global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range.TdSeparatedAreaHelper.TdSeperatedAreaInternal.accessSelectionStart(matrix, (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis)axis, (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress)point);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(75)]
		public override int getUpperbound(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine matrix, ITdPointAddress point, TdAxis axis)
		{
			// The point is ignored, so every point on the same axis of the same matrix gets the
			// same upper bound.
			return (int)dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range.TdSeparatedAreaHelper.getMatrixEnd(matrix, axis);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		static SeparatedAreaFromPointToMatrixEnd()
		{
			// Runs the base type's static initialisation, so its shared state is ready before
			// anything in this class is used.
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.range.TdSeparatedAreaHelper.TdSeperatedAreaInternal.__clinit();
		}
	}
}
