/*
 * Represents an intersect node in a consumer-side selection tree, wrapping a provider-side
 * intersect and exposing its child components as consumer objects. Instances are made by
 * createIntersect, which asks the object factory service for a new Intersect in the info object's
 * session and then calls setupIntersect to bind the info object and provider intersect. Until that
 * setup runs, the inherited component list is not built from the provider.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IIntersectBase"
	})]
	public class Intersect : AbstractComponentSet, IIntersectBase, IIntersect, IComponent, ISelectionComponent, IInputEnabled, IStateSerializer, IStateDomReader, IStateDomWriter
	{
	    [LineNumberTable(16), MethodImpl(MethodImplOptions.NoInlining)]
		public Intersect()
		{
		}

		[LineNumberTable(41), MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERSECT;
		}

	    // A constant 0, independent of setup or child components.
	    public override int getMinimumLevel()
		{
			return 0;
		}

		[LineNumberTable(new byte[]
		{
			159, 175, 103, 103, 
			159, 12
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setupIntersect(ISessionAnchor sessionAnchor, IInfoObjectBase infoObject, IProviderIntersect providerIntersect)
		{
			this.infoObject = infoObject;
			this.providerComponent = providerIntersect;
			// Reads providerComponent back, so the assignment above must run first; the provider's
			// components are wrapped in an ObjectListWithProviderObjects typed to Component, using
			// the anchor returned by getSessionAnchor.
			this.components = new ObjectListWithProviderObjects(this.getSessionAnchor(), ((IProviderIntersect)((object)this.providerComponent)).getComponents(), Util.getClassFromTypeHandle(typeof(Component).TypeHandle));
		}

		[LineNumberTable(new byte[]
		{
			159, 167, 103, 123, 
			105
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static IIntersectBase createIntersect(IInfoObjectBase infoObject, IProviderIntersect providerIntersect)
		{
			ISessionAnchor sessionAnchor = infoObject.getSessionAnchor();
			// Created through the factory instead of new, so the result is cast to IIntersectBase
			// and configured only afterwards.
			IIntersectBase intersectBase = (IIntersectBase)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, Util.getClassFromTypeHandle(typeof(Intersect).TypeHandle));
			intersectBase.setupIntersect(sessionAnchor, infoObject, providerIntersect);
			return intersectBase;
		}
	}
}
