/*
 * A design-time property editor that picks an image list key for a string property through a modal
 * CnImageListKeySelection dialog.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    class CnImageListKeyDesigner : UITypeEditor
    {
        public CnImageListKeyDesigner()
            : base()
        {
        }

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// The dialog opens only when an editor service is available and the current value is a
        /// string. In every other case the value comes back unchanged. Otherwise the result is
        /// whatever key the dialog holds when it closes, and the dialog is disposed afterwards.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext iContext, IServiceProvider iProvider, object cValue)
        {
            if (iProvider != null)
            {
                IWindowsFormsEditorService LEditorService = iProvider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                if (LEditorService != null && cValue != null && cValue is string)
                {
                    CnImageListKeySelection LFont = new CnImageListKeySelection(LEditorService);
                    LFont.ImageListKey = (string)cValue;
                    LEditorService.ShowDialog(LFont);
                    cValue = LFont.ImageListKey;
                    LFont.Dispose();
                    LFont = null;
                }
            }
            return cValue;

        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return false;
        }
    }
}
