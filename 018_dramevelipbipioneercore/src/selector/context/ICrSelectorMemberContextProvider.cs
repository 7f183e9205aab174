/*
 * Inputs a member selector needs: the characteristic, cached members, selection capabilities,
 * component list, space restriction, a settable search string, and the receiver for the result.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.selector.context
{
	public interface ICrSelectorMemberContextProvider
	{
		ICrCharacteristic Characteristic { get; }

		CrSelectorCachedMembers SelectorCachedMembers { get; }

		ICrSelectorSelectionCapabilities SelectionCapabilities { get; }

		IComponentList ComponentList { get; }

		ISelection SpaceRestriction { get; }

		string SearchString { get; set; }

		/// <summary>
		/// This untyped object matches the object parameter of the receiver's
		/// applySelectionComponents.
		/// </summary>
		object ContextObject { get; }

		ICrSelectorMemberReceiver Receiver { get; }

		bool UseRangeSelector { get; set; }
	}
}
