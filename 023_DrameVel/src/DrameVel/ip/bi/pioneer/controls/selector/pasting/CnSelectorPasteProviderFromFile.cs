/*
 * Supplies paste text by letting the user pick a file. Invoke runs the base step, then stores the
 * whole file's text in _textFromSource. The open dialog is owned by the Office application's
 * window and offers .txt files first, with an all-files option. It yields an empty string when the
 * user does not confirm with OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.pasting;

namespace dramevel.ip.bi.pioneer.controls.selector.pasting
{
    [Serializable()]
    internal class CnSelectorPasteProviderFromFile : CrSelectorPasteProviderBase
    {
        public CnSelectorPasteProviderFromFile()
            : base()
        {

        }

        public override void Invoke()
        {

            base.Invoke();
            _textFromSource = GetTextFromFile();
        }
        private string GetTextFromFile()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Multiselect = false;
            string lTxtFiles = CoLanguageOptions.GetLocalizedText("btn.PasteFile.TxtFiles", "Txt files");
            string lAllFiles = CoLanguageOptions.GetLocalizedText("btn.PasteFile.AllFiles", "All files");
            openFileDialog1.Filter = lTxtFiles + " (*.txt)|*.txt|" + lAllFiles + " (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog(new CrWin32Window(
                new System.IntPtr(CrSession.Instance.OfficeApplication.Hwnd))) == System.Windows.Forms.DialogResult.OK)
            {
                // Reads the entire file as one string; read errors are not caught here and pass to
                // the caller of Invoke.
                return File.ReadAllText(openFileDialog1.FileName);
            }

            return string.Empty;
        }
    }
}
