using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.selector.numberoperators;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.selector;
using common = dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.pioneer.controls.conditions
{
    /// <summary>
    /// Drop-down control to select a CrNumberOperator
    /// </summary>
    public class CnConditionOperatorDropDown : CnComboDropDown, IContainer
    {
        /// <summary>Delegate for event OperatorChanged</summary>
        /// <param name="eOperator">[I] New CrNumberOperator</param>
        public delegate void OperatorChangedHandler(CrNumberOperator eOperator);

        /// <summary>Event</summary>
        public event OperatorChangedHandler OperatorChanged;

        /// <summary>
        /// The drop-down registers itself as the container of this menu strip, which lands in
        /// mComponents through IContainer.Add.
        /// </summary>
        private CnConditionOperatorMenuStrip mOperatorMenuStrip;
        private CrNumberOperator mSelectedOperator;

        private List<IComponent> mComponents;

        /// <summary>
        /// Constructor
        /// </summary>
        public CnConditionOperatorDropDown()
        {
            mComponents = new List<IComponent>();

            mOperatorMenuStrip = new CnConditionOperatorMenuStrip(this);
            // The menu is shown as the popup of the combo rather than as its own top-level window.
            mOperatorMenuStrip.TopLevel = false;
            mOperatorMenuStrip.Closed += new ToolStripDropDownClosedEventHandler(mOperatorMenuStrip_Closed);
            mOperatorMenuStrip.OperatorChanged += new CnConditionOperatorMenuStrip.OperatorChangedHandler(mOperatorMenuStrip_OperatorChanged);

            PopupControl = mOperatorMenuStrip;
            // Width is read right after construction, so it reflects the items as built and not
            // any later hiding of items.
            DropDownWidth = mOperatorMenuStrip.Width;

            // Setting the selection through the menu strip fires its event, which calls back here
            // and sets the text and selected operator; without a session that callback returns
            // early and both stay unset.
            mOperatorMenuStrip.SelectedOperator = CnNumberOperatorConstants.Between;
        }

        /// <summary>
        /// Text of the drop-down control
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Selected CrNumberOperator
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrNumberOperator Operator
        {
            get { return mSelectedOperator; }
            set
            {
                mSelectedOperator = value;
                // The field is set again by the menu strip callback, so OperatorChanged on this
                // control follows from this assignment.
                mOperatorMenuStrip.SelectedOperator = mSelectedOperator;
            }
        }


        /// <summary>
        /// If the value has changed in CnConditionOperatorMenuStrip, the text will be adjusted to the new one, and an event triggered.
        /// </summary>
        /// <param name="eOperator">[I] Selected CrNumberOperator</param>
        private void mOperatorMenuStrip_OperatorChanged(CrNumberOperator eOperator)
        {
            // With no session yet, for example while the designer creates the control, the change
            // is ignored and neither the text nor the selected operator is updated.
            if(CnSession.Instance == null)
            {
                return;
            }

            CnSession.Instance.DoControlUserAction(this, delegate ()
            {
                // Fires up when the user selects a value from the menu
                if (mOperatorMenuStrip.SelectedOperator != null)
                {
                    // The text keeps its previous value when the selection is null, while the
                    // selected operator below is still set to null.
                    this.Text = mOperatorMenuStrip.SelectedOperator.ToString();
                }
                
                mSelectedOperator = mOperatorMenuStrip.SelectedOperator;
                RaiseOperatorChanged();
            }, dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// When the drop-down is closed, the appropriate method is called in the mainform control
        /// </summary>
        /// <param name="iSender">Control source</param>
        /// <param name="iEventArgs">Parameters linked to the event that has just occurred</param>
        private void mOperatorMenuStrip_Closed(object iSender, ToolStripDropDownClosedEventArgs iEventArgs)
        {
            CnSession.Instance.DoControlUserAction(this, delegate () 
            {
                // Keeps the combo's dropped-down state in line with the menu once the popup closes
                // by any means.
                base.DroppedDown = false;
            }, dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Method to raise OperatorChanged event
        /// </summary>
        private void RaiseOperatorChanged()
        {
            if (OperatorChanged != null)
            {
                OperatorChanged(mSelectedOperator);
            }
        }
        #region Implementation of IContainer members

        /// <summary>
        /// Adds the specified component with the specified name to the container.
        /// </summary>
        /// <param name="component">The component to be added to the container.</param>
        /// <param name="name">The name to be associated with the component by the container.</param>
        public void Add(IComponent component, string name)
        {
            // The name is not stored; components are kept in insertion order only.
            mComponents.Add(component);
        }

        /// <summary>
        /// Adds the specified component to the container.
        /// </summary>
        /// <param name="component">The component to be added to the container.</param>
        public void Add(IComponent component)
        {
            mComponents.Add(component);
        }

        /// <summary>
        /// Lists the components in the container.
        /// </summary>
        public ComponentCollection Components
        {
            // Returns a fresh snapshot each time, so adding or removing later does not change a
            // collection already handed out.
            get { return new ComponentCollection(mComponents.ToArray()); }
        }

        /// <summary>
        /// Removes the specified component from the container if it exists there.
        /// </summary>
        /// <param name="component">The component to remove.</param>
        public void Remove(IComponent component)
        {
            // Removing a component that is not present does nothing.
            mComponents.Remove(component);
        }
        #endregion

        /// <summary>
        /// Method to restrict Numeric values of iCondition
        /// </summary>
        /// <param name="iCondition">[I] iCondition to be worked on</param>
        /// A condition must be specified to be able to get the current simple condition type.
        public void RestrictListOfOperators(CrMemberBasedCondition iCondition)
        {
            // First check if the query view supports simple conditions
            if (iCondition.QueryView.QueryView.supportsSimpleConditions())
            {
                // The supported operators come from a newly created data cell condition, not from
                // iCondition itself.
                java.util.List vSupportedOperators = iCondition.QueryView.QueryView.createCondition().createDataCellCondition().getSupportedOperators();
                foreach (CnToolStripMenuItem vMenuItem in mOperatorMenuStrip.Items)
                {
                    // Sets the appropriate visibility depending on the supported operators.
                    if (vMenuItem.Tag is CnNumberOperator)
                    {
                        CnNumberOperator vCurrentOperator = (CnNumberOperator)vMenuItem.Tag;
                        // Items are only ever hidden here, never shown again, so calling this for
                        // a less restrictive condition later leaves earlier items hidden.
                        if (!vSupportedOperators.contains(vCurrentOperator.Operator))
                        {
                            vMenuItem.Visible = false;
                        }
                    }
                    else if (vMenuItem.Tag is CnConditionOperator)
                    {
                        CnConditionOperator vCurrentOperator = (CnConditionOperator)vMenuItem.Tag;
                        if (!vSupportedOperators.contains(vCurrentOperator.Operator))
                        {
                            vMenuItem.Visible = false;
                        }
                    }
                }
                // Top N becomes the selection even if the source does not support it and its item
                // was hidden above; when simple conditions are not supported, no item is hidden
                // and the selection is left as it is.
                mOperatorMenuStrip.SelectedOperator = CnConditionOperatorConstants.TopN;   
            }
        }
    }
}
