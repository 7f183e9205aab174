/*
 * Declares a union component that is an IComponent, and so also a selection component that takes
 * input and saves its state, and that exposes the components it joins through getComponents.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.selection
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent"})]
	public interface IUnion : dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter
	{
		// The Signature attribute records that the returned list holds IComponent elements, which
		// the non-generic C# return type does not show.
		[IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bics/dataaccess/consumer/base/IObjectListWithProviderObjects<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;>;")]
		dramevel.ip.bi.bics.dataaccess.consumer.@base.IObjectListWithProviderObjects getComponents();
	}
}
