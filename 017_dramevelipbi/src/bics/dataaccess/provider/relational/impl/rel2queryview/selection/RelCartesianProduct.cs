using IKVM.Attributes;

using System.Runtime.CompilerServices;

using java.util;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection
{
	/// <summary>
	/// Cartesian product of relational selection components; any change to the component list is
	/// passed on as a state change.
	/// </summary>
	[ImplementsAttribute(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderCartesianProduct",
		"dramevel.ip.bi.base.event.IEventListener"
	})]
	public class RelCartesianProduct : EventSource, IProviderCartesianProduct, IProviderSelectionComponent, IEventListener
	{
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/selection/RelSelectionComponent;>;")]
		private IModifiableListBase components;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ISessionAnchor application;

		[LineNumberTable(new byte[]
		{
			159, 172, 104, 108, 113, 108, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public RelCartesianProduct(ISessionAnchor application)
		{
			// Listens both for changes to the list and for state changes of its objects, so either
			// kind raises STATE_CHANGED.
			this.components = ModifiableList.createModifiableList(application);
			this.components.registerEventListener(EventTypes.LIST_CHANGED, this);
			this.components.registerListObjectStateChangedListener(this);
			this.application = application;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/selection/RelSelectionComponent;>;")]
		public virtual List getComponents()
		{
			// Returns the live list, so callers' edits trigger the registered listeners.
			return this.components;
		}

		public override ISessionAnchor getSessionAnchor()
		{
			return this.application;
		}

		[LineNumberTable(55), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Selection.ComponentType getType()
		{
			return Selection.ComponentType.CARTESIAN_PRODUCT;
		}

		[LineNumberTable(new byte[]
		{
			13, 107
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void onEvent(IEvent @event)
		{
			// Every event, whatever its type, is reported as a single STATE_CHANGED.
			this.raiseEvent(EventTypes.STATE_CHANGED);
		}
	}
}
