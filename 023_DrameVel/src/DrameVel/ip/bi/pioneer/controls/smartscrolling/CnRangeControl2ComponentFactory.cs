using dramevel.ip.bi.pioneer.controls.pioneerlist;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.ui.smartscrolling;

namespace dramevel.ip.bi.pioneer.controls.smartscrolling
{
	/// <summary>
	/// A component factory returning a <see cref="CnRangeListItemControl2"/>.
	/// </summary>
	internal class CnRangeControl2ComponentFactory : ICrComponentFactory<ICrModelEntry>
	{
		public ICrControl<ICrModelEntry> CreateControl(ICrModelEntry entry)
		{
			//filtering for range operators other than equal
			if (!(entry is CrSelectorRange range))
			{
				// Entries that are not ranges fall back to the generic list item.
				return new CnSmartScrollingListItemControl();
			}

			// Only ranges with the Equal operator get a control; every other operator returns
			// null, which leaves that entry without a control.
			if (!range.RangeOperator.Operator.Equals(CrRangeOperatorConstants.Equal.Operator))
			{
				return null;
			}

			var control = new CnRangeListItemControl2();
			control.Range = range;

			return control;
		}
	}
}
