/*
 * Extends the DOM state reader with overloads that read from an IDomReader into a target
 * IComponentList, taking one or two bool flags, and with a step that resolves literals against a
 * list of info object members.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.base.service.xml.IStateDomReader"})]
	public interface IComponentStateDomReader : dramevel.ip.bi.@base.service.xml.IStateDomReader
	{
		bool readStateFromDom(dramevel.ip.bi.@base.service.xml.IDomReader idr, bool b, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList icl);
		bool readStateFromDom(dramevel.ip.bi.@base.service.xml.IDomReader idr, bool b1, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList icl, bool b2);
		// The Signature attribute records the list's element type as IInfoObjectMember.
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;)Z")]
		bool resolveLiterals(java.util.List l);
	}
}
