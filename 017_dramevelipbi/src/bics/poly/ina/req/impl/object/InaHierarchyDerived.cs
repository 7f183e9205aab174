/*
 * Presents a hierarchy for an INA request. The id, initial drill level and node alignment are read
 * from the wrapped hierarchy properties on each call. The delta-mode flag comes from a separate
 * constructor argument rather than from those properties.
 */
using System;
using Object = java.lang.Object;
using IPolyHierarchyProperties = dramevel.ip.bi.bics.poly.api.request.@base.IPolyHierarchyProperties;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
	
public class InaHierarchyDerived:Object, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaHierarchy
	{
		private readonly IPolyHierarchyProperties hierarchyProperties;
		
		private readonly bool hideTopParentForAllHierarchyNavigations;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public InaHierarchyDerived(IPolyHierarchyProperties hierarchyProperties, bool hideTopParentForAllHierarchyNavigations)
		{
			this.hierarchyProperties = hierarchyProperties;
			this.hideTopParentForAllHierarchyNavigations = hideTopParentForAllHierarchyNavigations;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getId()
		{
			// Goes through getHierarchy() each call, so the id follows whatever hierarchy the
			// properties hold now.
			return hierarchyProperties.getHierarchy().getId();
		}
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getInitialDrillLevel()
		{
			return hierarchyProperties.getInitialDrillLevel();
		}
		
		/// <summary>
		/// Returns the hideTopParentForAllHierarchyNavigations argument unchanged; both names refer
		/// to the same value.
		/// </summary>
		public virtual bool isHierarchyNavigationDeltaMode()
		{
			return hideTopParentForAllHierarchyNavigations;
		}
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.poly.api.types.PolyNodeAlignment getNodeAlignment()
		{
			return hierarchyProperties.getNodeAlignment();
		}
	}
}
