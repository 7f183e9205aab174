/*
 * Adapts a structure hierarchy to the query-view hierarchy contract. The constructor passes the
 * structure, metadata, state and maximum level unchanged to ProviderStructureHierarchy, which
 * supplies the hierarchy behaviour.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.hierarchy
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchy"
	})]
	public class ProviderQvStructureHierarchy : ProviderStructureHierarchy, IProviderQvHierarchy, IProviderHierarchy, IProviderMdHierarchy, IObject, IProviderCapability
	{
		[LineNumberTable(new byte[]
		{
			159,
			164,
			107
		})]
		public ProviderQvStructureHierarchy(ProviderStructure structure, IRfcStructure metaData, IRfcStructure state, int maxLevel) : base(structure, metaData, state, maxLevel)
		{
		}

		// Reports no result-set sorting; every call returns null, and callers must cope with that.
		public virtual IProviderQvHierarchySorting getResultSetSorting()
		{
			return null;
		}
	}
}
