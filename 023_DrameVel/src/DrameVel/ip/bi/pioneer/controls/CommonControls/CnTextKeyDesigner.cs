/*
 * A design-time property editor that picks a text key for a string property through a modal
 * CnTextkeySelection dialog. Before the dialog opens, it receives the edited control's current
 * text and a preselected key group that depends on the control's type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using dramevel.ip.bi.pioneer.controls.UIFramework;


namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    class CnTextKeyDesigner : UITypeEditor
    {
        public CnTextKeyDesigner()
            : base()
        {
        }

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Only a string value with an editor service available opens the dialog; any other value
        /// comes back unchanged. Both CnBaseControl and CnBaseDialog map to the WindowTitle group.
        /// A control type not in the list leaves the group selection as the dialog set it.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext iContext, IServiceProvider iProvider, object cValue)
        {
            if (iProvider != null)
            {
                IWindowsFormsEditorService LEditorService = iProvider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                if (LEditorService != null && cValue != null && cValue is string)
                {
                    CnTextkeySelection LFont = new CnTextkeySelection(LEditorService);
                    LFont.TextKey = cValue.ToString();
                    Control LControl = iContext.Instance as Control;                    
                    if (LControl != null)
                    {
                        LFont.Text = LControl.Text;
                    }
                    // Any exception while preselecting the group is ignored, and the dialog is
                    // still loaded and shown.
                    try
                    {
                        if (LControl is CnComboBox)
                        {
                            SelectItemThatStartsWith("ComboBox", LFont.cmbKeyGroup);
                        }
                        else if (LControl is CnCheckBox)
                        {
                            SelectItemThatStartsWith("CheckBox", LFont.cmbKeyGroup);
                        }
                        else if (LControl is CnGroupBox)
                        {
                            SelectItemThatStartsWith("Groupbox", LFont.cmbKeyGroup);
                        }
                        else if (LControl is CnLabel)
                        {
                            SelectItemThatStartsWith("Label", LFont.cmbKeyGroup);
                        }
                        else if (LControl is CnButton)
                        {
                            SelectItemThatStartsWith("Button", LFont.cmbKeyGroup);
                        }
                        else if (LControl is CnBaseControl)
                        {
                            SelectItemThatStartsWith("WindowTitle", LFont.cmbKeyGroup);
                        }
                        else if (LControl is CnBaseDialog)
                        {
                            SelectItemThatStartsWith("WindowTitle", LFont.cmbKeyGroup);
                        }
                        else if (LControl is CnRadioButton)
                        {
                            SelectItemThatStartsWith("Radiobutton", LFont.cmbKeyGroup);
                        }

                    }
                    catch
                    {
                    }
                    
                    // Loading runs after the group preselection and before the dialog is shown.
                    LFont.TextkeySelectionLoad();
                    LEditorService.ShowDialog(LFont);
                    cValue = LFont.TextKey;
                    LFont.Dispose();
                    LFont = null;
                }
            }
            return cValue;

        }
        /// <summary>
        /// Checks every item without stopping, so when several items start with the text, the last
        /// one stays selected. If none match, the selection does not change. The match is
        /// case-sensitive, so "Groupbox" does not match an item that starts with "GroupBox".
        /// </summary>
        private void SelectItemThatStartsWith(string iText, ComboBox cComboBox)
        {
            foreach (object LItem in cComboBox.Items)
            {
                if (LItem.ToString().StartsWith(iText))
                {
                    cComboBox.SelectedItem = LItem;
                }
            }
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext iContext)
        {
            return false;
        }
    }
}
