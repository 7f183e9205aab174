using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// A property view whose value is chosen in a combo box (display text, value) or, when the
    /// combo box is hidden, shown as a label.
    /// </summary>
    public class CnPropertyViewComboBox : CnPropertyView
    {
        private readonly ComboBox mComboBox;
        private Dictionary<string, string> mValues;

        public CnPropertyViewComboBox()
        {
            mComboBox = new ComboBox
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Anchor = ValueLabel.Anchor,
                Location = ValueLabel.Location,
                Width = ValueLabel.Width,
                Name = "mComboBox"
            };
            Controls.Add(mComboBox);
            ComboBoxVisible = true;
        }

        public ComboBox ComboBox
        {
            get { return mComboBox; }
        }

        /// <summary>
        /// The entries of the combo box: display text to value.
        /// </summary>
        public Dictionary<string, string> Values
        {
            get { return mValues; }
            set
            {
                mValues = value;
                mComboBox.DataSource = null;
                if (mValues != null && mValues.Count > 0)
                {
                    mComboBox.DisplayMember = "Key";
                    mComboBox.ValueMember = "Value";
                    mComboBox.DataSource = mValues.ToList();
                }
            }
        }

        /// <summary>
        /// Shows the combo box, or the value as a label in its place.
        /// </summary>
        public bool ComboBoxVisible
        {
            get { return mComboBox.Visible; }
            set
            {
                mComboBox.Visible = value;
                ValueLabel.Visible = !value;
            }
        }

        public string LabelText
        {
            get { return ValueLabel.Text; }
            set { Value = value; }
        }
    }
}
