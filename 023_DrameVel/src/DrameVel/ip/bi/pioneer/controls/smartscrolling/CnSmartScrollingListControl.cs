/*
 * Shows a large list of model entries by keeping only the item controls for the visible window in
 * the list panel, not one control per entry. The constructor hands mItems and the component
 * factory to a CrListScrollingManager, which decides which controls make up the window and what
 * range the custom vertical scroll bar has. RefreshItemList drives a redraw: it toggles the
 * empty-list label, syncs the scroll bar from the manager and calls UpdateControls, which clears
 * the panel and refills it from the manager's GetControls while hooking each item's events.
 * Scroll-bar moves, wheel steps, size changes and changes in panel scroll visibility all go
 * through the manager and end in a control rebuild. The file also defines the event-args class and
 * the item control base class that the manager positions and sizes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.pioneerlist;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.ui.smartscrolling;

namespace dramevel.ip.bi.pioneer.controls.smartscrolling
{
	/// <summary>
	/// Replaces the CnListControl by a list control handling >1500 items
	/// </summary> 
	public class CnSmartScrollingListControl : UserControl
	{
		/// <summary> Factory creating the controls for the list items</summary>
		private ICrComponentFactory<ICrModelEntry> mComponentFactory;

		/// <summary> Manager to handle the scroll logic</summary>
		private CrListScrollingManager<ICrModelEntry> mScrollingManager;

		/// <summary> The dock panel hosting all the list items</summary>
		protected CnPanel mListPanel;

		/// <summary>
		/// Set to false by BeginUpdate and back to true by EndUpdate; besides the LayoutActive
		/// property, nothing in this class reads it.
		/// </summary>
		private bool mLayoutActive = true;
		/// <summary> All selector items which are not included in the panel. But the scrollinmanager
		/// has access to this items to reduce the amound of objects </summary>
		private IList<ICrModelEntry> mItems;

		/// <summary> Label shown, if no elements have been set</summary>
		protected CnLabel mNoElementLabel;

		/// <summary>
		/// Marks whether the border is drawn
		/// </summary>
		private bool mDrawBorder = true;

		/// <summary>
		/// Marks if the vertical border is still visible
		/// </summary>
		private bool mVerticalBorderVisible;

		/// <summary>
		/// show a string on the mouse over the delete button
		/// </summary>
		private string mToolTipTextDeleteButton = String.Empty;

		/// <summary>
		/// Width of the subitem, if null the items width is used
		/// </summary>
		private int? mSubItemWidth = null;

		/// <summary>
		/// Localization key for the empty-list text; assigning null through NoItemsTextKey stores
		/// an empty string instead.
		/// </summary>
		private String mTextKey = "";
		private String mImageKey = "";
		/// <summary>
		/// Created with the components container in InitializeComponent; holds delete-button and
		/// range-label tooltips and is disposed in the Disposed handler.
		/// </summary>
		private ToolTip mToolTip;
		private IContainer components;
		/// <summary>
		/// Separate scroll bar whose range and value come from the scrolling manager, because the
		/// panel only ever holds the visible window of items.
		/// </summary>
		private VScrollBar mVScrollBar;
		private TableLayoutPanel mTableLayoutPanel;
		private GroupBox groupBox1;
		/// <summary>
		/// When null, UpdateControls leaves each item control at its own height.
		/// </summary>
		private int? mSubItemHeight;

		public CnSmartScrollingListControl(ICrComponentFactory<ICrModelEntry> iComponentFactory)
			: base()
		{
			// Must run first: mNoElementLabel, mListPanel and mToolTip are created here and used
			// by the following lines.
			InitializeComponent();
			this.Disposed += new EventHandler(CnSmartScrollingListControl_Disposed);
			Load += new EventHandler(OnLoad);


			// If the shared image list has no such image, the label keeps the image it got in
			// InitializeComponent.
			Image lImage = CoSharedImageList.GetImage(CoSharedImageList.SelectorEnum.Nomembers, CoSharedImageList.ImageSizesEnum.Image16x16);
			if (lImage != null)
			{
				mNoElementLabel.Image = lImage;
			}
			// Localized with "Remove" as fallback; read every time UpdateControls assigns
			// delete-button tooltips.
			this.mToolTipTextDeleteButton = CoLanguageOptions.GetLocalizedText("btn.list.Remove", "Remove");
			mItems = new List<ICrModelEntry>();
			mComponentFactory = iComponentFactory;
			// mItems is created just above so the manager is built over the list this control
			// fills through AddItem and RemoveItem.
			mScrollingManager = new CrListScrollingManager<ICrModelEntry>(mItems, mComponentFactory);
			// Only the designer height is known at this point; OnLoad and the SizeChanged handler
			// replace it with real panel dimensions.
			mScrollingManager.ContainerHeight = mListPanel.Height;
			CnMouseWheelHandler.Add(this, new Action<MouseEventArgs>(MyOnMouseWheel));
		}

		/// <summary>
		/// Loads the smart scrolling list control
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Eventargs</param>
		private void OnLoad(object sender, System.EventArgs e)
		{
			// Panel size is final once the control loads, so the manager's window is recomputed
			// from it.
			mScrollingManager.ContainerHeight = mListPanel.Height;
			mScrollingManager.ContainerWidth = mListPanel.Width;
		}


		/// <summary> Handles mouse wheel over scroll area</summary>
		private void MyOnMouseWheel(MouseEventArgs e)
		{
			// Each wheel event moves exactly one step, whatever its Delta: a negative Delta moves
			// down, a positive one moves up.
			int lOldValue = mVScrollBar.Value;
			int lNewValue = lOldValue;
			if (e.Delta < 0)
				lNewValue++;
			else
				lNewValue--;

			// Example: with Value 3 and ScrollBarMaximum 4, a downward step gives 4, which is not
			// below the maximum, so nothing scrolls.
			if (lNewValue < 0)
				return;
			if (lNewValue >= mScrollingManager.ScrollBarMaximum)
				return;

			mListPanel.SuspendLayout();
			// The step is fed through the same handler as a thumb drag; UpdateScrollBar then sets
			// the bar's value from the manager's ScrollBarValue rather than from lNewValue.
			if (mVScrollBar != null && mVScrollBar.Visible)
			{
				ScrollEventArgs lScrollEventArgs = new
						ScrollEventArgs(ScrollEventType.ThumbPosition, lOldValue, lNewValue);
				this.mVScrollBar_Scroll(this, lScrollEventArgs);
				UpdateScrollBar();
			}
			mListPanel.ResumeLayout();
		}

		private void CnSmartScrollingListControl_Disposed(object sender, EventArgs e)
		{
			// Clears tooltip registrations before disposing, and nulls the field so the tooltip is
			// not released a second time.
			if (mToolTip != null)
			{
				mToolTip.RemoveAll();
				mToolTip.Dispose();
				mToolTip = null;
			}
		}


		public delegate void ItemAddedEventHandler(CnSmartScrollingListControl iSender, CnListControlItemEventArgs iEventArgs);
		public event ItemAddedEventHandler ItemAdded;

		/// <summary>
		/// Events are raised only when a subscriber exists; the index passed depends on the caller
		/// (see the item handlers below).
		/// </summary>
		protected virtual void RaiseItemAdded(CnListItemControl iControl, object iItem, int iIndex)
		{
			if (ItemAdded != null)
			{
				CnListControlItemEventArgs e = new CnListControlItemEventArgs(iControl, iItem, iIndex);
				ItemAdded(this, e);
			}
		}

		public delegate void ItemDeletedEventHandler(CnSmartScrollingListControl iSender, CnListControlItemEventArgs iEventArgs);
		public event ItemDeletedEventHandler ItemDeleted;

		protected virtual void RaiseItemDeleted(CnListItemControl iControl, object iItem, int iIndex)
		{
			if (ItemDeleted != null)
			{
				CnListControlItemEventArgs e = new CnListControlItemEventArgs(iControl, iItem, iIndex);
				ItemDeleted(this, e);
			}
		}


		public delegate void ItemChangedEventHandler(CnSmartScrollingListControl iSender, CnListControlItemEventArgs iEventArgs);
		public event ItemChangedEventHandler ItemChanged;

		protected virtual void RaiseItemChanged(CnListItemControl iControl, object iItem, int iIndex)
		{
			if (ItemChanged != null)
			{
				CnListControlItemEventArgs e = new CnListControlItemEventArgs(iControl, iItem, iIndex);
				ItemChanged(this, e);
			}
		}

		public delegate void ItemEnteredEventHandler(CnSmartScrollingListControl iSender, CnListControlItemEventArgs iEventArgs);
		public event ItemEnteredEventHandler ItemEntered;

		protected virtual void RaiseItemEntered(CnListItemControl iControl, object iItem, int iIndex)
		{
			if (ItemEntered != null)
			{
				CnListControlItemEventArgs e = new CnListControlItemEventArgs(iControl, iItem, iIndex);
				ItemEntered(this, e);
			}
		}


		/// <summary> sets the ExStyle.Flag of the createParams for the compositing style</summary>
		/// <value>
		/// cpars.ExStyle = base.CreateParams.ExStyle | 0x02000000;
		/// </value>
		protected override CreateParams CreateParams
		{
			get
			{
				// Activate double buffering at the form level.  All child controls will be
				// double buffered as well.
				CreateParams cpars = base.CreateParams;
				// Bitwise OR keeps all extended styles from the base class and only adds the
				// composited flag.
				cpars.ExStyle = cpars.ExStyle | 0x02000000;//WS_EX_COMPOSITED             
				return cpars;
			}
		}

		/// <summary>
		/// tooltip for the delete button
		/// </summary>
		public string ToolTipTextDeleteButton
		{
			// Write-only; the value takes effect for controls wired up in later UpdateControls
			// calls.
			set { this.mToolTipTextDeleteButton = value; }
		}

		public Color ListBackColor
		{
			set
			{
				this.BackColor = value;
				// Panel and control are colored together so no gap shows between the list items
				// and the border area.
				mListPanel.BackColor = value;
			}
		}

		public System.Collections.IList Items
		{
			get
			{
				// The cast succeeds because mItems is the List created in the constructor; changes
				// made through this list show only after RefreshItemList.
				return (System.Collections.IList)mItems;
			}
		}

		/// <summary>
		/// Sets the text in case the list is empty, including the backer
		/// </summary>
		[Category("P4O"), Browsable(true), Editor(typeof(CnTextKeyDesigner), typeof(UITypeEditor))]
		public string NoItemsTextKey
		{
			get
			{
				return this.mTextKey;
			}
			set
			{
				// Null stores an empty key and leaves the label text as it was; an empty key is
				// stored without touching the label.
				if (value != null)
				{
					this.mTextKey = value;
					if (!String.IsNullOrEmpty(this.mTextKey))
					{
						// Falls back to the control's own Text when the key has no localized
						// entry.
						this.mNoElementLabel.Text = CoLanguageOptions.GetLocalizedText(mTextKey, this.Text);
						// Set height dynamically in case of very long text
						if (this.mNoElementLabel.Text.Length > 40)
						{
							// The height grows again on every assignment with a long text, so a
							// 45-character text set twice adds 40 pixels.
							this.mNoElementLabel.Height += 20; //This is a workaround. since setting dock=fill and then set multiline does not work 
						}

					}
				}
				else
					mTextKey = "";
			}
		}

		[Category("P4O"), Browsable(true), Editor(typeof(CnImageListKeyDesigner), typeof(UITypeEditor))]
		public string NoItemsImageListKey
		{
			get
			{
				return mImageKey;
			}
			set
			{
				if (value != null)
				{
					this.mImageKey = value;
					// Image names use underscores where keys use dots, so a key "a.b" is looked up
					// as "a_b"; an unknown name keeps the current image.
					Image lImageTheme = CoSharedImageList.GetImageByName(this.mImageKey.Replace('.', '_'));
					if (lImageTheme != null)
						mNoElementLabel.Image = lImageTheme;
				}
				else
					mImageKey = "";
			}
		}


		/// <summary>
		/// Property whether the border is drawn
		/// </summary>
		[Category("P4O"), Browsable(true), Editor(typeof(CnTextKeyDesigner), typeof(UITypeEditor))]
		public bool DrawBorder
		{
			// Read in OnPaint, which hides the group box border when this is false.
			get
			{
				return mDrawBorder;
			}
			set
			{
				mDrawBorder = value;
			}
		}

		[Browsable(false)]
		internal bool LayoutActive
		{
			get { return mLayoutActive; }
			set { mLayoutActive = value; }
		}


		/// <summary>
		/// Gets or sets the width of the sub item.
		/// </summary>
		public int? SubItemWidth
		{
			// Applied after the panel width in UpdateControls, so a value here overrides the width
			// taken from the panel.
			get { return mSubItemWidth; }
			set { mSubItemWidth = value; }
		}

		public int? SubItemHeight
		{
			get { return mSubItemHeight; }
			set { mSubItemHeight = value; }
		}

		# region real methods

		/// <summary>
		/// clears all callbacks from the controls and removes the controlls from the panel
		/// </summary>
		public void ClearListPanel()
		{
			// Walks from the last index down so each step reads a valid index as disposed controls
			// leave the collection; only CnSmartScrollingListItemControl children are disposed.
			mToolTip.RemoveAll();
			for (int i = mListPanel.Controls.Count - 1; i > -1; i--)
			{
				RemoveListItem(i);
			}
		}

		/// <summary>
		/// Method to add one item in the lsit
		/// </summary>
		/// <param name="iEntry">the item to add</param>
		internal void AddItem(ICrModelEntry iEntry)
		{
			// Only stores the entry; no control appears until RefreshItemList or UpdateControls
			// runs.
			mItems.Add(iEntry);
		}

		/// <summary>
		/// Method to remove the item at position 
		/// </summary>
		/// <param name="iIndex">the position of the ite</param>
		internal void RemoveItem(int iIndex, UserControl iControl)
		{
			// Smart scrolling list item control does not own the user controls
			CnSmartScrollingListItemControl lListItem = iControl as CnSmartScrollingListItemControl;
			// The given control's handlers are detached but the control is not disposed; an
			// out-of-range index throws from List.RemoveAt after the handlers are gone.
			if (lListItem != null)
			{
				lListItem.ItemChanged -= new CnListItemControl.ItemChangedEventHandler(lListItem_ItemChanged);
				lListItem.ItemDeleted -= new CnListItemControl.ItemDeletedEventHandler(lListItem_ItemDeleted);
				lListItem.ItemEntered -= new CnListItemControl.ItemEnteredEventHandler(lListItem_ItemEntered);
			}
			mItems.RemoveAt(iIndex);
		}

		/// <summary>
		/// Method to delete the currently added item representations
		/// </summary>
		internal void ClearItems()
		{
			// Refreshing right away shows the empty-list label and resets the scroll bar.
			mItems.Clear();
			RefreshItemList();
		}

		/// <summary>
		/// Method to update the controls representations
		/// </summary>
		internal void UpdateControls()
		{
			// Handlers are detached from every current child first, so rebuilding the panel again
			// never leaves a control with duplicate subscriptions to this list.
			foreach (UserControl lUC in mListPanel.Controls)
			{
				CnSmartScrollingListItemControl lListItem = lUC as CnSmartScrollingListItemControl;
				if (lListItem != null)
				{
					lListItem.ItemChanged -= new CnListItemControl.ItemChangedEventHandler(lListItem_ItemChanged);
					lListItem.ItemDeleted -= new CnListItemControl.ItemDeletedEventHandler(lListItem_ItemDeleted);
					lListItem.ItemEntered -= new CnListItemControl.ItemEnteredEventHandler(lListItem_ItemEntered);
				}
			}

			// Clear only detaches the controls from the panel; they are not disposed here.
			mListPanel.Controls.Clear();
			IList<ICrControl<ICrModelEntry>> lControls = this.mScrollingManager.GetControls();
			Control[] lArray = new Control[lControls.Count];
			int i = 0;
			foreach (ICrControl<ICrModelEntry> lC in lControls)
			{
				lArray[i] = lC as Control;
				CnSmartScrollingListItemControl lSmartC = lC as CnSmartScrollingListItemControl;
				// Every control from the manager is treated as a smart list item and gets the
				// current delete-button tooltip text.
				mToolTip.SetToolTip(lSmartC.DeleteButton, this.mToolTipTextDeleteButton);
				if (lC is CnRangeListItemControl2)
					mToolTip.SetToolTip((lC as CnRangeListItemControl2).Label, (lC as CnRangeListItemControl2).Label.Text);

				lSmartC.ItemChanged += new CnListItemControl.ItemChangedEventHandler(lListItem_ItemChanged);
				lSmartC.ItemDeleted += new CnListItemControl.ItemDeletedEventHandler(lListItem_ItemDeleted);
				lSmartC.ItemEntered += new CnListItemControl.ItemEnteredEventHandler(lListItem_ItemEntered);
				lSmartC.TabStop = true;
				// Tab order follows the position within the visible window, starting at 0 for the
				// top control.
				lSmartC.TabIndex = i;
				i++;
				// Example: with a 167-pixel panel and SubItemWidth 150, the control first gets 167
				// and then ends at 150.
				lC.Width = mListPanel.Width;

				// Workaround Widths
				if (mSubItemWidth != null)
					lC.Width = (int)mSubItemWidth;
				// Workaround Heights
				if (mSubItemHeight != null)
					lC.Height = (int)mSubItemHeight;

			}
			// All controls are added in one AddRange inside a suspended layout, so the panel lays
			// out once per rebuild.
			mListPanel.SuspendLayout();
			mListPanel.Controls.AddRange(lArray);
			mListPanel.ResumeLayout();
		}

		/// <summary>
		/// Method to manlually force refreshing the scroll bar
		/// </summary>
		internal void UpdateScrollBar()
		{
			// Minimum and Maximum are set before Value so that the value lies inside the new range
			// when it is assigned.
			bool lShow = mScrollingManager.ShowScrollBar();
			mVScrollBar.Visible = lShow;
			mVScrollBar.SuspendLayout();
			if (lShow)
			{
				mVScrollBar.Minimum = mScrollingManager.ScrollBarMinimum;
				mVScrollBar.Maximum = mScrollingManager.ScrollBarMaximum;
				mVScrollBar.Value = mScrollingManager.ScrollBarValue;
			}
			else
			{
				// A hidden bar is collapsed to 0..0, so no stale range remains from the last time
				// it was shown.
				mVScrollBar.Minimum = 0;
				mVScrollBar.Maximum = 0;
				mVScrollBar.Value = 0;
			}
			mVScrollBar.ResumeLayout();
		}
		#endregion

		# region private methods

		/// <summary>
		/// Helper method to add one item
		/// </summary>
		/// <param name="iIndex">the position of the item</param>
		private void AddItem(int iIndex)
		{
			if (mItems.Count > 0)
			{
				Object lObject = mItems[iIndex];
				CnSmartScrollingListItemControl lItem = null;
				if (lObject is CrSelectorRange)
				{
					CrSelectorRange lSelector = (CrSelectorRange)lObject;
					if (lSelector.Characteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.TypBasKeyAsBasKeyPlusTypTxtShort)
					{
						if (lSelector.RangeOperator.Operator.Equals(CrRangeOperatorConstants.Equal.Operator) == false)
						{
							return;
						}
						lItem = new CnRangeListItemControl2();
						(lItem as CnRangeListItemControl2).Range = lSelector;
						mToolTip.SetToolTip((lItem as CnRangeListItemControl2).Label, (lItem as CnRangeListItemControl2).Label.Text);
					}
				}
				else
				{
					lItem = new CnSmartScrollingListItemControl();
				}

				lItem.Tag = lObject;
				mToolTip.SetToolTip(lItem.DeleteButton, this.mToolTipTextDeleteButton);

				lItem.ItemChanged += new CnListItemControl.ItemChangedEventHandler(lListItem_ItemChanged);
				lItem.ItemDeleted += new CnListItemControl.ItemDeletedEventHandler(lListItem_ItemDeleted);
				lItem.ItemEntered += new CnListItemControl.ItemEnteredEventHandler(lListItem_ItemEntered);
				lItem.TabStop = true;
				lItem.TabIndex = iIndex;
				if (mSubItemWidth != null)
					lItem.Width = (int)mSubItemWidth;
				if (mSubItemHeight != null)
					lItem.Height = (int)mSubItemHeight;

				mListPanel.Controls.Add(lItem);
				RaiseItemAdded(lItem, lObject, iIndex);
			}
		}

		/// <summary>
		/// Helper method to delete a list item
		/// </summary>
		/// <param name="iItemIndex">the position of the item</param>
		private void RemoveListItem(int iItemIndex)
		{
			CnSmartScrollingListItemControl lListItem = mListPanel.Controls[iItemIndex] as CnSmartScrollingListItemControl;
			if (lListItem != null)
			{
				lListItem.ItemChanged -= new CnListItemControl.ItemChangedEventHandler(lListItem_ItemChanged);
				lListItem.ItemDeleted -= new CnListItemControl.ItemDeletedEventHandler(lListItem_ItemDeleted);
				lListItem.ItemEntered -= new CnListItemControl.ItemEnteredEventHandler(lListItem_ItemEntered);
				lListItem.Dispose();
				lListItem = null;
			}
		}



		private void lListItem_ItemEntered(CnListItemControl iSender, object Tag)
		{
			// The index is the position in the panel, that is within the visible window, and the
			// payload is the control's Tag.
			int lIndex = this.mListPanel.Controls.IndexOf(iSender);
			this.RaiseItemEntered(iSender, iSender.Tag, lIndex);
		}
		private void lListItem_ItemChanged(CnListItemControl iSender, object Tag)
		{
			// Same window-relative index as ItemEntered; for example the third visible control
			// gives 2 whatever the scroll position.
			int lIndex = this.mListPanel.Controls.IndexOf(iSender);
			this.RaiseItemChanged(iSender, iSender.Tag, lIndex);
		}
		private void lListItem_ItemDeleted(CnListItemControl iSender, object Tag)
		{
			CnSmartScrollingListItemControl lItem = iSender as CnSmartScrollingListItemControl;

			// Unlike Entered and Changed, the window position is offset by the top visible index:
			// third visible control with top index 10 gives 12. The payload here is the Model, not
			// the Tag.
			int lIndex = mListPanel.Controls.IndexOf(iSender) + mScrollingManager.GetTopVisibleIndex();
			if (lIndex != -1)
				RaiseItemDeleted(iSender, lItem.Model, lIndex);
		}

		/// <summary>
		/// Shows the empty-list label only when mItems has no entries, then syncs the scroll bar
		/// before rebuilding the controls.
		/// </summary>
		internal void RefreshItemList()
		{
			// Display the label and the image, if list is empty
			if (this.mItems.Count > 0)
			{
				this.mNoElementLabel.Visible = false;
				this.mNoElementLabel.Text = String.Empty;
			}
			else
			{
				this.mNoElementLabel.Visible = true;
				// The label text is localized again on each refresh of an empty list, with the
				// control's Text as fallback.
				this.mNoElementLabel.Text = CoLanguageOptions.GetLocalizedText(mTextKey, this.Text);
			}

			// Update controls
			UpdateScrollBar();
			UpdateControls();
		}

		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (DrawBorder == false)
			{
				// The border is hidden by painting the group box frame in its own background
				// color.
				groupBox1.ForeColor = groupBox1.BackColor;
			}
		}

		/// <summary>
		/// Pair with EndUpdate; both panels stay suspended until then.
		/// </summary>
		public void BeginUpdate()
		{
			this.SuspendLayout();
			mListPanel.SuspendLayout();
			mLayoutActive = false;
		}

		public void EndUpdate()
		{
			this.ResumeLayout();
			mListPanel.ResumeLayout();
			mLayoutActive = true;
			// The control only takes focus through Tab when it has entries.
			this.TabStop = mItems.Count > 0;
		}

		#region Component Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mVScrollBar = new System.Windows.Forms.VScrollBar();
			this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.mListPanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
			this.mNoElementLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.mTableLayoutPanel.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mVScrollBar
			// 
			this.mVScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
			this.mVScrollBar.LargeChange = 2;
			this.mVScrollBar.Location = new System.Drawing.Point(173, 0);
			this.mVScrollBar.Maximum = 1;
			this.mVScrollBar.Name = "mVScrollBar";
			this.mVScrollBar.Size = new System.Drawing.Size(17, 134);
			this.mVScrollBar.TabIndex = 2;
			this.mVScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.mVScrollBar_Scroll);
			// 
			// mTableLayoutPanel
			// 
			this.mTableLayoutPanel.ColumnCount = 2;
			this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.mTableLayoutPanel.Controls.Add(this.mListPanel, 0, 0);
			this.mTableLayoutPanel.Controls.Add(this.mVScrollBar, 1, 0);
			this.mTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mTableLayoutPanel.Location = new System.Drawing.Point(3, 13);
			this.mTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mTableLayoutPanel.Name = "mTableLayoutPanel";
			this.mTableLayoutPanel.RowCount = 1;
			this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.mTableLayoutPanel.Size = new System.Drawing.Size(190, 134);
			this.mTableLayoutPanel.TabIndex = 2;
			// 
			// mListPanel
			// 
			this.mListPanel.AllowDrop = true;
			this.mListPanel.AutoSize = true;
			this.mListPanel.BackColor = System.Drawing.SystemColors.Control;
			this.mListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mListPanel.Location = new System.Drawing.Point(3, 0);
			this.mListPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.mListPanel.MinimumSize = new System.Drawing.Size(100, 0);
			this.mListPanel.Name = "mListPanel";
			this.mListPanel.Size = new System.Drawing.Size(167, 134);
			this.mListPanel.TabIndex = 0;
			this.mListPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.mListPanel_Paint);
			// 
			// mNoElementLabel
			// 
			this.mNoElementLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mNoElementLabel.ImageListKey = "General.sap16";
			this.mNoElementLabel.Location = new System.Drawing.Point(6, 24);
			this.mNoElementLabel.Margin = new System.Windows.Forms.Padding(0);
			this.mNoElementLabel.Name = "mNoElementLabel";
			this.mNoElementLabel.Size = new System.Drawing.Size(165, 67);
			this.mNoElementLabel.TabIndex = 1;
			this.mNoElementLabel.Text = "No definitions set!";
			this.mNoElementLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.mNoElementLabel.TextKey = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.mTableLayoutPanel);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.groupBox1.Size = new System.Drawing.Size(196, 150);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// CnListControl
			// 
			this.Controls.Add(this.mNoElementLabel);
			this.Controls.Add(this.groupBox1);
			this.Name = "CnListControl";
			this.Size = new System.Drawing.Size(196, 150);
			this.SizeChanged += new System.EventHandler(this.CnListControl_SizeChanged);
			this.mTableLayoutPanel.ResumeLayout(false);
			this.mTableLayoutPanel.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public void CnListControl_SizeChanged(System.Object sender, System.EventArgs e)
		{
			// New panel dimensions go to the manager before the refresh so that the rebuilt window
			// fits the new size.
			mScrollingManager.ContainerHeight = mListPanel.Height;
			mScrollingManager.ContainerWidth = mListPanel.Width;
			RefreshItemList();
			mNoElementLabel.Width = mListPanel.Width;
		}

		/// <summary> Determination of Width with VScrollbar!!!</summary>
		private void mListPanel_Paint(object sender, PaintEventArgs e)
		{
			// Refreshes only when the panel's own vertical scroll bar appears or disappears, since
			// that changes the usable width; rebuilding on every paint would repaint again and
			// again.
			if (mListPanel.VerticalScroll.Visible != mVerticalBorderVisible)
			{
				mVerticalBorderVisible = mListPanel.VerticalScroll.Visible;
				RefreshItemList();
			}
		}

		private void mVScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			// Example: old 3, new 5 calls ScrollDownBy(2); old 5, new 3 calls ScrollUpBy(2); equal
			// values call ScrollUpBy(0) and skip the rebuild.
			int lOldValue = e.OldValue;
			int lNewValue = e.NewValue;
			int lScrollDistance = 0;
			// new value means everything one item UP)
			if (lOldValue < lNewValue)
			{
				lScrollDistance = lNewValue - lOldValue;
				mScrollingManager.ScrollDownBy(lScrollDistance);
			}
			else
			{
				lScrollDistance = lOldValue - lNewValue;
				mScrollingManager.ScrollUpBy(lScrollDistance);
			}
			if (lScrollDistance != 0)
				UpdateControls();
		}
	}

	/// <summary>
	/// Carries the item control, its tag and its list position for item events; Empty holds no item
	/// and a position of -1.
	/// </summary>
	public class CnSmartScrollingListControlItemEventArgs : CoEventArgs
	{
		private object mTag;
		/// <summary>
		/// Property for the Tag of the added item
		/// </summary>
		public object Tag { get { return mTag; } }
		/// <summary>
		/// Property for the Index of the added item
		/// </summary>
		public int Index { get { return mIndex; } }
		/// <summary>
		/// Stays -1 for the Empty instance, which uses the parameterless constructor.
		/// </summary>
		private int mIndex = -1;

		private CnSmartScrollingListItemControl mItem;

		/// <summary>
		/// denotes an empty CnListControlItemEventArgs
		/// </summary>
		public readonly static CnSmartScrollingListControlItemEventArgs Empty = new CnSmartScrollingListControlItemEventArgs();

		/// <summary>
		/// Private so that Empty is the only instance built without an item.
		/// </summary>
		private CnSmartScrollingListControlItemEventArgs()
		{
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="iTag">the tag object</param>
		/// <param name="iIndex">the (list)position</param>
		public CnSmartScrollingListControlItemEventArgs(CnSmartScrollingListItemControl iItem, object iTag, int iIndex)
		{
			mItem = iItem;
			mTag = iTag;
			mIndex = iIndex;
		}
	}

	/// <summary>
	/// Base class for the list item controls the scrolling manager sizes and positions; Model is
	/// the entry the control displays, and AllowModelUpdate is virtual so that subclasses can
	/// return false.
	/// </summary>
	public class CnSmartScrollingListItemControl : CnListItemControl, ICrControl<ICrModelEntry>
	{
		public virtual ICrModelEntry Model { get; set; }

		public virtual bool AllowModelUpdate
		{
			get { return true; }
		}

		public CnSmartScrollingListItemControl()
			: base()
		{ }

		#region CrSmartList stuff

		/// <summary>
		/// Explicit interface members forward to the inherited Control Height, Width and Top, so
		/// the manager moves and sizes the actual WinForms control.
		/// </summary>
		int ICrControl<ICrModelEntry>.Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				base.Height = value;
			}
		}

		int ICrControl<ICrModelEntry>.Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				base.Width = value;
			}
		}

		int ICrControl<ICrModelEntry>.Top
		{
			get
			{
				return base.Top;
			}
			set
			{
				base.Top = value;
			}
		}

		#endregion
	}
}
