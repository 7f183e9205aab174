/*
 * Builds a task pane user control with a header strip and a scrolling content panel. The header
 * strip holds a right-aligned close button and a drop-down listing three pane entries. The checked
 * entry's Tag holds its TaskpaneItems value, and that value is what GetSelectedTab reports.
 * SetTaskPaneContainer must run before the Load event, because Load fills the drop-down and picks
 * the colours only when a container is set. The content panel is painted with a vertical gradient
 * whose colours Load chooses, and the drop-down is resized to the strip on load and on every size
 * change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.controls.main;

namespace dramevel.ip.bi.pioneer.controls.Taskpane {
	/// <summary>
	/// Custom 2003 Style Taskpane control.
	/// </summary>
	public class CnTaskpaneControl2003 : CnBaseControl {
		
		/// <summary>
		/// Constructor
		/// </summary>
		public CnTaskpaneControl2003() {
			// InitializeComponent creates the child controls, so the close button image and the
			// panel border can only be set after it.
			InitializeComponent();
			mCloseButton.Image = BiControls.Properties.Resources.CloseButton;
			ContentPanel.BorderStyle = BorderStyle.None;
		}

		/// <summary>
		/// Supplies the pane headers used by Load and the command processor wired to the drop-down;
		/// stays null until SetTaskPaneContainer is called.
		/// </summary>
		private CnAbstractTaskpaneBase mTaskpaneContainer = null;

		/// <summary>
		/// Sets the container of the taskpane
		/// </summary>
		/// <param name="iTaskpaneContainer">The associated Taskpane container</param>
		public void SetTaskPaneContainer(CnAbstractTaskpaneBase iTaskpaneContainer) {

			mTaskpaneContainer = iTaskpaneContainer;
			// A null container, or one without a command processor, is stored but leaves the
			// drop-down unwired. Each call with a processor adds another ProcessingFinished
			// subscription.
			if (mTaskpaneContainer != null) {
				if (mTaskpaneContainer.TaskpaneCommandProcessor != null) {
					if (mToolStripDropDown != null) {
						// The drop-down gets the processor both as its property and through
						// InitializeCommandsHandler, and its ProcessingFinishedHandler is then
						// called each time that processor finishes a command.
						mToolStripDropDown.ControlCommandProcessor = mTaskpaneContainer.TaskpaneCommandProcessor;
						mToolStripDropDown.InitializeCommandsHandler(mTaskpaneContainer.TaskpaneCommandProcessor);
						mTaskpaneContainer.TaskpaneCommandProcessor.ProcessingFinished += new CoCommandProcessor.ProcessingFinishedEventHandler(mToolStripDropDown.ProcessingFinishedHandler);
					}
				}
			}
		}

		private void CnTaskpane2003_Load(object sender, EventArgs e) {
			// Without a container the drop-down keeps its designer text and no entries, and the
			// designer colours stay in place.
			if (mTaskpaneContainer != null) {
				ToolStripMenuItem lToolStripMenuItem = null;
				// Entries are added in a fixed order: pivoting, information, structure. Each
				// header text comes from the container's pane item, and each Tag carries the enum
				// value that GetSelectedTab returns.
				lToolStripMenuItem = new ToolStripMenuItem(mTaskpaneContainer.GetTaskpaneItem(CnAbstractTaskpaneBase.TaskpaneItems.PivotingPane).Header);
				lToolStripMenuItem.Tag = CnAbstractTaskpaneBase.TaskpaneItems.PivotingPane;
				mToolStripDropDown.DropDownItems.Add(lToolStripMenuItem);
				lToolStripMenuItem = new ToolStripMenuItem(mTaskpaneContainer.GetTaskpaneItem(CnAbstractTaskpaneBase.TaskpaneItems.InformationPane).Header);
				lToolStripMenuItem.Tag = CnAbstractTaskpaneBase.TaskpaneItems.InformationPane;
				mToolStripDropDown.DropDownItems.Add(lToolStripMenuItem);
				lToolStripMenuItem = new ToolStripMenuItem(mTaskpaneContainer.GetTaskpaneItem(CnAbstractTaskpaneBase.TaskpaneItems.StructurePane).Header);
				lToolStripMenuItem.Tag = CnAbstractTaskpaneBase.TaskpaneItems.StructurePane;
				mToolStripDropDown.DropDownItems.Add(lToolStripMenuItem);
				// The first entry, the pivoting pane, starts checked and its header becomes the
				// button text, which matches GetSelectedTab's fallback.
				lToolStripMenuItem = (ToolStripMenuItem)mToolStripDropDown.DropDownItems[0];
				lToolStripMenuItem.Checked = true;
				mToolStripDropDown.Text = lToolStripMenuItem.Text;
				// Sizing runs after the entries exist so their widths and the menu height are set
				// as well.
				FixToolstripWidth();
				// Three colour schemes are possible. When the OS major version is below 6, theme
				// colours are read from visual style renderers. Later versions get fixed RGB
				// values, and system colours are used when visual styles are off. The two gradient
				// fields feed ContentPanel_Paint.
				if (Application.RenderWithVisualStyles) {
					if (Environment.OSVersion.Version.Major < 6) {
						VisualStyleRenderer lVisualStyleRenderer = new VisualStyleRenderer(VisualStyleElement.ExplorerBar.NormalGroupBackground.Normal);
						VisualStyleRenderer lVisualStyleRenderer2 = new VisualStyleRenderer(VisualStyleElement.StartPanel.PlaceList.Normal);
						mGradientStartColor = lVisualStyleRenderer2.GetColor(ColorProperty.FillColorHint);
						mGradientEndColor = lVisualStyleRenderer.GetColor(ColorProperty.GradientColor2);
						ContentPanel.BackColor = lVisualStyleRenderer2.GetColor(ColorProperty.FillColorHint);
						this.BackColor = lVisualStyleRenderer.GetColor(ColorProperty.GradientColor2);
						MyToolStrip.BackColor = lVisualStyleRenderer2.GetColor(ColorProperty.FillColorHint);
						// Only this branch also recolours the drop-down button.
						mToolStripDropDown.BackColor = lVisualStyleRenderer2.GetColor(ColorProperty.FillColorHint);
					}
					else {
						mGradientStartColor = Color.FromArgb(255, 219, 234, 253);
						mGradientEndColor = Color.FromArgb(255, 74, 122, 201);
						ContentPanel.BackColor = Color.FromArgb(255, 219, 234, 253);
						this.BackColor = Color.FromArgb(255, 196, 218, 250);
						MyToolStrip.BackColor = Color.FromArgb(255, 219, 234, 253);
					}
				}
				else {
					mGradientStartColor = SystemColors.ControlLightLight;
					mGradientEndColor = SystemColors.ControlLight;
					ContentPanel.BackColor = SystemColors.ControlLightLight;
					this.BackColor = SystemColors.Control;
					MyToolStrip.BackColor = SystemColors.ControlLightLight;
				}
			}
		}

		/// <summary>
		/// Keeps exactly one entry checked, the clicked one, and mirrors its text on the button;
		/// GetSelectedTab relies on this. The casts hold because Load adds only ToolStripMenuItem
		/// entries.
		/// </summary>
		private void mToolStripDropDown_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
			foreach (ToolStripItem lToolStripItem in mToolStripDropDown.DropDownItems) {
				if (lToolStripItem == e.ClickedItem) {
					((ToolStripMenuItem)lToolStripItem).Checked = true;
					mToolStripDropDown.Text = lToolStripItem.Text;
				}
				else {
					((ToolStripMenuItem)lToolStripItem).Checked = false;
				}
			}
		}


		/// <summary>
		/// Executes whatever command the main processor holds under ShowTaskpane. Any exception is
		/// posted to the session messenger as a critical message instead of leaving the click
		/// handler.
		/// </summary>
		private void mCloseButton_Click(object sender, EventArgs e) {
			try {

				CoCommandBase lCommand =  CnSession.Instance.CommandManager.MainCommandProcessor.GetCommand(CoSharedConstants.ShowTaskpane);
				CnSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(lCommand);
            }
			catch (Exception ex) {
				CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Critical, ex), null);
			}
		}


		/// <summary>
		/// Gets the active taskpane tab item
		/// </summary>
		/// <returns></returns>
		public CnAbstractTaskpaneBase.TaskpaneItems GetSelectedTab() {
			// Returns the Tag of the first checked entry. Before Load, without a container, or
			// with nothing checked, the loop finds nothing and the pivoting pane is returned.
			foreach (ToolStripMenuItem lToolStripMenuItem in mToolStripDropDown.DropDownItems) {
				if (lToolStripMenuItem.Checked) {
					return (CnAbstractTaskpaneBase.TaskpaneItems)lToolStripMenuItem.Tag;
				}
			}
			return CnAbstractTaskpaneBase.TaskpaneItems.PivotingPane;
		}




		/// <summary>
		/// Keeps the drop-down width tied to the strip whenever the control is resized.
		/// </summary>
		private void CnTaskpaneControl2003_SizeChanged(object sender, EventArgs e) {
			FixToolstripWidth();
		}



		private void FixToolstripWidth() {
			// Leaves room for the close button plus a 10 pixel margin; with the designer sizes,
			// 246 - 23 - 10 = 213.
			mToolStripDropDown.Width = MyToolStrip.Width - mCloseButton.Width - 10;
			// AutoSize is turned off so the explicit width and height set below are kept; the menu
			// is made as wide as the button.
			mToolStripDropDown.DropDown.AutoSize = false;
			mToolStripDropDown.DropDown.Width = mToolStripDropDown.Width;
			if (mToolStripDropDown.DropDown.Items.Count > 0) {
				// Fits three rows plus 5 pixels, measured from the second item; with 22 pixel
				// items that is 22 * 3 + 5 = 71.
				mToolStripDropDown.DropDown.Height = mToolStripDropDown.DropDown.Items[1].Height * 3 + 5;
			}
			foreach (ToolStripItem lToolStripItem in mToolStripDropDown.DropDown.Items) {
				lToolStripItem.AutoSize = false;
				lToolStripItem.Width = mToolStripDropDown.DropDown.Width;
			}
		}

		/// <summary>
		/// These defaults remain only when Load sets no colours, which happens when no container is
		/// set.
		/// </summary>
		private Color mGradientStartColor = Color.LightBlue;
		private Color mGradientEndColor = Color.DarkBlue;

		private void ContentPanel_Paint(object sender, PaintEventArgs e) {
			Graphics lGraphics = e.Graphics;

			Point lLeftPoint = new Point(0, 0);
			// Both gradient points are in panel coordinates, so the gradient spans the full panel
			// height even when only the clip rectangle is repainted.
			Point lRightPoint = new Point(0, ContentPanel.Height);

			using (LinearGradientBrush lBrush = new LinearGradientBrush(lLeftPoint, lRightPoint, mGradientStartColor, mGradientEndColor)) {
				lGraphics.FillRectangle(lBrush, e.ClipRectangle);
			}
		}


		/// <summary>
		/// Disposes the designer components, then the base control.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CnTaskpaneControl2003));
			this.MyToolStrip = new TaskPaneToolStrip();
			this.mCloseButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnToolStripButton();
			this.mToolStripDropDown = new dramevel.ip.bi.pioneer.controls.CommonControls.CnToolStripDropDownButton();
			this.ContentPanel = new System.Windows.Forms.Panel();
			this.MyToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// MyToolStrip
			// 
			this.MyToolStrip.CanOverflow = false;
			this.MyToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mCloseButton,
            this.mToolStripDropDown});
			this.MyToolStrip.Location = new System.Drawing.Point(2, 2);
			this.MyToolStrip.Name = "MyToolStrip";
			this.MyToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.MyToolStrip.Size = new System.Drawing.Size(246, 25);
			this.MyToolStrip.TabIndex = 2;
			this.MyToolStrip.Text = "toolStrip1";
			// 
			// mCloseButton
			// 
			this.mCloseButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.mCloseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.mCloseButton.ImageListKey = "";
			this.mCloseButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mCloseButton.Name = "mCloseButton";
			this.mCloseButton.Size = new System.Drawing.Size(23, 22);
			this.mCloseButton.Text = "toolStripButton1";
			this.mCloseButton.TextKey = "";
			this.mCloseButton.Click += new System.EventHandler(this.mCloseButton_Click);
			// 
			// mToolStripDropDown
			// 
			this.mToolStripDropDown.AutoSize = false;
			this.mToolStripDropDown.ControlCommandProcessor = null;
			this.mToolStripDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mToolStripDropDown.Image = ((System.Drawing.Image)(resources.GetObject("mToolStripDropDown.Image")));
			this.mToolStripDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mToolStripDropDown.Name = "mToolStripDropDown";
			this.mToolStripDropDown.Size = new System.Drawing.Size(58, 22);
			this.mToolStripDropDown.Text = "Header";
			this.mToolStripDropDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mToolStripDropDown.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mToolStripDropDown_DropDownItemClicked);
			// 
			// ContentPanel
			// 
			this.ContentPanel.AutoScroll = true;
			this.ContentPanel.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ContentPanel.Location = new System.Drawing.Point(2, 27);
			this.ContentPanel.Name = "ContentPanel";
			this.ContentPanel.Size = new System.Drawing.Size(246, 371);
			this.ContentPanel.TabIndex = 3;
			this.ContentPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ContentPanel_Paint);
			// 
			// CnTaskpane
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.ContentPanel);
			this.Controls.Add(this.MyToolStrip);
			this.MinimumSize = new System.Drawing.Size(250, 400);
			this.Name = "CnTaskpaneControl2003";
			this.Padding = new System.Windows.Forms.Padding(2);
			this.Size = new System.Drawing.Size(250, 400);
			this.Load += new System.EventHandler(this.CnTaskpane2003_Load);
			this.SizeChanged += new System.EventHandler(this.CnTaskpaneControl2003_SizeChanged);
			this.MyToolStrip.ResumeLayout(false);
			this.MyToolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		public CnToolStripDropDownButton mToolStripDropDown;
		public TaskPaneToolStrip MyToolStrip;
		public Panel ContentPanel;
		private CnToolStripButton mCloseButton;
	}
}
