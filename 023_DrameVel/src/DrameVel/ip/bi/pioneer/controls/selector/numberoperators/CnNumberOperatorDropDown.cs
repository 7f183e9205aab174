/*
 * Presents the number operators as a combo-style control whose popup is a
 * CnNumberOperatorMenuStrip. The strip's OperatorChanged event drives the control: the handler
 * copies the strip's selection into mSelectedOperator, shows its text and re-raises
 * OperatorChanged to outside listeners. Setting Operator goes the other way and pushes the value
 * into the strip. The control also serves as the IContainer given to the strip, keeping added
 * components in a plain list.
 */
using System.ComponentModel;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.selector.numberoperators;
using dramevel.ip.bi.pioneer.core.selector;

namespace dramevel.ip.bi.pioneer.controls.selector.numberoperators
{
    public class CnNumberOperatorDropDown : CnComboDropDown, IContainer
    {

        #region delegate and events

        public delegate void OperatorChangedHandler(CrNumberOperator eOperator);

        public event OperatorChangedHandler OperatorChanged;

        #endregion

        #region private fields

        private CnNumberOperatorMenuStrip mOperatorMenuStrip;
        private CrNumberOperator mSelectedOperator;
        private System.Collections.Generic.List<IComponent> mComponents;

        #endregion

        #region constructors

        public CnNumberOperatorDropDown() : base()
        {
            mComponents = new System.Collections.Generic.List<System.ComponentModel.IComponent>();

            // The strip gets this control as its container. TopLevel false lets it sit as a child
            // inside the popup rather than as its own window.
            mOperatorMenuStrip = new CnNumberOperatorMenuStrip(this);
            mOperatorMenuStrip.TopLevel = false;

            // Both handlers are attached before the initial selection is set below, so any change
            // event that assignment raises is handled.
            mOperatorMenuStrip.Closed += new ToolStripDropDownClosedEventHandler(mOperatorMenuStrip_Closed);
            mOperatorMenuStrip.OperatorChanged += new CnNumberOperatorMenuStrip.OperatorChangedHandler(mOperatorMenuStrip_OperatorChanged); ;

            PopupControl = mOperatorMenuStrip;
            this.DropDownWidth = mOperatorMenuStrip.Width;
            mOperatorMenuStrip.SelectedOperator = CnNumberOperatorConstants.Between;
        }
        #endregion

        #region public properties
        /// <summary>
        /// Only hides Text from the designer and its serialization; the shown text follows the
        /// selected operator.
        /// </summary>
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
        public CrNumberOperator Operator
        {
            get
            {
                return this.mSelectedOperator;
            }
            set
            {
                this.mSelectedOperator = value;
                this.mOperatorMenuStrip.SelectedOperator = this.mSelectedOperator;
            }
        }
        #endregion

        #region eventhandling

        private void mOperatorMenuStrip_OperatorChanged(CrNumberOperator eOperator)
        {

            // Text changes only for a non-null selection, but mSelectedOperator is copied even
            // when null. In that case Operator reads null while the old text stays.
            if ((this.mOperatorMenuStrip.SelectedOperator != null))
            {
                this.Text = this.mOperatorMenuStrip.SelectedOperator.ToString();
            }
            mSelectedOperator = mOperatorMenuStrip.SelectedOperator;
            RaiseOperatorChanged();
        }

        private void mOperatorMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {


            // Keeps the combo's dropped-down state in step when the strip closes itself.
            this.DroppedDown = false;

        }

        #endregion

        #region eventusage

        private void RaiseOperatorChanged()
        {

            if (OperatorChanged != null)
            {
                OperatorChanged(this.mSelectedOperator);
            }
        }

        #endregion

        #region IContainer Members

        /// <summary>
        /// The name is ignored. Components are kept in insertion order, and adding one twice stores
        /// it twice.
        /// </summary>
        public void Add(IComponent component, string name)
        {
            mComponents.Add(component);
        }

        public void Add(IComponent component)
        {
            mComponents.Add(component);
        }

        /// <summary>
        /// Each read builds a new collection from a copy of the list, so later Add or Remove calls
        /// leave an already returned collection unchanged.
        /// </summary>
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
