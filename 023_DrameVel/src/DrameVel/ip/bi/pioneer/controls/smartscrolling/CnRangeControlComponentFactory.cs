/*
 * Chooses the list item control for a model entry: selector ranges get a range list item control
 * bound to that range, and every other entry gets a plain smart-scrolling item.
 */
using dramevel.ip.bi.pioneer.controls.pioneerlist;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.ui.smartscrolling;

namespace dramevel.ip.bi.pioneer.controls.smartscrolling
{
	/// <summary>
	/// A component factory returning a <see cref="CnRangeListItemControl"/>.
	/// </summary>
	internal class CnRangeControlComponentFactory : ICrComponentFactory<ICrModelEntry>
	{
		public ICrControl<ICrModelEntry> CreateControl(ICrModelEntry entry)
		{
			if (!(entry is CrSelectorRange range))
			{
				return new CnSmartScrollingListItemControl();
			}

			var control = new CnRangeListItemControl();
			control.Range = range;

			return control;
		}
	}
}
