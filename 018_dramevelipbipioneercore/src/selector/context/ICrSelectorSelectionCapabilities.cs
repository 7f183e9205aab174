/*
 * Adds selector-specific capability checks; the two nullable answers allow a third state, null,
 * besides true and false.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;

namespace dramevel.ip.bi.pioneer.core.selector.context
{
	public interface ICrSelectorSelectionCapabilities : ISelectionCapabilities
	{
		Boolean? supportsPropagateSelectionInHierarchies();

		Boolean? supportsEmptyComponentListMeansNoSelection();

		bool supportsLeafOnlySelection();
	}
}
