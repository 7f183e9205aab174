using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    /// <summary>
    /// This class provides a user interface in order to adjust the Presentation of Characteristic Structures.
    /// (required for Transformation Query Model)
    /// </summary>
    public class CnPropertiesControlCharacteristicStructure : CnPropertiesControlCharacteristic
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CnPropertiesControlCharacteristicStructure()
        {
            InitializeComponent();
        }

        /// <summary>
        /// <see cref="CnPropertiesControl.InitCommandInfrastructure"/>
        /// </summary>
        protected override void InitCommandInfrastructure()
        {
            base.InitCommandInfrastructure();

            if (CommandProcessor != null)
            {
                // The combo boxes are bound only once a command processor exists. Otherwise they
                // keep their previous command.
                mMemberPresentationCombo.Command = CommandProcessor.GetCommand(COMMAND_CHANGE_PRESENTATION) as CoCommandValueListBase;
                mTextPresentationCombo.Command = CommandProcessor.GetCommand(COMMAND_CHANGE_TEXT_PRESENTATION) as CoCommandValueListBase;
            }
        }

        /// <summary>
        /// <see cref="CnPropertiesControl.SupportsDisplay"/>
        /// </summary>
        public override bool SupportsDisplay(CoCommandContext iCommandContext)
        {
            // A missing context or view list counts as not supported, so the panel is hidden
            // rather than shown empty.
            if (iCommandContext == null)
            {
                return false;
            }

            if (iCommandContext.Views == null)
            {
                return false;
            }

            // Check, if all selected items are characteristic 
            foreach (ICoSelectable lSelectable in iCommandContext.Views)
            {
                CrQvCharacteristic lCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(lSelectable.ModelObject);
                if (lCharacteristic == null)
                {
                    return false;
                }

                if (lCharacteristic.Characteristic == null)
                {
                    return false;
                }
                if (lCharacteristic.Characteristic.isStructure() == false)
                {
                    return false;
                }

                // The cast relies on the isStructure check above, which guarantees that the
                // characteristic is an IQvStructure.
                if ((lCharacteristic.Characteristic as IQvStructure).containsKeyfigures())
                {
                    return false;
                }

            }

            return true;
        }

        protected override bool IsTextPresentationVisible()
        {
            // Characteristic structures always offer the text presentation choice, whatever the
            // base class would decide.
            return true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
