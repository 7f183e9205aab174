/*
 * Syncfusion ComboDropDown whose FlatStyle override passes straight to the base, adding only a
 * designer default of System.
 */
using System.ComponentModel;
using Syncfusion.Windows.Forms.Tools;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
	public class CnComboDropDown : ComboDropDown
	{
		/// <summary>
		/// Gets/Sets the flat combo style.
		/// </summary>
		[DefaultValue(ComboFlatStyle.System)]
		public override ComboFlatStyle FlatStyle
		{
			get { return base.FlatStyle; }
			set { base.FlatStyle = value; }
		}
	}
}
