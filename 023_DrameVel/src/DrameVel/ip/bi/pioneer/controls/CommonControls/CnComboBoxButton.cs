using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Syncfusion.Windows.Forms.Tools;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Represents a ComboBoxButton control, which displays data in a dropdown list.
    /// </summary>
    public class CnComboBoxButton : ComboBoxAdv
    {
        /// <summary>
        /// Initializes a new instance that represents a <see cref="CnComboBoxButton"/>.
        /// </summary>
        public CnComboBoxButton()
        {
            // Set here as well as declared as the default value, so new instances match what the
            // designer treats as unchanged.
            base.FlatStyle = ComboFlatStyle.Standard;
        }

        /// <summary>Gets or sets the style of the ComboBoxButton.</summary>
        /// <returns> One of <see cref="T:Syncfusion.Windows.Forms.Tools.ComboFlatStyle" /> values. The default is Standard.</returns>
        [DefaultValue(ComboFlatStyle.Standard)]
        public override ComboFlatStyle FlatStyle
        {
            get
            {
                return base.FlatStyle;
            }
            set
            {
                base.FlatStyle = value;
            }
        }
    }
}
