/*
 * Represents an intersect selection set for an INA info object. It reuses the INAAbstractSet
 * logic, with the component type fixed to INTERSECT.
 */
using System.Runtime.CompilerServices;

using dramevel.ip.bi.bics.dataaccess.resource.impl;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection;
using java;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.provider.selector;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection
{
	public class INAIntersect : INAAbstractSet, IProviderIntersect
	{
		public INAIntersect(INAInfoObject infoObject) : base(infoObject, Selection.ComponentType.INTERSECT)
		{
		}

		/// <summary>
		/// Explicit interface implementation: IProviderComponent callers get the base class's info
		/// object, typed as the provider-level interface.
		/// </summary>
		IProviderInfoObject IProviderComponent.getInfoObject()
		{
			return base.getInfoObject();
		}
	}
}
