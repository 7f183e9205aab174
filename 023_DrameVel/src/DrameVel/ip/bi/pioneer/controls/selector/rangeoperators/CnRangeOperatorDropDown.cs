/*
 * Range-operator counterpart of the number operator drop-down, built around a
 * CnRangeOperatorMenuStrip. Selection flows from the strip's OperatorChanged event into
 * mSelectedOperator, the control's text and this control's own OperatorChanged event. Setting
 * Operator pushes a value back into the strip. SupportsPattern forwards to the strip, which
 * rebuilds its items, and focus moves to the strip whenever the popup opens.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.selector.rangeoperators;
using dramevel.ip.bi.pioneer.core.selector;

namespace dramevel.ip.bi.pioneer.controls.selector.rangeoperators
{
    public class CnRangeOperatorDropDown : CnComboDropDown, IContainer
    {
        public delegate void OperatorChangedHandler(CrRangeOperator eOperator);
        public event OperatorChangedHandler OperatorChanged;

        private CnRangeOperatorMenuStrip mOperatorMenuStrip;
        private CrRangeOperator mSelectedOperator;
        private bool _supportsPattern;
        private System.Collections.Generic.List<IComponent> mComponents;

       
        public CnRangeOperatorDropDown()
            : base()
        {
            mComponents = new System.Collections.Generic.List<IComponent>();

            // _supportsPattern still holds its default false here, so the strip starts with the
            // eight non-pattern items until SupportsPattern is set.
            mOperatorMenuStrip = new CnRangeOperatorMenuStrip(this,_supportsPattern);
            mOperatorMenuStrip.TopLevel = false;

            mOperatorMenuStrip.Closed += new ToolStripDropDownClosedEventHandler(mOperatorMenuStrip_Closed);
            mOperatorMenuStrip.OperatorChanged += new CnRangeOperatorMenuStrip.OperatorChangedHandler(mOperatorMenuStrip_OperatorChanged);
            PopupContainer.Popup += new EventHandler(AfterDropDownPopup);

            PopupControl = mOperatorMenuStrip;
            DropDownWidth = mOperatorMenuStrip.Width;
            // The strip's SelectedOperator setter raises OperatorChanged, so this line already
            // runs the handler below. That handler sets Text to Between's text and fills
            // mSelectedOperator.
            mOperatorMenuStrip.SelectedOperator = CnRangeOperatorConstants.Between;
        }

        /// <summary>
        /// Write-only. The value is kept here and forwarded to the strip, which clears and rebuilds
        /// its menu items.
        /// </summary>
        public bool SupportsPattern
        {
            set
            {
                this._supportsPattern = value;
                if ((this.mOperatorMenuStrip != null))
                    this.mOperatorMenuStrip.SupportsPattern = this._supportsPattern;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrRangeOperator Operator
        {
            get
            {
                return mSelectedOperator;
            }
            set
            {
                mSelectedOperator = value;
                // The strip raises OperatorChanged on this assignment, even when the value is
                // unchanged. The handler then reassigns mSelectedOperator and raises this
                // control's OperatorChanged as well.
                mOperatorMenuStrip.SelectedOperator = mSelectedOperator;
            }
        }

        void AfterDropDownPopup(object sender, EventArgs e)
        {

            // Gives the strip focus as soon as the popup container opens, so keyboard input goes
            // to the menu rather than the combo.
            mOperatorMenuStrip.Focus();
            mOperatorMenuStrip.Select();
        }

        void mOperatorMenuStrip_OperatorChanged(CrRangeOperator eOperator)
        {

            if ((mOperatorMenuStrip.SelectedOperator != null))
            {
                this.Text = this.mOperatorMenuStrip.SelectedOperator.ToString();
            }
            mSelectedOperator = mOperatorMenuStrip.SelectedOperator;
            RaiseOperatorChanged();
        }

        void mOperatorMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {


            DroppedDown = false;

        }
        private void RaiseOperatorChanged()
        {

            if (OperatorChanged != null)
            {
                OperatorChanged(this.mSelectedOperator);
            }
        }
        #region IContainer Members

        /// <summary>
        /// Same list-backed IContainer as the number drop-down: the name is ignored and duplicates
        /// are kept.
        /// </summary>
        public void Add(IComponent component, string name)
        {

            mComponents.Add(component);
        }

        public void Add(IComponent component)
        {

            mComponents.Add(component);
        }

        public ComponentCollection Components
        {
            get
            {
                return new ComponentCollection(mComponents.ToArray());
            }
        }

        public void Remove(IComponent component)
        {
            mComponents.Remove(component);

        }

        #endregion
    }
}
