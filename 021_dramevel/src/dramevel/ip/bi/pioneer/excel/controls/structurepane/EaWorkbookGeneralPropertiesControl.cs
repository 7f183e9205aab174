/*
 * Shows a workbook's name and its refresh and general settings as checkboxes and a dropdown, and
 * turns each user change into a command run through ControlCommandProcessor. SetWorkbook copies
 * values from the workbook model into the controls while mIgnoreEvents is raised, so those writes
 * do not come back as commands. Each change handler adds the affected property to the structure
 * pane's ignore list, runs the command, and removes the property again in a finally block.
 * StructurePane and ControlCommandProcessor must be set, and SetWorkbook called, before the user
 * changes anything, because the handlers dereference all three.
 */
using dramevel.ip.bi.pioneer.common.models;
using System;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
   /// <summary>
   /// Displays general configuration properties
   /// </summary>
   public partial class EaWorkbookGeneralPropertiesControl : UserControl, ICnThemedControl
   {
      /// <summary>
      /// Workbook model currently shown. SetWorkbook assigns it, and every change handler reads its
      /// properties both to build commands and to pick the property to ignore.
      /// </summary>
      private EaModelWbApplication mWbApp;
      private dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor mControlCommandProcessor;
      /// <summary>
      /// True only while SetWorkbook writes model values into the controls. The CheckedChanged and
      /// SelectedIndexChanged handlers return early in that case, so loading a workbook never
      /// issues commands.
      /// </summary>
      private bool mIgnoreEvents;
      /// <summary>
      /// Pane whose ignore list each handler fills for the duration of its command. A null pane
      /// makes any user change throw.
      /// </summary>
      private EaStructurePane mStructurePane;

      /// <summary>
      /// Constructor
      /// </summary>
      public EaWorkbookGeneralPropertiesControl()
      {
         // The controls must exist before the dropdown is filled, and the dropdown must hold its
         // items before SetWorkbook searches them for the stored value.
         InitializeComponent();
         RegisterThemeChanged();
         PrepareSubsequentialRefreshDropDown();
         AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         AutoScaleMode = AutoScaleMode.Font;

         // accessibility
         mNameView.AccessibleName = CoLanguageOptions.GetLocalizedText("lbl.OpQMoreBwName", "Name");

         // The group box receives mouse moves over the disabled cleanse checkbox, so that
         // checkbox's tooltip is shown and hidden from here.
         mGeneralGroupBox.MouseMove += OnMouseMoveInGeneralGroupBox;
      }

      /// <summary>
      /// Records whether the tooltip is on screen, so Show runs once per entry over the checkbox
      /// rather than on every mouse move.
      /// </summary>
      private bool _toolTipIsShown = false;
      private void OnMouseMoveInGeneralGroupBox(object sender, MouseEventArgs e)
      {
         // Child is null over empty space in the group box; the null check in the else branch
         // covers that case.
         Control child = mGeneralGroupBox.GetChildAtPoint(e.Location);
         var toolTip = _toolTip.GetToolTip(child);

         // No tooltip text means the pointer is over a child without one, or the tooltip was never
         // set because the checkbox is enabled. Hiding it and clearing the flag lets the next
         // entry show it again.
         if (string.IsNullOrWhiteSpace(toolTip))
         {
            //hide tooltip
            _toolTip.Hide(mCleanseWorkbookCheckBox);
            _toolTipIsShown = false;
         }
         else
         {
            // Only the cleanse checkbox gets a tooltip here. With its Location.X of 7 and Height
            // of 17, the tip appears at (27, 8) relative to the checkbox.
            if (child != null && child.Equals(mCleanseWorkbookCheckBox) && !_toolTipIsShown)
            {
               //move tooltip next to checkbox
               _toolTip.Show(toolTip, mCleanseWorkbookCheckBox, mCleanseWorkbookCheckBox.Location.X + 20, mCleanseWorkbookCheckBox.Height / 2);
               _toolTipIsShown = true;
            }
         }
      }

      /// <summary>
      /// Each item pairs localized display text with a constant value. SetWorkbook matches the
      /// stored model string against these values, and the selection handler writes the chosen
      /// value back, so the display text never reaches the model.
      /// </summary>
      private void PrepareSubsequentialRefreshDropDown()
      {
         string localizedTransactionOnly = CoLanguageOptions.GetLocalizedText("lbl.wbSet.refr.Transaction", "Transaction Data Only");
         string localizedLogOffAndReconnect = CoLanguageOptions.GetLocalizedText("lbl.wbSet.refr.LogOffReconn", "Log off and reconnect");

         mSubsequentialRefreshBehaviorComboBox.Items.Add(new EaComboBoxItem<string>(localizedTransactionOnly, CoConstants.SUBSEQUENT_REFRESH_TRANSACTION_DATA_ONLY));
         mSubsequentialRefreshBehaviorComboBox.Items.Add(new EaComboBoxItem<string>(localizedLogOffAndReconnect, CoConstants.SUBSEQUENT_REFRESH_LOGOFF_AND_RECONNECT));
      }

      /// <summary>
      /// Reference to command processor
      /// </summary>
      public dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor ControlCommandProcessor
      {
         get { return mControlCommandProcessor; }
         set { mControlCommandProcessor = value; }
      }

      /// <summary>
      /// Background StructurePane of EA General Tabpage tab
      /// </summary>
      public EaStructurePane StructurePane
      {
         get{return mStructurePane;}
         set{mStructurePane = value;}
      }

      /// <summary>
      /// Set new Workbook and Update GridView contents
      /// </summary>
      /// <param name="iWbApp">New Workbook to set</param>
      public void SetWorkbook(EaModelWbApplication iWbApp)
      {
         // Everything is re-enabled first, because a previous workbook may have left controls
         // disabled. The steps below disable them again where needed.
         mRefreshOnOpenCheckBox.Enabled = true;
         mForcePromptCheckBox.Enabled = true;
         mStorePromptsInWbCheckBox.Enabled = true;
         // Enabled unless the setting is fixed at Machine level and the user is not an
         // administrator. For example, a Machine-level setting and a non-admin user give a
         // disabled checkbox with the tooltip set below.
         mCleanseWorkbookCheckBox.Enabled = !DataSourceConfiguration.Instance.RemoveDataBeforeSaving.ConfigurationLevel.Equals(DrameVel.Cof.Interfaces.Configuration.ConfigurationLevel.Machine) || DrameVel.Cof.Framework.Utilities.PrivilegesService.Instance.IsAdministrator();
         if (!mCleanseWorkbookCheckBox.Enabled)
         {
            string localizedTooltipAdministratorRightsNeeded = CoLanguageOptions.GetLocalizedText("ttp.mngd.admin", "Setting can be only changed with administrator rights");
            _toolTip.SetToolTip(mCleanseWorkbookCheckBox, localizedTooltipAdministratorRightsNeeded);
         }

         mMergeVariablesCheckBox.Enabled = true;
         mSubsequentialRefreshBehaviorComboBox.Enabled = true;

         mWbApp = iWbApp;
         // Local workbooks show their own name. Other modes show DocumentHeader when it is not
         // null, and otherwise fall back to the description or the name, depending on a document
         // preference.
         if (mWbApp.WorkingMode == WorkingModes.Local)
         {
            mNameView.ValueLabel.Text = mNameView.Value = iWbApp.Workbook.Name;
         }
         else
         {
            //for BiP documents use document's description instead of name (if preference is set)
            var biprep = mWbApp.WorkingMode == WorkingModes.Boe;
            var config = new DocumentConfiguration();
            // Boe mode reads the BIP preference, and every other non-local mode reads the BW
            // preference.
            var dataSourceOk = biprep
                ? config.UseDocumentDescriptionToConstructBIPDocumentFileName.Value
                : config.UseDocumentDescriptionToConstructBWDocumentFileName.Value;

            if (dataSourceOk)
            {
               // The ?? operator falls back only when DocumentHeader is null; an empty header is
               // shown as it is.
               mNameView.ValueLabel.Text = mNameView.Value = mWbApp.DocumentHeader ?? mWbApp.DocumentDescription.StringValue;
            }
            else
            {
               mNameView.ValueLabel.Text = mNameView.Value = mWbApp.DocumentHeader ?? mWbApp.DocumentName.StringValue;
            }
         }

         // update controls
         mIgnoreEvents = true;

         // These assignments raise CheckedChanged, which the handlers ignore while mIgnoreEvents
         // is true.
         mRefreshOnOpenCheckBox.Checked = mWbApp.RefreshOnOpen.BoolValue;
         mForcePromptCheckBox.Checked = mWbApp.VariableContainer.ForcePromptOnInitialRefresh.BoolValue;
         mStorePromptsInWbCheckBox.Checked = mWbApp.VariableContainer.StorePromptsInDocument.BoolValue;
         mCleanseWorkbookCheckBox.Checked = mWbApp.Cleaned.BoolValue;
         mMergeVariablesCheckBox.Checked = mWbApp.VariableContainer.MergeVariables.BoolValue;

         // The checkboxes are disabled only after their values are set, so they still show the
         // model state while locked.
         bool actionAllowed = ProtectionCheck.Instance.IsActionAllowed();
         if (!actionAllowed)
         {
            mRefreshOnOpenCheckBox.Enabled = false;
            mForcePromptCheckBox.Enabled = false;
            mStorePromptsInWbCheckBox.Enabled = false;
            mCleanseWorkbookCheckBox.Enabled = false;
            mMergeVariablesCheckBox.Enabled = false;
         }

         // With no SubsequentRefreshDefault, the string stays empty, no item is searched, and the
         // dropdown keeps whatever selection it had.
         string subsequentRefresh = string.Empty;
         if (mWbApp.SubsequentRefreshDefault != null)
         {
            subsequentRefresh = mWbApp.SubsequentRefreshDefault.StringValue;
         }

         if (!string.IsNullOrEmpty(subsequentRefresh))
         {
            for (int i = 0; i < mSubsequentialRefreshBehaviorComboBox.Items.Count; i++)
            {
               // The comparison ignores case by lowering both sides, and the first match wins. For
               // example, a stored value that differs from an item value only in letter case still
               // selects that item.
               if (((EaComboBoxItem<string>)mSubsequentialRefreshBehaviorComboBox.Items[i]).Value.ToString().ToLower() == subsequentRefresh.ToLower())
               {
                  mSubsequentialRefreshBehaviorComboBox.SelectedIndex = i;
                  break;
               }
            }
         }

         // The combo box is disabled after its selection is made, so the locked control still
         // reflects the model.
         if (!actionAllowed)
         {
            mSubsequentialRefreshBehaviorComboBox.Enabled = false;
         }


         // From here on, user changes to the controls produce commands again.
         mIgnoreEvents = false;
      }


      
      /// <summary>
      /// EhRefreshOnOpenCheckBox_CheckedChanged
      /// </summary>
      /// <param name="sender">Event Sender</param>
      /// <param name="e">Event Arguments</param>
      private void EhRefreshOnOpenCheckBox_CheckedChanged(object sender, System.EventArgs e)
      {
         // Return if events are disabled
         if (mIgnoreEvents == true)
         {
            return;
         }

         EaSession.Instance.DoControlUserAction(this, delegate
         {
            try
            {
               // Added before the command runs and removed in finally, so the property leaves the
               // ignore list even if the command throws.
               mStructurePane.AddPropertyToBeIgnored(mWbApp.RefreshOnOpen);

               // Create command to set RefreshOnOpen
               var command = (CrCommandMultiPropertyChange)ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");

               // Set index of properties to be changed
               command.TargetModels.Add(mWbApp);

               // Get the new CoProperty and create a CommandSourceProperty clone from it
               var newProperty = (CoPropertyBool)mWbApp.RefreshOnOpen.Clone();
               // The new value is the negation of the model value, not the checkbox's Checked
               // state. The two agree while the checkbox mirrors the model; for example, a model
               // value of false gives a clone set to true.
               newProperty.BoolValue = !mWbApp.RefreshOnOpen.BoolValue;
               command.SourceProperties.Add(newProperty);

               // Execute the command
               ControlCommandProcessor.DoExecuteCommand(command);
            }
            finally
            {
               mStructurePane.RemovePropertyToBeIgnored(mWbApp.RefreshOnOpen);
            }
         });
      }

      /// <summary>
      /// EhForcePromptCheckBox_CheckedChanged
      /// </summary>
      /// <param name="sender">Event Sender</param>
      /// <param name="e">Event Arguments</param>
      private void EhForcePromptCheckBox_CheckedChanged(object sender, System.EventArgs e)
      {
         // Return if events are disabled
         if (mIgnoreEvents == true)
         {
            return;
         }

         EaSession.Instance.DoControlUserAction(this, delegate
         {
            try
            {
               // The target model here is the variable container, not the workbook, because the
               // property belongs to the container.
               mStructurePane.AddPropertyToBeIgnored(mWbApp.VariableContainer.ForcePromptOnInitialRefresh);

               // Create command to set ForcePromptOnInitialRefresh
               var command = (CrCommandMultiPropertyChange)ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");

               // Set index of properties to be changed
               command.TargetModels.Add(mWbApp.VariableContainer);

               // Get the new CoProperty and create a CommandSourceProperty clone from it
               var newProperty = (CoPropertyBool)mWbApp.VariableContainer.ForcePromptOnInitialRefresh.Clone();
               // Same toggle as the other checkboxes: the clone gets the inverse of the
               // container's current value.
               newProperty.BoolValue = !mWbApp.VariableContainer.ForcePromptOnInitialRefresh.BoolValue;
               command.SourceProperties.Add(newProperty);

               // Execute the command
               ControlCommandProcessor.DoExecuteCommand(command);
            }
            finally
            {
               mStructurePane.RemovePropertyToBeIgnored(mWbApp.VariableContainer.ForcePromptOnInitialRefresh);
            }
         });
      }

      /// <summary>
      /// EhStorePromptsInWbCheckBox_CheckedChanged
      /// </summary>
      /// <param name="sender">Event Sender</param>
      /// <param name="e">Event Arguments</param>
      private void EhStorePromptsInWbCheckBox_CheckedChanged(object sender, System.EventArgs e)
      {
         // Return if events are disabled
         if (mIgnoreEvents == true)
         {
            return;
         }

         EaSession.Instance.DoControlUserAction(this, delegate
         {
            try
            {
               // Like the force-prompt handler, this targets the variable container and toggles
               // its current value.
               mStructurePane.AddPropertyToBeIgnored(mWbApp.VariableContainer.StorePromptsInDocument);

               // Create command to set StorePromptInWorkbook
               var command = (CrCommandMultiPropertyChange)ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");

               // Set index of properties to be changed
               command.TargetModels.Add(mWbApp.VariableContainer);

               // Get the new CoProperty and create a CommandSourceProperty clone from it
               var newProperty = (CoPropertyBool)mWbApp.VariableContainer.StorePromptsInDocument.Clone();
               newProperty.BoolValue = !mWbApp.VariableContainer.StorePromptsInDocument.BoolValue;
               command.SourceProperties.Add(newProperty);

               // Execute the command
               ControlCommandProcessor.DoExecuteCommand(command);
            }
            finally
            {
               mStructurePane.RemovePropertyToBeIgnored(mWbApp.VariableContainer.StorePromptsInDocument);
            }
         });
      }

      /// <summary>
      /// EhCleanseWbCheckBox_CheckedChanged
      /// </summary>
      /// <param name="sender">Event Sender</param>
      /// <param name="e">Event Arguments</param>
      private void EhCleanseWbCheckBox_CheckedChanged(object sender, System.EventArgs e)
      {
         // Return if events are disabled
         if (mIgnoreEvents == true)
         {
            return;
         }

         EaSession.Instance.DoControlUserAction(this, delegate
         {
            try
            {
               // Targets the workbook itself. Enabling rules for this checkbox are set in
               // SetWorkbook, so a user only reaches this handler when the checkbox is enabled.
               mStructurePane.AddPropertyToBeIgnored(mWbApp.Cleaned);

               // Create command to set Cleaned
               var command = (CrCommandMultiPropertyChange)ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");

               // Set index of properties to be changed
               command.TargetModels.Add(mWbApp);

               // Get the new CoProperty and create a CommandSourceProperty clone from it
               var newProperty = (CoPropertyBool)mWbApp.Cleaned.Clone();
               newProperty.BoolValue = !mWbApp.Cleaned.BoolValue;
               command.SourceProperties.Add(newProperty);

               // Execute the command
               ControlCommandProcessor.DoExecuteCommand(command);
            }
            finally
            {
               mStructurePane.RemovePropertyToBeIgnored(mWbApp.Cleaned);
            }
         });
      }

      /// <summary>
      /// EhMergeVariablesCheckBox_CheckedChanged
      /// </summary>
      /// <param name="sender">Event Sender</param>
      /// <param name="e">Event Arguments</param>
      private void EhMergeVariablesCheckBox_CheckedChanged(object sender, System.EventArgs e)
      {
         // Return if events are disabled
         if (mIgnoreEvents == true)
         {
            return;
         }

         EaSession.Instance.DoControlUserAction(this, delegate
         {
            try
            {
               // Unlike the other handlers, this uses a separate merge command and adds no target
               // or value. The merge property is only put on the ignore list around the command.
               mStructurePane.AddPropertyToBeIgnored(mWbApp.VariableContainer.MergeVariables);

               // Create command to set MergeVariables
               var command = (CrCommandChangeMerge)ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.changeMerge");

               // Execute the command
               ControlCommandProcessor.DoExecuteCommand(command);
            }
            finally
            {
               mStructurePane.RemovePropertyToBeIgnored(mWbApp.VariableContainer.MergeVariables);
            }
         });
      }

      /// <summary>
      /// mSubsequentialRefreshBehaviorComboBox_SelectedIndexChanged
      /// </summary>
      /// <param name="sender">Event Sender</param>
      /// <param name="e">Event Arguments</param>
      private void mSubsequentialRefreshBehaviorComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         // Return if events are disabled
         if (mIgnoreEvents)
         {
            return;
         }

         EaSession.Instance.DoControlUserAction(this, () => {
            try
            {
               // A null item means nothing usable is selected, and the handler returns before
               // touching the ignore list. The finally block still runs and calls
               // RemovePropertyToBeIgnored for a property that was never added.
               var subsequentRefresh = mSubsequentialRefreshBehaviorComboBox.SelectedItem as EaComboBoxItem<string>;
               if (subsequentRefresh == null)
               {
                  return;
               }

               mStructurePane.AddPropertyToBeIgnored(mWbApp.SubsequentRefreshDefault);

               // Create command to set SubsequentRefreshDefault
               var commandMultiChange = (CrCommandMultiPropertyChange)ControlCommandProcessor
                  .GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");

               // Set index of properties to be changed
               commandMultiChange.TargetModels.Add(mWbApp);

               // Get the new CoProperty and create a CommandSourceProperty clone from it
               var property = (CoPropertyString)mWbApp.SubsequentRefreshDefault.Clone();
               // Stores the item's constant value, not its localized display text, which keeps the
               // model language-independent and matchable in SetWorkbook.
               property.StringValue = subsequentRefresh.Value.ToString();
               commandMultiChange.SourceProperties.Add(property);

               // Execute the command
               ControlCommandProcessor.DoExecuteCommand(commandMultiChange);

               // After the change, command states on the main processor are refreshed when it can
               // be reached. If either link is null, the refresh is skipped without error.
               if (ControlCommandProcessor.CommandManager != null &&
                   ControlCommandProcessor.CommandManager.MainCommandProcessor != null)
               {
                  ControlCommandProcessor.CommandManager.MainCommandProcessor.UpdateAllCommandStates(true);
               }
            }
            finally
            {
               mStructurePane.RemovePropertyToBeIgnored(mWbApp.SubsequentRefreshDefault);
            }
         });
      }

      #region CNN TEMPLATE THEME HANDLING

      /// <summary>
      /// RegisterThemeChanged
      /// </summary>
      private void RegisterThemeChanged()
      {
      }

      /// <summary>
      /// Handles the theme changed event.
      /// </summary>
      public void RefreshAccordingToTheme()
      {
      }
      #endregion
   }
}
