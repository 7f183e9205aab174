/*
 * Describes a virtual characteristic member that carries table-design context: an add-line tuple
 * operation, a creator member, a semantic point and its list of table points.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset {

	/// <summary>
	/// The Implements attribute names IQvCharacteristicMemberVirtual and IQvStructureMember, so
	/// instances also count as structure members. The base list adds context, selector and
	/// custom-text interfaces that every implementer must satisfy.
	/// </summary>
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMemberVirtual", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember" })]
    public interface ITableDesignQvCharacteristicMemberVirtual : IQvCharacteristicMemberVirtual, IQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, IQvContext, IQvInfoObjectMember, IQvStructureMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupport, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextModifiable, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupportability {

		ITableDesignOperationAddLineTuple getOperation();

		// The Signature attribute types this raw list as TdPoint.
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;>;")]
        java.util.List getPointLocations();

		// Returns a member typed as a plain IQvCharacteristicMember, not the virtual table-design
		// type.
		IQvCharacteristicMember getCreatorMember();

		ITableDesignSemanticPoint getSemanticPoint();
	}

}
