/*
 * Fixed set of sorting targets for pivot cells, exposed as DATA, KEYS and TEXT. The constructor is
 * private, so these three instances, created once in the static constructor, are the only ones
 * that exist. Callers can therefore compare targets by reference. ToString returns the constant
 * string each instance was built with.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Diagnostics;

	
	public class PivotCellSortingTarget : global::java.lang.Object
	{
		
		/// <summary>
		/// Backing fields for the public properties below; they are assigned only by the static
		/// constructor.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.PivotCellSortingTarget data;
		
		internal static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.PivotCellSortingTarget keys;
		
		internal static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.PivotCellSortingTarget text;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string sortingTargetConstant;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 176, 104, 103 })]
		private PivotCellSortingTarget(string sortingTargetConstant) 
		{
			// The constant cannot be changed after construction, and it is what ToString returns.
			this.sortingTargetConstant = sortingTargetConstant;
		}
		
		public static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.PivotCellSortingTarget DATA { [global::IKVM.Attributes.HideFromJava] get { return PivotCellSortingTarget.data; } }
		
		public static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.PivotCellSortingTarget KEYS { [global::IKVM.Attributes.HideFromJava] get { return PivotCellSortingTarget.keys; } }
		
		public static global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.PivotCellSortingTarget TEXT { [global::IKVM.Attributes.HideFromJava] get { return PivotCellSortingTarget.text; } }
		
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 159, 239, 69, 239, 69 })]
		static PivotCellSortingTarget()
		{
			// Example: DATA.ToString() returns "Data", and KEYS and TEXT return "Keys" and "Text".
			data = new dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.PivotCellSortingTarget("Data");
			keys = new dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.PivotCellSortingTarget("Keys");
			text = new dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.PivotCellSortingTarget("Text");
		}
		
		[global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString() 
		{
			return this.sortingTargetConstant;
		}
	}
}
