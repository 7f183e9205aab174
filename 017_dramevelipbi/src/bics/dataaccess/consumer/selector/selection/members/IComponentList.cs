/*
 * Declares a component that is also a modifiable list of IComponent elements, so several
 * components can be treated as one component that raises events, takes input and saves its state.
 * Single IInfoObjectMember values can be added and removed directly. replaceComponents takes
 * another IComponent, with or without a bool flag. ICharacteristicMemberVariable returns this type
 * as its selection state, and IComponentStateDomReader reads state into it.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.base.application.base.IModifiableList",
		"dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent",
		"dramevel.ip.bi.base.application.base.IObject"})]
	[IKVM.Attributes.Signature("Ljava/lang/Object;Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;Lcom/sap/ip/bi/base/application/base/IObject;")]
	public interface IComponentList : dramevel.ip.bi.@base.application.@base.IModifiableList, java.util.List, java.util.Collection, java.lang.Iterable, dramevel.ip.bi.@base.application.@base.IUnmodifiableList, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.@base.application.@base.IObject
	{
		// The Signature attribute records that getComponents returns a modifiable list whose
		// elements are IComponent.
		[IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;>;")]
		dramevel.ip.bi.@base.application.@base.IModifiableList getComponents();
		// addMember and removeMember work on single IInfoObjectMember values rather than on whole
		// IComponent objects.
		void addMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom);
		void removeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iiom);
		void replaceComponents(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic);
		void replaceComponents(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic, bool b);
	}
}
