using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    /// <summary>
    /// Properties area of the navigation pane: shows the first properties control that supports the
    /// selection of the command context, or the empty control when none does.
    /// </summary>
    public class CnProperties : UserControl
    {
        private readonly List<CnPropertiesControl> mPropertiesControls;
        private readonly CnPropertiesControl_Empty mEmptyControl;
        private CnPropertiesControl mActiveControl;
        private CoCommandProcessor mCommandProcessor;

        public CnProperties()
        {
            // The more specific controls come first: a selection of several elements that holds one
            // which allows only a single selection, a formula, which is also a structure member, and
            // measures and characteristic structures, which are characteristics.
            mPropertiesControls = new List<CnPropertiesControl>
            {
                new CnPropertiesControlMixedSelection(),
                new CnPropertiesControlFormula(),
                new CnPropertiesControlStructureMember(),
                new CnPropertiesControlMeasures(),
                new CnPropertiesControlCharacteristicStructure(),
                new CnPropertiesControlAttribute(),
                new CnPropertiesControlHierarchy(),
                new CnPropertiesControlCharacteristic(),
                new CnPropertiesControlQueryView()
            };
            mEmptyControl = new CnPropertiesControl_Empty { Dock = DockStyle.Fill };

            SuspendLayout();
            foreach (CnPropertiesControl control in mPropertiesControls)
            {
                control.Dock = DockStyle.Fill;
                control.Visible = false;
                Controls.Add(control);
            }
            Controls.Add(mEmptyControl);
            AutoScroll = true;
            Name = "CnProperties";
            ResumeLayout(false);
        }

        /// <summary>
        /// The command processor of the navigation pane; every properties control gets it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CoCommandProcessor CommandProcessor
        {
            get { return mCommandProcessor; }
            set
            {
                mCommandProcessor = value;
                if (mCommandProcessor == null)
                {
                    return;
                }
                foreach (CnPropertiesControl control in mPropertiesControls)
                {
                    control.CommandProcessor = mCommandProcessor;
                }
            }
        }

        /// <summary>
        /// Set when the shown properties are stale and must be displayed again.
        /// </summary>
        public bool RedrawNecessary { get; set; }

        /// <summary>
        /// Shows the properties of the context's selection.
        /// </summary>
        public void Display(CoCommandContext commandContext)
        {
            CnPropertiesControl next = null;
            if (commandContext != null)
            {
                foreach (CnPropertiesControl control in mPropertiesControls)
                {
                    if (control.SupportsDisplay(commandContext))
                    {
                        next = control;
                        break;
                    }
                }
            }

            SuspendLayout();
            if (mActiveControl != null && mActiveControl != next)
            {
                mActiveControl.Visible = false;
            }
            mActiveControl = next;
            if (mActiveControl != null)
            {
                mActiveControl.Display(commandContext);
                mActiveControl.Visible = true;
                mEmptyControl.Visible = false;
            }
            else
            {
                mEmptyControl.Visible = true;
            }
            ResumeLayout(true);
        }

        /// <summary>
        /// A finished command marks the properties stale when the shown control was told of a change.
        /// </summary>
        public void ProcessingFinished(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            if (mActiveControl != null && mActiveControl.RedrawNecessary)
            {
                RedrawNecessary = true;
            }
        }
    }
}
