using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.services;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    /// <summary>
    /// Represents the control to display information about an attribute.
    /// Attributes cannot be sorted or totaled.
    /// </summary>
    public class CnPropertiesControlAttribute : CnPropertiesControlCharacteristic
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CnPropertiesControlAttribute"/> class.
        /// </summary>
        public CnPropertiesControlAttribute() : base()
        {
            InitializeComponent();
            mModelType = "Attribute";
        }

        /// <summary>
        /// Inits all the command references and bindings, and calls listener in the inherited classes.
        /// To connect the UI element with the commands, the ConnectionService class is used.
        /// </summary>
        protected override void InitCommandInfrastructure()
        {
            base.InitCommandInfrastructure();

            //This can be null if bind is called too early because the command processor is not ready yet. (e.g. first flex result area)
            if (this.CommandProcessor != null)
            {
                // The casts yield null when the command is not a value list, leaving the combo
                // without a command.
                mMemberPresentationCombo.Command = CommandProcessor.GetCommand(COMMAND_CHANGE_PRESENTATION) as CoCommandValueListBase;
                mTextPresentationCombo.Command = CommandProcessor.GetCommand(COMMAND_CHANGE_TEXT_PRESENTATION) as CoCommandValueListBase;
            }
        }

        /// <summary>
        /// Checks if the properties control supports the display of a given command context object.
        /// </summary>
        /// <param name="iCommandContext">The command context object.</param>
        /// <returns>true, if the passed command context object is supported</returns>
        public override bool SupportsDisplay(CoCommandContext iCommandContext)
        {
            // Every selected view must be an attribute with a non-null attribute, so one
            // non-attribute in a multiple selection rejects the whole context.
            if (iCommandContext == null)
            {
                return false;
            }

            if (iCommandContext.Views == null)
            {
                return false;
            }
 

            // An empty view list falls through the loop and returns true.
            foreach (ICoSelectable varView in iCommandContext.Views)
            {
                CrQvAttribute crQvAttribute = CrTypes.Instance.TryGetCrQvAttribute(varView.ModelObject);
                if (crQvAttribute == null)
                {
                    return false;
                }
                if (crQvAttribute.Attribute == null)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Attributes cannot be sorted.
        /// </summary>
        protected override bool IsSortingVisible()
        {
            return false;
        }

        protected override bool IsTextPresentationVisible()
        {
            return true;
        }

        protected override bool IsTotalsVisible()
        {
            return false;
        }

        protected override bool IsTotalsEnabled()
        {
            return false;
        }

        /// <summary>
        /// Totals are hidden for attributes, so there is no value to show.
        /// </summary>
        protected override void DisplayTotalsValue()
        {
            //Do nothing
        }

        /// <summary>
        /// Uses the same filter as SupportsDisplay, so views that fail it are skipped rather than
        /// added.
        /// </summary>
        protected override void AddCharacteristics(CoCommandContext iCommandContext)
        {
            if (iCommandContext != null && iCommandContext.Views != null)
            {
                foreach (ICoSelectable varView in iCommandContext.Views)
                {
                    CrQvAttribute crQvAttribute = CrTypes.Instance.TryGetCrQvAttribute(varView.ModelObject);
                    if (crQvAttribute != null && crQvAttribute.Attribute != null)
                    {
                        // Each added attribute gets a state-changed listener;
                        // RemoveCharacteristics must unregister it before the list is cleared, or
                        // the attribute keeps a reference to this control.
                        mCharacteristics.Add(crQvAttribute);
                        crQvAttribute.Attribute.registerEventListener(EventTypes.STATE_CHANGED, this);
                    }
                }
            }
        }

        protected override void RemoveCharacteristics()
        {
            // Attributes whose Attribute became null since they were added cannot be unregistered
            // and are just dropped by the Clear.
            foreach (CrQvAttribute crQvAttribute in mCharacteristics)
            {
                if (crQvAttribute.Attribute != null)
                {
                    crQvAttribute.Attribute.unregisterEventListener(EventTypes.STATE_CHANGED, this);
                }
            }

            mCharacteristics.Clear();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CnPropertiesControlAttribute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "CnPropertiesControlAttribute";
            this.Size = new System.Drawing.Size(352, 462);
            this.ResumeLayout(false);
        }
    }
}
