/*
 * Shows a worksheet's name and type in a pane and lets the user change the type through a combo
 * box, which runs a change-worksheet-type command. The constructor fills the combo with three
 * display-name-to-id pairs. SetWorksheet binds a sheet, decides whether the combo is shown or
 * replaced by a plain label, and selects the current type before the selection handler is attached
 * again. The handler clones the command from ControlCommandProcessor and runs it there, so that
 * processor must be set before the user can change the selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrameVel.Cof.Interfaces.Excel;
using BiExcelBase.commands;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    /// <summary>
    /// User control for displaying and changing the selected worksheet properties.
    /// </summary>
    public class EaSheetPropertiesControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The worksheet the control is bound to.
        /// </summary>
        private EaWorksheet mWorksheet;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CnPropertyView mNameView;
        private CnPropertyViewComboBox mSheetTypeComboBox;

        /// <summary>
        /// Create a new SheetTypeProperties.
        /// </summary>
        public EaSheetPropertiesControl()
        {
            InitializeComponent();
            // Keys are display names and values are type ids. SetWorksheet looks up ids with
            // ContainsValue, and the combo's SelectedValue yields an id. Add throws if two of
            // these types share a display name.
            Dictionary<string, string> lDict = new Dictionary<string, string>();
            lDict.Add(CofWorksheetTypeGlobals.NeutralWorksheetType.DisplayName, CofWorksheetTypeGlobals.NeutralWorksheetType.Id);
            lDict.Add(CofWorksheetTypeGlobals.NonCofWorksheetType.DisplayName, CofWorksheetTypeGlobals.NonCofWorksheetType.Id);
            lDict.Add(LoaderGlobals.AoWorksheetType.DisplayName, LoaderGlobals.AoWorksheetType.Id);
            mSheetTypeComboBox.Values = lDict;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #region Command Processor Property
        /// <summary>
        /// The command processor to which the clones will be handed over.
        /// </summary>
        /// <value>
        /// The command processor for MS Excel controls.
        /// </value>
        public CoCommandProcessor ControlCommandProcessor { get; set; }
        #endregion

        /// <summary>
        /// Binds the control to a worksheet.
        /// </summary>
        /// <param name="iSheet">The worksheet to bind to.</param>
        public void SetWorksheet(EaWorksheet iSheet)
        {
            // Detached first so that setting SelectedValue or SelectedIndex below does not fire
            // the handler and issue a command for the sheet's own current type. It is attached
            // again only at the end of the branch for a non-null type.
            mSheetTypeComboBox.ComboBox.SelectedValueChanged -= WorksheetTypeComboBox_SelectedValueChanged;

            mWorksheet = iSheet;
            mNameView.ValueLabel.Text = mNameView.Value = iSheet.Worksheet.Name;
            if (iSheet.CofWorksheet.WorksheetType != null)
            {
                ICofWorksheetType lType = iSheet.CofWorksheet.WorksheetType;
                // Sheets of the neutral or non-Cof type can always be switched, so the combo stays
                // visible for them.
                if (lType.Id.Equals(CofWorksheetTypeGlobals.NeutralWorksheetType.Id)
                     || lType.Id.Equals(CofWorksheetTypeGlobals.NonCofWorksheetType.Id))
                {
                    mSheetTypeComboBox.ComboBoxVisible = true;
                }
                else
                {
                    mSheetTypeComboBox.ComboBoxVisible = false;
                    // For any other type the combo is hidden by default. An AO sheet shows it only
                    // while it holds no FDD, Udf or grid item; for example, an AO sheet with one
                    // grid item keeps the combo hidden.
                    if(lType.Id.Equals( LoaderGlobals.AoWorksheetType.Id))
                    {
                        mSheetTypeComboBox.ComboBoxVisible = true;
                        if(iSheet.ItemList != null && iSheet.ItemList.Count > 0)
                        {
                            foreach(CrModelItem lItem in iSheet.ItemList)
                            {
                                if(lItem is EaFddItem || lItem is EaUdfItem || lItem is EaItemGrid)
                                {
                                    mSheetTypeComboBox.ComboBoxVisible = false;
                                    break;
                                }
                            }   
                        }
                    }
                    
                }
                

                // A type that is not one of the three entries cannot be picked. The selection is
                // cleared, the combo is hidden, and the type's display name is shown as a
                // read-only label.
                if (mSheetTypeComboBox.Values.ContainsValue(iSheet.CofWorksheet.WorksheetType.Id))
                {
                    mSheetTypeComboBox.ComboBox.SelectedValue = iSheet.CofWorksheet.WorksheetType.Id;
                }
                else
                {
                    mSheetTypeComboBox.ComboBox.SelectedIndex = -1;
                    mSheetTypeComboBox.ComboBoxVisible = false;
                    mSheetTypeComboBox.LabelText = iSheet.CofWorksheet.WorksheetType.DisplayName;
                }
                mSheetTypeComboBox.ComboBox.SelectedValueChanged += WorksheetTypeComboBox_SelectedValueChanged;
            }
        }

        /// <summary>
        /// When the user selects a new value in the worksheet type combobox.
        /// </summary>
        /// <param name="sender"> The ComboBox object. </param>
        /// <param name="e"> The event arguments. </param>
        private void WorksheetTypeComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            //ignore if command processor is in use by another command
            if (ControlCommandProcessor.IsExecutingCommand)
            {
                // A selection change during another command's execution is dropped and issues no
                // new command.
                return;
            }

            // The `as` cast yields null if the clone is not an EaCommandChangeWorksheetType.
            // SelectedValue is null after SelectedIndex was set to -1. Either case ends without a
            // command.
            EaCommandChangeWorksheetType lCommand = ControlCommandProcessor.GetCommandClone(CoSharedConstants.ChangeWorksheetType) as EaCommandChangeWorksheetType;
            if (lCommand == null || mSheetTypeComboBox.ComboBox.SelectedValue == null)
            {
                return;
            }
            lCommand.TargetWorksheet = mWorksheet;
            // Maps the selected id back to a worksheet type object through the AO type's lookup.
            lCommand.TargetWorksheetType = LoaderGlobals.AoWorksheetType.GetWorksheetTypeFromId(mSheetTypeComboBox.ComboBox.SelectedValue.ToString());

            // no command needed if subtype is already set
            if (lCommand.TargetWorksheet.CofWorksheet.WorksheetType == lCommand.TargetWorksheetType)
            {
                return;
            }
            // The command is only run when the target type differs from the sheet's current type,
            // so reselecting the current entry does nothing.
            ControlCommandProcessor.DoExecuteCommand(lCommand);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The handler is detached before anything else, whatever the value of disposing, so
            // the combo can no longer start commands for this control.
            mSheetTypeComboBox.ComboBox.SelectedValueChanged -= WorksheetTypeComboBox_SelectedValueChanged;
            if (disposing && components != null)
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
            this.mNameView = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyView();
            this.mSheetTypeComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyViewComboBox();
            this.SuspendLayout();
            // 
            // mNameView
            // 
            this.mNameView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mNameView.HeaderTextKey = "lbl.SheetName";
            this.mNameView.Location = new System.Drawing.Point(0, 0);
            this.mNameView.Margin = new System.Windows.Forms.Padding(0);
            this.mNameView.Name = "mNameView";
            this.mNameView.Size = new System.Drawing.Size(198, 30);
            this.mNameView.TabIndex = 0;
            // 
            // mSheetTypeComboBox
            // 
            this.mSheetTypeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mSheetTypeComboBox.ComboBoxVisible = true;
            this.mSheetTypeComboBox.HeaderTextKey = "lbl.SheetType";
            this.mSheetTypeComboBox.LabelText = "mValueLabel";
            this.mSheetTypeComboBox.Location = new System.Drawing.Point(0, 39);
            this.mSheetTypeComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.mSheetTypeComboBox.Name = "mSheetTypeComboBox";
            this.mSheetTypeComboBox.Size = new System.Drawing.Size(198, 43);
            this.mSheetTypeComboBox.TabIndex = 1;
            this.mSheetTypeComboBox.Values = null;
            // 
            // EaSheetPropertiesControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mSheetTypeComboBox);
            this.Controls.Add(this.mNameView);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EaSheetPropertiesControl";
            this.Size = new System.Drawing.Size(198, 400);
            this.ResumeLayout(false);

        }
    }
}
