/*
 * A selection that adds one hierarchy level to the characteristic, key and selection type it
 * inherits from CrSelection, with no behaviour of its own.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.core.models {
	public class CrLevelSelection : CrSelection {
		private CrSelectorHierarchyLevel mLevel;

		public CrSelectorHierarchyLevel Level { get { return mLevel; } set { mLevel = value; } }

		public CrLevelSelection() {

		}

	}

}
