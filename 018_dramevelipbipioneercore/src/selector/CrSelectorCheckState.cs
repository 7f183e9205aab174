/*
 * Check states of a selector node; Checked is 0, so it is the default value.
 */
namespace dramevel.ip.bi.pioneer.core.selector {
	
	public enum CrSelectorCheckState {
		Checked = 0,
		UnChecked = 1,
		SomeSubNodesChecked = 2,
		Undetermined = 3,
		Eliminated = 4
	}

}
