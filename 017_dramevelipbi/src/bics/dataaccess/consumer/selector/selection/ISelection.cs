/*
 * Declares a selection that raises events through IEventSource and saves and restores its state
 * through the XML state serializer, DOM reader and DOM writer. Its content is reached in two ways:
 * a root ISelectionComponent, read and replaced with getRootComponent and setRootComponent, and an
 * ICartesianProduct with its own getter, setter and shell getter. createComponent builds a
 * component of a requested ComponentType, and copyContent takes over another selection's content.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.selection
{
	/// <summary>
	/// The IKVM Implements attribute names only IEventSource and IStateSerializer, while the C#
	/// base list also carries the DOM reader and writer interfaces.
	/// </summary>
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.base.event.IEventSource",
		"dramevel.ip.bi.base.service.xml.IStateSerializer"})]
	public interface ISelection : dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter
	{
		string getDisplayString();
		bool isAll();
		dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct getCartesianProduct();
		bool copyContent(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection @is);
		bool isChangeable();
		bool isCartesianProduct();
		bool isEmpty();
		bool isEmptySelection();
		bool supportsComplexSelections();
		dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent getRootComponent();
		void setRootComponent(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent isc);
		dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct getCartesianProductShell();
		void setCartesianProduct(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct icp);
		dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent createComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType sct);
		// With getDisplayString on the line above, the four overloads let a caller pass a
		// PresentationType, a bool flag, both, or neither.
		string getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt);
		string getDisplayString(bool b);
		string getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt, bool b);
	}
}
