/*
 * Lets the user type a text key and previews its localized text as it is typed. The caller sets
 * TextKey, calls TextkeySelectionLoad to fill the box and the preview, shows the dialog, and reads
 * TextKey back afterwards, which only OK changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Design-time dialog of <see cref="CnTextKeyDesigner"/>: picks the key of a control's
    /// localized text and shows the text it stands for.
    /// </summary>
    public class CnTextkeySelection : Form
    {
        private readonly IWindowsFormsEditorService mEditorService;
        private string mTextKey = "";

        /// <summary>The group of keys, chosen by the kind of control the key is for.</summary>
        public ComboBox cmbKeyGroup;
        private TextBox mKeyTextBox;
        private Label mPreviewLabel;
        private Button mOkButton;
        private Button mCancelButton;

        public CnTextkeySelection(IWindowsFormsEditorService editorService)
        {
            mEditorService = editorService;
            InitializeComponent();
        }

        public string TextKey
        {
            get { return mTextKey; }
            // A null key is stored as empty, so the getter never returns null.
            set { mTextKey = value ?? ""; }
        }

        /// <summary>
        /// Shows the current key and its text.
        /// </summary>
        public void TextkeySelectionLoad()
        {
            mKeyTextBox.Text = mTextKey;
            UpdatePreview();
        }

        private void UpdatePreview()
        {
            // An empty key previews the dialog title itself; otherwise the title is passed to
            // GetLocalizedText as the second argument, alongside the key.
            mPreviewLabel.Text = string.IsNullOrEmpty(mKeyTextBox.Text) ? Text : CoLanguageOptions.GetLocalizedText(mKeyTextBox.Text, Text);
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            mTextKey = mKeyTextBox.Text;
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
            cmbKeyGroup = new ComboBox();
            mKeyTextBox = new TextBox();
            mPreviewLabel = new Label();
            mOkButton = new Button();
            mCancelButton = new Button();
            SuspendLayout();

            cmbKeyGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbKeyGroup.Items.AddRange(new object[] { "Button", "CheckBox", "ComboBox", "Groupbox", "Label", "Radiobutton", "WindowTitle" });
            cmbKeyGroup.Location = new Point(12, 12);
            cmbKeyGroup.Size = new Size(260, 21);

            mKeyTextBox.Location = new Point(12, 40);
            mKeyTextBox.Size = new Size(260, 20);
            mKeyTextBox.TextChanged += (s, e) => UpdatePreview();

            mPreviewLabel.Location = new Point(12, 68);
            mPreviewLabel.Size = new Size(260, 20);

            mOkButton.Text = "OK";
            mOkButton.Location = new Point(116, 96);
            mOkButton.Click += OkButton_Click;

            mCancelButton.Text = "Cancel";
            mCancelButton.Location = new Point(197, 96);
            mCancelButton.Click += CancelButton_Click;

            AcceptButton = mOkButton;
            CancelButton = mCancelButton;
            ClientSize = new Size(284, 131);
            Controls.Add(cmbKeyGroup);
            Controls.Add(mKeyTextBox);
            Controls.Add(mPreviewLabel);
            Controls.Add(mOkButton);
            Controls.Add(mCancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Text Key";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
