/*
 * Describes a structure member in a query view. It is at once a characteristic member, an
 * info-object member, a report-jump sender and a custom-text holder, and it adds only access to
 * the data cells tied to it.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember", "dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureMember", "dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupport" })]
	public interface IQvStructureMember : IQvCharacteristicMember, ICharacteristicMember, dramevel.ip.bi.@base.application.@base.IObject, IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.rri.ISender, IContext, IQvContext, IQvInfoObjectMember, IStructureMember, ICustomTextSupport, ICustomTextModifiable, ICustomTextSupportability
	{
		// Returns a read-only list whose elements, as the Signature attribute records, are
		// IQvDataCell instances.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvDataCell;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getDataCells();
	}
}
