/*
 * Displays a list of messages in a two-column tree of message text and severity, with each
 * message's details as child nodes, and offers Copy and Close buttons. The constructor keeps its
 * own copy of the list and fills the tree from it, skipping suppressed messages. The Copy handler
 * reads the stored list rather than the tree, so the clipboard text also contains suppressed
 * messages. The resize handler keeps the first column filling whatever width the second column
 * leaves. Dispose detaches that handler and empties the stored list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;

namespace dramevel.ip.bi.pioneer.controls.MessageHandling
{
	public class CnMessageListControl : CnBaseControl
	{
		#region private members
		/// <summary>
		/// Holds every message passed to the constructor, suppressed ones included; only
		/// CopyButton_Click reads it.
		/// </summary>
		private readonly List<CoMessage> _messages = new List<CoMessage>();
		#endregion private members

        #region constructor & destructor

        public CnMessageListControl(List<CoMessage> messages)
        {
            InitializeComponent();
            // Copies the references into a separate list, so adding or removing items in the
            // caller's list afterwards does not change what Copy produces.
            _messages.AddRange(messages);
            PopulateMessageList(messages);

            messageTreeView.Resize += MessageTreeView_Resize;
            // The handler is attached only after InitializeComponent has set the size, so it is
            // called once here to apply the column sizing now; it ignores sender and e, so nulls
            // are fine.
            MessageTreeView_Resize(null, null);
	    }

		/// <summary>
		/// Because this uses 'new' instead of override, it runs only when called through a
		/// CnMessageListControl reference; base.Dispose() then reaches the Dispose(bool) override
		/// below.
		/// </summary>
		public new void Dispose()
		{
			_messages.Clear();
			messageTreeView.Resize -= MessageTreeView_Resize;
			base.Dispose();
		}
		#endregion constructor & destructor

		#region private methods
		private void MessageTreeView_Resize(object sender, EventArgs e)
		{
			// For example, a client width of 430 and a second column of 80 give the first column
			// 350, so the two columns span the view.
			messageTreeView.Columns[0].Width =  messageTreeView.ClientSize.Width - messageTreeView.Columns[1].Width;
		}

		private void PopulateMessageList(List<CoMessage> messages)
		{
			foreach (CoMessage message in messages)
			{
				if (!message.IsSuppressed)
				{
					TreeNodeAdv treeNodeParent = CreateTreeNodeFromMessage(message);
					// The same image is given to all three node states, so the icon does not
					// change when a node is expanded or collapsed.
					switch (message.Severity)
					{
						case CoeMessageType.Error:
							treeNodeParent.NoChildrenImage = CoSharedImageList.GetImage(CoSharedImageList.MessagesEnum.Error,
								                                                            CoSharedImageList.ImageSizesEnum.Image16x16);
							treeNodeParent.ClosedImage = treeNodeParent.NoChildrenImage;
							treeNodeParent.OpenImage = treeNodeParent.NoChildrenImage;
							break;
						case CoeMessageType.Warning:
							treeNodeParent.NoChildrenImage = CoSharedImageList.GetImage(CoSharedImageList.MessagesEnum.Error,
								                                                            CoSharedImageList.ImageSizesEnum.Image16x16);
							treeNodeParent.ClosedImage = treeNodeParent.NoChildrenImage;
							treeNodeParent.OpenImage = treeNodeParent.NoChildrenImage;
							break;
						case CoeMessageType.Success:
							treeNodeParent.NoChildrenImage = CoSharedImageList.GetImage(CoSharedImageList.MessagesEnum.Info,
								                                                            CoSharedImageList.ImageSizesEnum.Image16x16);
							treeNodeParent.ClosedImage = treeNodeParent.NoChildrenImage;
							treeNodeParent.OpenImage = treeNodeParent.NoChildrenImage;
							break;
						default:
							treeNodeParent.NoChildrenImage = CoSharedImageList.GetImage(CoSharedImageList.MessagesEnum.Info,
								                                                            CoSharedImageList.ImageSizesEnum.Image16x16);
							treeNodeParent.ClosedImage = treeNodeParent.NoChildrenImage;
							treeNodeParent.OpenImage = treeNodeParent.NoChildrenImage;
							break;
					}

					// Details are nested one level only; a detail's own Details are not added, and
					// child nodes get no image.
					foreach (CoMessage mess in message.Details)
					{
						TreeNodeAdv treeNodeChild = CreateTreeNodeFromMessage(mess);
						treeNodeParent.Nodes.Add(treeNodeChild);
					}

					messageTreeView.Nodes.Add(treeNodeParent);
				}
			}
		}

		private TreeNodeAdv CreateTreeNodeFromMessage(CoMessage message)
		{
			// Multiline together with the designer's AutoAdjustMultiLineHeight lets long message
			// text wrap onto taller rows.
			TreeNodeAdv treeNode = new TreeNodeAdv { Multiline = true, Font = messageTreeView.Font, Text = message.MessageText };
			// Fills the Category column with the severity's enum name.
			TreeNodeAdvSubItem subItem = new TreeNodeAdvSubItem { Font = messageTreeView.Font, Text = message.Severity.ToString()};
			treeNode.SubItems.Add(subItem);

			return treeNode;
		}
		#endregion private methods

		#region event handling
		private void CloseButton_Click(object sender, EventArgs e)
		{
			// ParentForm is null when the control is not hosted in a form, and then nothing
			// happens.
			ParentForm?.Close();
		}

		private void CopyButton_Click(object sender, EventArgs e)
		{
			// For example, an Error "Disk full" with one detail "C:" gives "Error: Disk full", a
			// tab-indented "C:" line, a blank line and a dashed separator line.
			string sText = "";
			foreach (CoMessage mess in _messages)
			{
				sText += string.Format("{0}: {1}\r\n", mess.Severity, mess.MessageText);
				foreach (CoMessage detailMess in mess.Details)
				{
					sText += "\t" + detailMess.MessageText + "\r\n";
				}
				sText += "\r\n-----------------------------\r\n";
			}
			Clipboard.SetText(sText);
		}
		#endregion event handling

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			TreeNodeAdvSubItemStyleInfo treeNodeAdvSubItemStyleInfo1 = new TreeNodeAdvSubItemStyleInfo();
			TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new TreeNodeAdvStyleInfo();
			TreeColumnAdvStyleInfo treeColumnAdvStyleInfo1 = new TreeColumnAdvStyleInfo();
			TreeColumnAdv treeColumnAdv1 = new TreeColumnAdv();
			TreeColumnAdv treeColumnAdv2 = new TreeColumnAdv();
			this.closeButton = new CnButton();
			this.messageTreeView = new CnMultiColumnTreeView();
			this.copyButton = new CnButton();
			((System.ComponentModel.ISupportInitialize)(this.messageTreeView)).BeginInit();
			this.SuspendLayout();
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButton.ImageListKey = "";
			this.closeButton.Location = new System.Drawing.Point(362, 160);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 2;
			this.closeButton.Text = "Close";
			this.closeButton.TextKey = "";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// messageTreeView
			// 
			this.messageTreeView.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.messageTreeView.AutoAdjustMultiLineHeight = true;
			treeNodeAdvSubItemStyleInfo1.LineAlignment = System.Drawing.StringAlignment.Near;
			treeNodeAdvStyleInfo1.ThemesEnabled = false;
			treeColumnAdvStyleInfo1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.messageTreeView.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard - SubItem", treeNodeAdvSubItemStyleInfo1),
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard", treeNodeAdvStyleInfo1),
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard - Column", treeColumnAdvStyleInfo1)});
			treeColumnAdv1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			treeColumnAdv1.Highlighted = false;
			treeColumnAdv1.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			treeColumnAdv1.Text = "Message";
			treeColumnAdv1.VerticalAlignment = System.Drawing.StringAlignment.Near;
			treeColumnAdv1.Width = 350;
			treeColumnAdv2.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			treeColumnAdv2.Highlighted = false;
			treeColumnAdv2.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			treeColumnAdv2.Text = "Category";
			treeColumnAdv2.VerticalAlignment = System.Drawing.StringAlignment.Near;
			treeColumnAdv2.Width = 80;
			this.messageTreeView.Columns.AddRange(new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv[] {
            treeColumnAdv1,
            treeColumnAdv2});
			this.messageTreeView.ColumnsHeaderBackground = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
			this.messageTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.messageTreeView.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.messageTreeView.HelpTextControl.Location = new System.Drawing.Point(0, 0);
			this.messageTreeView.HelpTextControl.Name = "m_helpText";
			this.messageTreeView.HelpTextControl.Size = new System.Drawing.Size(49, 15);
			this.messageTreeView.HelpTextControl.TabIndex = 0;
			this.messageTreeView.HelpTextControl.Text = "help text";
			this.messageTreeView.Location = new System.Drawing.Point(3, 3);
			this.messageTreeView.Name = "messageTreeView";
			this.messageTreeView.Size = new System.Drawing.Size(434, 151);
			this.messageTreeView.TabIndex = 4;
			this.messageTreeView.Text = "cnMultiColumnTreeView1";
			this.messageTreeView.ThemesEnabled = false;
			this.messageTreeView.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
			this.messageTreeView.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.messageTreeView.ToolTipControl.Location = new System.Drawing.Point(0, 0);
			this.messageTreeView.ToolTipControl.Name = "m_toolTip";
			this.messageTreeView.ToolTipControl.Size = new System.Drawing.Size(41, 15);
			this.messageTreeView.ToolTipControl.TabIndex = 1;
			this.messageTreeView.ToolTipControl.Text = "toolTip";
			// 
			// copyButton
			// 
			this.copyButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.copyButton.ImageListKey = "";
			this.copyButton.Location = new System.Drawing.Point(281, 160);
			this.copyButton.Name = "copyButton";
			this.copyButton.Size = new System.Drawing.Size(75, 23);
			this.copyButton.TabIndex = 5;
			this.copyButton.Text = "Copy";
			this.copyButton.TextKey = "";
			this.copyButton.UseVisualStyleBackColor = true;
			this.copyButton.Click += new System.EventHandler(this.CopyButton_Click);
			// 
			// CnMessageListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.copyButton);
			this.Controls.Add(this.messageTreeView);
			this.Controls.Add(this.closeButton);
			this.Name = "CnMessageListControl";
			this.Size = new System.Drawing.Size(440, 186);
			((System.ComponentModel.ISupportInitialize)(this.messageTreeView)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Windows controls
		private CnButton closeButton;
		private CnMultiColumnTreeView messageTreeView;
		private CnButton copyButton;
		#endregion Windows controls
	}
}
