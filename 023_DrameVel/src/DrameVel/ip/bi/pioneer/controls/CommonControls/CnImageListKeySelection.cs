/*
 * Design-time dialog for typing an image key. The preview follows every keystroke by looking the
 * key up in the shared image list, and the typed text becomes ImageListKey only when OK is
 * pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using dramevel.ip.bi.pioneer.common.Images;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Design-time dialog of <see cref="CnImageListKeyDesigner"/>: picks the key of an image of the
    /// shared image list and shows the image. Cancel keeps the previous key.
    /// </summary>
    public class CnImageListKeySelection : Form
    {
        private readonly IWindowsFormsEditorService mEditorService;
        private string mImageListKey = "";

        private TextBox mKeyTextBox;
        private PictureBox mPreview;
        private Button mOkButton;
        private Button mCancelButton;

        public CnImageListKeySelection(IWindowsFormsEditorService editorService)
        {
            mEditorService = editorService;
            InitializeComponent();
        }

        public string ImageListKey
        {
            get { return mImageListKey; }
            set
            {
                // Null becomes empty; writing the text box also refreshes the preview through its
                // TextChanged handler.
                mImageListKey = value ?? "";
                mKeyTextBox.Text = mImageListKey;
            }
        }

        private void UpdatePreview()
        {
            // Dots are replaced by underscores before the lookup, so key a.b shows the image named
            // a_b; an empty key clears the preview.
            mPreview.Image = string.IsNullOrEmpty(mKeyTextBox.Text) ? null : CoSharedImageList.GetImageByName(mKeyTextBox.Text.Replace('.', '_'));
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Only here is the typed text taken over.
            mImageListKey = mKeyTextBox.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            mKeyTextBox = new TextBox();
            mPreview = new PictureBox();
            mOkButton = new Button();
            mCancelButton = new Button();
            SuspendLayout();

            mKeyTextBox.Location = new Point(12, 12);
            mKeyTextBox.Size = new Size(260, 20);
            mKeyTextBox.TextChanged += (s, e) => UpdatePreview();

            mPreview.Location = new Point(12, 40);
            mPreview.Size = new Size(32, 32);
            mPreview.SizeMode = PictureBoxSizeMode.Zoom;

            mOkButton.Text = "OK";
            mOkButton.Location = new Point(116, 84);
            mOkButton.Click += OkButton_Click;

            mCancelButton.Text = "Cancel";
            mCancelButton.Location = new Point(197, 84);
            mCancelButton.Click += CancelButton_Click;

            AcceptButton = mOkButton;
            CancelButton = mCancelButton;
            ClientSize = new Size(284, 119);
            Controls.Add(mKeyTextBox);
            Controls.Add(mPreview);
            Controls.Add(mOkButton);
            Controls.Add(mCancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Image Key";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
