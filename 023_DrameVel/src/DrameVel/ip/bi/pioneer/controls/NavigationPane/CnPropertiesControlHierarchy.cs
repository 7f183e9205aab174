/*
 * Shows and edits hierarchy display options in a properties panel for the selected views. Display
 * gathers the CrMdHierarchy model objects of the context's views into mHierarchies and passes the
 * text and name of a single selection to the base general properties. It then copies the state of
 * toggle commands from the CommandProcessor into the checkboxes and the expand radio buttons. User
 * clicks go the other way: the CheckedChanged handlers execute the matching command through the
 * same processor. InitCommandInfrastructure must fetch the two show-option commands before Display
 * runs, and a prevent-execution flag keeps changes made by code from executing commands.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    public partial class CnPropertiesControlHierarchy : CnPropertiesControl
    {
        /// <summary>
        /// Rebuilt on every Display call; it holds only the model objects of views that are
        /// hierarchies, in view order.
        /// </summary>
        protected List<CrMdHierarchy> mHierarchies;

        CoCommandBase mCommandHierarchyShowPostedNodes;
        CoCommandBase mCommandHierarchyShowNodesWithOnlyOneChild;

        public CnPropertiesControlHierarchy()
            : base()
        {
            InitializeComponent();

            mHierarchies = new List<CrMdHierarchy>();

            // Language
            CoLanguageOptions.GetLocalizedText("grb.Expand", "Expand");

            mModelType = "Hierarchies";
        }

        protected override void InitCommandInfrastructure()
        {
            // Without a processor the two command fields stay null, yet Display and the checkbox
            // methods dereference them, so a processor must exist before the control is displayed.
            if (CommandProcessor == null)
            {
                return;
            }
            mCommandHierarchyShowPostedNodes = ((CoCommandBase)CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.toggleHierarchyShowPostedNodes"));
            mCommandHierarchyShowNodesWithOnlyOneChild = ((CoCommandBase)CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.toggleHierarchyShowParentsWithOnlyOneChild"));
        }

        public override bool SupportsDisplay(CoCommandContext iCommandContext)
        {
            if (iCommandContext == null)
            {
                return false;
            }

            if (iCommandContext.FirstView == null)
            {
                return false;
            }

            // Only the first view decides; a mixed selection whose first view is a hierarchy is
            // accepted, and AddHierarchies then skips the other views.
            if (!(iCommandContext.FirstView.ModelObject is CrMdHierarchy))
            {
                return false;
            }

            return true;
        }

        public override void Display(CoCommandContext iCommandContext)
        {
            // Set before any control value changes, because setting Checked in code raises
            // CheckedChanged, and the handlers must not feed the shown state back into the
            // commands.
            PreventCommandExecution = true;

            // Clearing first keeps hierarchies from a previous selection out of the list.
            RemoveHierarchies();
            AddHierarchies(iCommandContext);

            DisplayGeneralProperties();
            
            GetCheckboxControlsEnabled();
            GetCheckboxControlsValue();

            DisplayExpand();

            PreventCommandExecution = false;
        }

        private void GetCheckboxControlsEnabled()
        {
            mPostedNodesCheckBox.Enabled = mCommandHierarchyShowPostedNodes.Enabled;
            mNodesWithOnlyOneChildCheckBox.Enabled = mCommandHierarchyShowNodesWithOnlyOneChild.Enabled;
        }

        private void GetCheckboxControlsValue()
        {
            // An IconId of 100 is read as checked; any other value unchecks the box.
            mPostedNodesCheckBox.Checked = mCommandHierarchyShowPostedNodes.IconId == 100 ? true : false;
            mNodesWithOnlyOneChildCheckBox.Checked = mCommandHierarchyShowNodesWithOnlyOneChild.IconId == 100 ? true : false;
        }

        protected override void DisplayGeneralProperties()
        {
            // Zero hierarchies give an empty text and key; two or more also give empty values but
            // mark a multi-selection; exactly one shows its own text and name.
            if (mHierarchies.Count == 0)
            {
                mText = "";
                mKey = "";
                mIsMultiSelection = false;
            }
            else if (mHierarchies.Count > 1)
            {
                mText = "";
                mKey = "";
                mIsMultiSelection = true;
            }
            else
            {
                CrMdHierarchy lHierarchy = mHierarchies[0];
                mText = lHierarchy.GetText();
                mKey = lHierarchy.GetName();
                mIsMultiSelection = false;
            }

            base.DisplayGeneralProperties();
        }

        private void DisplayExpand()
        {
            mPreventCommandExecution = true;
            CoCommandBase lCommand = (CoCommandBase)CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.controls.command.toggleParentBelowOrRightOfDetail");

            // The two buttons always get opposite states: IconId 100 selects up/left, and any
            // other value selects down/right.
            mExpandDownOrRightRadioButton.Checked = (lCommand.IconId == 100) ? false : true;
            mExpandUpOrLeftRadioButton.Checked = (lCommand.IconId == 100) ? true : false;

            bool lEnabled = lCommand.Enabled;
            mExpandDownOrRightRadioButton.Enabled = lEnabled;
            mExpandUpOrLeftRadioButton.Enabled = lEnabled;

            mPreventCommandExecution = false;
        }

        private void AddHierarchies(CoCommandContext iCommandContext)
        {
            if (iCommandContext == null)
            {
                return;
            }

            if (iCommandContext.Views == null)
            {
                return;
            }

            foreach (var lView in iCommandContext.Views)
            {
                // Views whose model object is not a hierarchy are skipped, so the list can be
                // shorter than Views.
                if (lView.ModelObject is CrMdHierarchy lHierarchy)
                {
                    mHierarchies.Add(lHierarchy);
                }
            }
        }

        private void RemoveHierarchies()
        {
            mHierarchies.Clear();
        }

        private void Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (mPreventCommandExecution)
            {
                return;
            }

            CoCommandBase lCommand = null;

            if (sender == mPostedNodesCheckBox)
            {
                lCommand = mCommandHierarchyShowPostedNodes;
            }

            else if (sender == mNodesWithOnlyOneChildCheckBox)
            {
                lCommand = mCommandHierarchyShowNodesWithOnlyOneChild;
            }

            // A sender other than the two checkboxes leaves no command, so nothing runs.
            if (lCommand == null)
            {
                return;
            }

            CommandProcessor.DoExecuteCommand(lCommand);
        }

        private void Expand_CheckedChanged(object sender, EventArgs e)
        {
            if (mPreventCommandExecution)
            {
                return;
            }

            CnRadioButton lRadioButton = sender as CnRadioButton;
            if (lRadioButton == null)
            {
                return;
            }

            // Switching from one radio button to the other raises CheckedChanged on both; reacting
            // only to the button that became checked runs the toggle once, not twice.
            if (!lRadioButton.Checked)
            {
                return;
            }

            CoCommandBase lCommand = (CoCommandBase)CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.controls.command.toggleParentBelowOrRightOfDetail");

            CommandProcessor.DoExecuteCommand(lCommand);
        }
    }
}
