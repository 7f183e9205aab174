/*
 * Extends IQvAttributeMember with a single setter, setPresentationValue, which stores a string
 * under a Presentation and PresentationType pair. IProviderQvAttributeMemberMx holds an object of
 * this type through setAttributeMember and getAttributeMember.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember"})]
	public interface IQvAttributeMemberMx : dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember
	{
		void setPresentationValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt, string s);
	}
}
