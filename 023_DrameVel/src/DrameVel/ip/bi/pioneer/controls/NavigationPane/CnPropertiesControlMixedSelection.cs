/*
 * Used when several elements are selected and at least one of them may only be shown on its own.
 * SupportsDisplay needs two or more views and returns true at the first view whose model is a
 * query view, a characteristic's attributes or values, or a measures structure. Display then sets
 * a fixed text and shows only the general properties from the base class.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.core.models;
using System.ComponentModel;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    /// <summary>
    /// Represents the control to display information about a mixed selection.
    /// </summary>
    public class CnPropertiesControlMixedSelection : CnPropertiesControl
    {
        private IContainer components = null;
                
        /// <summary>
        /// Initializes a new instance of the <see cref="CnPropertiesControlMixedSelection"/> class.
        /// </summary>
        public CnPropertiesControlMixedSelection():
            base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks if the properties control supports the display of a given command context object.
        /// </summary>
        /// <param name="iCommandContext">The command context object.</param>
        /// <returns>true, if the passed command context object is supported</returns>
        public override bool SupportsDisplay(CoCommandContext iCommandContext)
        {
            if (iCommandContext == null)
            {
                return false;
            }

            if (iCommandContext.Views == null)
            {
                return false;
            }

            // An empty or single-item selection returns false here, leaving it to the control for
            // that element type.
            if (iCommandContext.Views.Count < 2)
            {
                return false;
            }

            foreach (var selectable in iCommandContext.Views)
            {
                if (IsOnlySingleSelectionAllowed(selectable.ModelObject))
                {
                    return true;
                }
            }

            return false;
        }

        public override void Display(CoCommandContext iCommandContext)
        {
            // The passed context is not read; only this fixed text and the base general properties
            // are shown.
            mText = "Several elements selected";

            base.DisplayGeneralProperties();
        }

        /// <summary>
        /// The checks go by runtime type, so subclasses of these model types also count.
        /// </summary>
        private bool IsOnlySingleSelectionAllowed(ICoModel iModelObject)
        {
            if (iModelObject is CrQueryView)
            {
                return true;
            }
            if (iModelObject is CrQvCharacteristicAttributes)
            {
                return true;
            }
            if (iModelObject is CrQvCharacteristicValues)
            {
                return true;
            }

            return (IsMeasures(iModelObject));
        }

        /// <summary>
        /// A model counts as measures when it is a characteristic whose underlying object is a
        /// structure containing key figures. A non-characteristic model or a non-structure
        /// characteristic returns false.
        /// </summary>
        private static bool IsMeasures(ICoModel iModelObject)
        {
            CrQvCharacteristic crQvCharacteristic = iModelObject as CrQvCharacteristic;
            if (crQvCharacteristic == null)
            {
                return false;
            }
            IQvStructure qvStructure = crQvCharacteristic.Characteristic as IQvStructure;
            if (qvStructure == null)
            {
                return false;
            }
            return qvStructure.containsKeyfigures();
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
