/*
 * Describes one drill step on a hierarchy. It holds a drill state, a drill level, the axis and
 * characteristic it applies to, the owning query view, and a path of elements. Drill operations
 * compare with each other through Comparable, which is typed to IQvDrillOperation.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy
{
	[Signature("Ljava/lang/Object;Ljava/lang/Comparable<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/hierarchy/IQvDrillOperation;>;")]
	[Implements(new string[] { "java.lang.Comparable" })]
	public interface IQvDrillOperation : global::java.lang.Comparable
	{
		global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getDrillState();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis getAxisForDrillOperation();

		// getDrillPathCount together with getDrillPathElement gives indexed access to the path,
		// and addDrillPathMember and clearDrillPath change it.
		int getDrillPathCount();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillPathElement getDrillPathElement(int i);

		void setDrillState(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState hds);

		void setDrillLevel(int i);

		void addDrillPathMember(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember iqcm);

		// Marked obsolete. It returns bare characteristic members, while getDrillPathElement
		// returns path elements that also carry names, types and hierarchy names.
		[Obsolete]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
		global::dramevel.ip.bi.@base.application.@base.IModifiableList getDrillPathMembers();

		void clearDrillPath();

		int getDrillLevel();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getCharacteristicForDrillOperation();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getQueryView();
	}
}
