/*
 * Supplies the key-figure-structure constant of TdCharacteristicSpecial. This constant resolves to
 * whichever of the query view's first two structures contains key figures. getQvCharacteristic
 * does that search, and getContext and isHierarchyAssigned both build on its result.
 * getLineAddressType and isStructure identify the constant as a structure-type characteristic
 * address.
 */
using System;
using System.Runtime.CompilerServices;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic
{
	[Modifiers(Modifiers.Super | Modifiers.Enum)]
	[SourceFile("TdCharacteristicSpecial.java")]
	[InnerClass(null, Modifiers.Enum)]
	[EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.characteristic.TdCharacteristicSpecial", (string) null, (string) null)]
	internal sealed class TdCharacteristicSpecialKeyFigureStructure :
	    global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(31)]
		internal TdCharacteristicSpecialKeyFigureStructure(string name, int ordinal)
			 : base(name, ordinal, (global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial) null)
		{
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Checks structure 0 before structure 1, so when both contain key figures, structure 0
		/// wins. When neither does, the result is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			159, 181, 104, 107, 130, 104,
			107, 130
		})]
		public override IQvCharacteristic getQvCharacteristic(IQueryView queryView)
		{
			IQvStructure structure = queryView.getStructure(0);
			if (structure.containsKeyfigures())
			{
				return structure;
			}
			IQvStructure structure2 = queryView.getStructure(1);
			if (structure2.containsKeyfigures())
			{
				return structure2;
			}
			return null;
		}

		/// <summary>
		/// Builds a context with exactly one element, named after this constant's name() and typed
		/// CHARACTERISTIC. The element wraps the structure found for the manager's query view, and
		/// its two further values are left null.
		/// </summary>
		[LineNumberTable(new byte[] {
			2, 127, 0, 102, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TdContext getContext(
			TableDesignManager tableManager)
		{
			TdContextElement element = new TdContextElement(this.name(), this.getQvCharacteristic(
				(IQueryView) tableManager.getQueryView()), null, null, TdContextType.CHARACTERISTIC);
			ArrayList arrayList = new ArrayList();
			arrayList.add(element);
			return new TdContext(arrayList);
		}

		[LineNumberTable(34)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TdLineAddressType getLineAddressType()
		{
			return TdLineAddressType.CHARACTERISTIC_KEY_FIGURE_STRUCTURE;
		}

		/// <summary>
		/// Passes the hierarchy question to the structure that getQvCharacteristic finds. It
		/// therefore expects one of the first two structures to contain key figures.
		/// </summary>
		[LineNumberTable(60)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isHierarchyAssigned(IQueryView queryView)
		{
			return this.getQvCharacteristic(queryView).isHierarchyAssigned();
		}

		public override bool isStructure()
		{
			return true;
		}
	}
}
