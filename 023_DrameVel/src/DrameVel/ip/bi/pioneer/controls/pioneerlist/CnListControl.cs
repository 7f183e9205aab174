/*
 * A WinForms user control that shows a list of model objects as item controls in a scrolling flow
 * layout panel, and shows a label with an image when the list is empty. Items is a nested
 * ArrayList subclass whose overrides call back into the control after each change, either to
 * append one item control or to rebuild all of them. The LayoutActive flag decides whether those
 * rebuilds run, and BeginUpdate/EndUpdate switch it. Change, delete and enter events from each
 * item control are raised again with the item's position in the panel. RefreshItemList widens
 * items to fill the panel in equal columns and runs again on resize and when the vertical
 * scrollbar appears or disappears.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.conditions;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.common.UIFramework;

namespace dramevel.ip.bi.pioneer.controls.pioneerlist
{
	/// <summary>
	/// CnListControl
	/// </summary> 
    public class CnListControl : UserControl 
    {
		#region Subclasses
		#region ListItemsList Class
		/// <summary>
		/// ListItemsList class
		/// </summary>
		private class ListItemsList : ArrayList
		{
			#region Fields
			/// <summary>
			/// CnListControl Instance
			/// </summary>
            private CnListControl mCnListControl;
        	#endregion

			#region Constructors
			/// <summary>
        	/// Constructor for ListItemsList class
        	/// </summary>
        	/// <param name="Params">iCnListControl</param>
			public ListItemsList(CnListControl iCnListControl)
			{
				// Back-reference to the owning control; every override below uses it to rebuild
				// the item controls after changing the list.
				mCnListControl = iCnListControl;
			}
        	#endregion

			#region Methods
			/// <summary>
			/// Add method
			/// </summary>
			/// <param name="Params">value</param> 
			public override int Add(object value)
			{
				// LayoutActive always ends up true after this call, whatever it was before, so
				// BuildListItem runs and appends a control for the new last element.
				mCnListControl.LayoutActive = false;
				int lRetVal = base.Add(value);
				mCnListControl.LayoutActive = true;
				// BuildListItem only builds the control for index Count - 1, which is the element
				// base.Add just appended.
				mCnListControl.BuildListItem();
				return lRetVal;
			}
			/// <summary>
			/// AddRange method
			/// </summary>
			/// <param name="Params">c</param> 
			public override void AddRange(ICollection c)
			{
				mCnListControl.LayoutActive = false;
				base.AddRange(c);
				mCnListControl.LayoutActive = true;
 				// Several elements may have been appended, so every item control is recreated
 				// instead of adding one.
 				mCnListControl.RebuildListItems();
			}
			/// <summary>
			/// Remove method
			/// </summary>
			/// <param name="Params">obj</param> 
			public override void Remove(object obj) 
			{
				// No LayoutActive reset here, so while BeginUpdate holds the flag false the
				// rebuild is skipped and the panel keeps the removed element's control.
				base.Remove(obj);
				mCnListControl.RebuildListItems();
			}
			/// <summary>
			/// RemoveAt method
			/// </summary>
			/// <param name="Params">index</param> 
			public override void RemoveAt(int index)		
			{
				base.RemoveAt(index);
                // Removes and disposes the panel control at the same index, which assumes panel
                // positions still match list indices one to one.
                mCnListControl.RemoveListItem(index);
                mCnListControl.RefreshItemList();
			}
			/// <summary>
			/// Clear method
			/// </summary>
			public override void Clear()		
			{
				// Same pattern as AddRange: after clearing, the rebuild empties the panel and
				// shows the no-items label.
				mCnListControl.LayoutActive = false;
				base.Clear();
				mCnListControl.LayoutActive = true;
				mCnListControl.RebuildListItems();
			}
        	#endregion
		}
		#endregion
		#endregion

		#region Fields
		/// <summary/>
        protected FlowLayoutPanel mFlowLayoutPanel;
		/// <summary/>
        private IList mItems;
		/// <summary/>
        protected CnLabel mNoElementLabel;
		/// <summary/>
        private Boolean mFocused = false;
		/// <summary/>
        private bool mVerticalBorderVisible = false;
		/// <summary/>
		private bool mLayoutActive = true;
        /// <summary/>
        private bool mDrawBorder = true;
        /// <summary/>
		private int? mSubItemWidth;
        /// <summary/>
        private ToolTip mToolTip;
        /// <summary/>
        private string mToolTipTextDeleteButton = string.Empty;
        /// <summary/>
        private System.ComponentModel.IContainer components;
        #endregion 

        #region construction

        /// <summary>
		/// Constructor
		/// </summary>
		public CnListControl()
		{   
			// Creates the panel, tooltip and label first; the lines below and AddItem depend on
			// these fields existing.
			InitializeComponent();
            Disposed += new EventHandler(CnListControl_Disposed);

            // Replaces the label's designer image with the shared 16x16 image when the image list
            // returns one.
            Image lHelpImage = CoSharedImageList.GetImage(CoSharedImageList.SelectorEnum.Nomembers, CoSharedImageList.ImageSizesEnum.Image16x16);
			if(lHelpImage != null)
				this.mNoElementLabel.Image = lHelpImage;

            // Items is created only after the panel exists, because every change to it adds or
            // removes panel controls.
            this.mItems = new ListItemsList(this);

            // Localized text for the delete button tooltip, with "Remove" as the fallback.
            mToolTipTextDeleteButton = CoLanguageOptions.GetLocalizedText("btn.list.Remove", "Remove"); 
		}

        /// <summary>
        /// Clears and disposes the tooltip when the control is disposed and nulls the field.
        /// </summary>
        private void CnListControl_Disposed(object sender, EventArgs e)
        {
            if (mToolTip != null)
            {
                mToolTip.RemoveAll();
                mToolTip.Dispose();
                mToolTip = null;
            }
        }
        #endregion

        #region ItemEvents

        /// <summary/>
        public delegate void ItemAddedEventHandler(CnListControl iSender, CnListControlItemEventArgs iEventArgs);

        /// <summary/>
        public event ItemAddedEventHandler ItemAdded;

        /// <summary/>
        protected virtual void RaiseItemAdded(CnListItemControl iControl, object iItem, int iIndex)
        {
            if (ItemAdded != null)
            {
                // The index passed to all four events is the control's position in the panel, not
                // a lookup in Items.
                CnListControlItemEventArgs lArgs = new CnListControlItemEventArgs(iControl, iItem, iIndex);
                ItemAdded(this, lArgs);
            }
        }

        /// <summary/>
        public delegate void ItemDeletedEventHandler(CnListControl iSender, CnListControlItemEventArgs iEventArgs);

        /// <summary/>
        public event ItemDeletedEventHandler ItemDeleted;

        /// <summary/>
        protected virtual void RaiseItemDeleted(CnListItemControl iControl, object iItem, int iIndex)
        {
            if (ItemDeleted != null)
            {
                CnListControlItemEventArgs lArgs = new CnListControlItemEventArgs(iControl, iItem, iIndex);
                ItemDeleted(this, lArgs);
            }
        }

        /// <summary/>
        public delegate void ItemChangedEventHandler(CnListControl iSender, CnListControlItemEventArgs iEventArgs);

        /// <summary/>
        public event ItemChangedEventHandler ItemChanged;

        /// <summary/>
        protected virtual void RaiseItemChanged(CnListItemControl iControl, object iItem, int iIndex)
        {
            if (ItemChanged != null)
            {
                CnListControlItemEventArgs lArgs = new CnListControlItemEventArgs(iControl, iItem, iIndex);
                ItemChanged(this, lArgs);
            }
        }

        /// <summary/>
        public delegate void ItemEnteredEventHandler(CnListControl iSender, CnListControlItemEventArgs iEventArgs);

        /// <summary/>
        public event ItemEnteredEventHandler ItemEntered;

        /// <summary/>
        protected virtual void RaiseItemEntered(CnListItemControl iControl, object iItem, int iIndex)
        {
            if (ItemEntered != null)
            {
                CnListControlItemEventArgs lArgs = new CnListControlItemEventArgs(iControl, iItem, iIndex);
                ItemEntered(this, lArgs);
            }
        }
        #endregion 

		#region Properties
		/// <summary/>
        public string ToolTipTextDeleteButton
        {
            set
            {
                // AddItem reads this text only when it creates a control, so existing item
                // controls keep their old tooltip.
                mToolTipTextDeleteButton = value;
            }
        }

		/// <summary>
		/// Sets the background Color of the list
		/// </summary> 
		public Color ListBackColor
		{
			set
			{
				this.BackColor = value;
			}
		}

		/// <summary>
		/// Gets the items shown in this list
		/// </summary> 
		public IList Items
		{
			get
			{
				// Returns the ListItemsList itself; changes made through it drive the panel
				// rebuilds.
				return mItems;
			}
        }

		private string mTextKey = "";
		/// <summary/>
		[Category("P4O")]
		[Browsable(true)]
		[Editor(typeof(CnTextKeyDesigner), typeof(UITypeEditor))]
		public string NoItemsTextKey
		{
			get
			{
				return mTextKey;
			}
			set
			{
				// Null is stored as an empty key; an empty key leaves the label text as it was.
				if(value != null)
				{
					mTextKey = value;
					if(!string.IsNullOrEmpty(mTextKey))
					{
                        // Falls back to the control's own Text when the key has no localized
                        // entry.
                        mNoElementLabel.Text = CoLanguageOptions.GetLocalizedText(mTextKey, base.Text);

						// Each call with a long text makes the label 20 pixels taller again, so
						// setting a long key twice adds 40.
						if(mNoElementLabel.Text.Length > 40)
							mNoElementLabel.Height += 20;
					}
				}
				else
					mTextKey = "";
			}
		}

		private string mImageKey = "";
		[Category("P4O")]
		[Browsable(true)]
		[Editor(typeof(CnImageListKeyDesigner), typeof(UITypeEditor))]
		public string NoItemsImageListKey
		{
			get
			{
				return mImageKey;
			}
			set
			{
				if(value != null)
				{
					mImageKey = value;

                    // Dots are turned into underscores before the lookup, so "General.sap16" looks
                    // up "General_sap16"; the old image stays if nothing is found.
                    Image lImage = CoSharedImageList.GetImageByName(mImageKey.Replace('.', '_'));
                    
                    if (lImage != null)
						this.mNoElementLabel.Image = lImage;
				}
				else
					mImageKey = "";
			}
		}

        /// <summary>
        /// DrawBorder
        /// </summary> 
        [Category("P4O")]
		[Browsable(true)]
		[Editor(typeof(CnTextKeyDesigner), typeof(UITypeEditor))]
        public bool DrawBorder
        {
            get
            {
                return mDrawBorder;
            }
            set
            {
                // Only read by OnPaint; the setter does not invalidate, so the change appears on
                // the next repaint.
                mDrawBorder = value;
            }
        }
		/// <summary>
		/// Controls whether the layout functionality is enabled (true) or disabled (false)
		/// </summary>
		/// <seealso cref="BeginUpdate"/>
		/// <seealso cref="EndUpdate"/>
		[Browsable(false)]
		internal bool LayoutActive
		{
			// While false, BuildListItem and RebuildListItems do nothing.
			get
			{
				return mLayoutActive;
			}
			set
			{
				mLayoutActive = value;
			}
		}
		/// <summary>
		/// getter/setter of SubItemWidth
		/// </summary > 
		public int? SubItemWidth
		{
			get
			{
				return this.mSubItemWidth;
			}
			// When set, AddItem gives each new control this width and RefreshItemList skips
			// automatic widths; existing controls are not resized here.
			set
			{
                mSubItemWidth = value;
			}
		}

        private int? mSubItemHeight;
        public int? SubItemHeight
        {
            get
            {
                return this.mSubItemHeight;
            }
            set
            {
                // Applied only in AddItem, so it affects controls created after it is set.
                mSubItemHeight = value;
            }
        }
        #endregion //Properties

        #region Helpermethods

        /// <summary>
        /// Clears the FlowLayoutPanelElementContainer
        /// </summary>
        public void ClearFlowLayoutPanel()
        {
			// RemoveListItem disposes each control, which takes it out of the panel's Controls;
			// going from the last index down keeps the lower indices valid as the collection
			// shrinks.
			mToolTip.RemoveAll();
            // Iterate reverse for performance reasons.
            for (int i = mFlowLayoutPanel.Controls.Count - 1; i > -1; i--)
			{
                RemoveListItem(i);
            }
        }
        /// <summary>
        /// Adds an element to the FlowLayoutPanelElementContainer and initializes necessary event handlers
        /// </summary> 
        private void AddItem(int iIndex)
        {
            // Guards an empty list; iIndex must otherwise be a valid index into Items.
            if (mItems.Count > 0)
            {
                object lItem = mItems[iIndex];
                CnListItemControl item = null;
				// Picks the item control type from the model type: selector range, condition rule,
				// exception rule, or a plain CnListItemControl for anything else.
				if(lItem is CrSelectorRange)
				{
					item = new CnRangeListItemControl();
                    ((CnRangeListItemControl)item).Range = (CrSelectorRange)lItem;                    
               }
				else if (lItem is CrConditionRule)
				{
					item = new CnConditionRuleControl();
					((CnConditionRuleControl) item).Init((CrConditionRule)lItem, null, false);
				}
				else if(lItem is CrExceptionRule)
				{
					item = new CnExceptionRuleControl();
					((CnExceptionRuleControl)item).Init((CrExceptionRule)lItem);
				}
                else
                {
                    item = new CnListItemControl();
                }
                // The model object is kept in Tag, and the event handlers below pass that Tag on.
                item.Tag = lItem;
                (this.mToolTip).SetToolTip(item.DeleteButton, mToolTipTextDeleteButton);
                item.ItemChanged += new CnListItemControl.ItemChangedEventHandler(lListItem_ItemChanged);
                item.ItemDeleted += new CnListItemControl.ItemDeletedEventHandler(lListItem_ItemDeleted);
                item.ItemEntered += new CnListItemControl.ItemEnteredEventHandler(lListItem_ItemEntered);
				item.TabStop = true;
				// Tab order follows the list index.
				item.TabIndex = iIndex;
                if(mSubItemWidth.HasValue)
			    {
				    item.Width = mSubItemWidth.Value;
			    }
                if (mSubItemHeight.HasValue)
                {
                    item.Height = mSubItemHeight.Value;
                }
                // Appended at the end of the panel, so controls added in index order end up at
                // matching positions.
                mFlowLayoutPanel.Controls.Add(item);
                RaiseItemAdded(item, lItem, iIndex);
            }
        }
        /// <summary>
        /// Removes the selected ListItem from the FlwoLayoutPanelContainer
        /// </summary> 
        private void RemoveListItem(int iItemIndex)
        {
            // Controls that are not CnListItemControl are left in the panel.
            CnListItemControl lSelectedItem = mFlowLayoutPanel.Controls[iItemIndex] as CnListItemControl;
            if (null != lSelectedItem)
            {
                // Handlers are detached before disposing so the control no longer raises events
                // into this list.
                lSelectedItem.ItemChanged -= new CnListItemControl.ItemChangedEventHandler(lListItem_ItemChanged);
                lSelectedItem.ItemDeleted -= new CnListItemControl.ItemDeletedEventHandler(lListItem_ItemDeleted);
                lSelectedItem.ItemEntered -= new CnListItemControl.ItemEnteredEventHandler(lListItem_ItemEntered);
                lSelectedItem.Dispose();
                lSelectedItem = null;
            }
        }
        /// <summary>
        /// Builds the Controls in the elementcontainer create a workaround
        /// for the sizing/ wrapping problems of flowlayoutpanel
        /// </summary> 
        private void BuildListItem()
        {
	        // Appends only the control for the last element; callers must have added exactly one
	        // element at the end.
	        if(mLayoutActive)
            {
				//store current focus state
				mFocused = this.ContainsFocus;
				mFlowLayoutPanel.SuspendLayout();
                // Reference last element in the collection
				int lItemIndex = mItems.Count - 1;
                // Add a new item to the panel.
                AddItem(lItemIndex);
                //recover focus
				if (mFocused == true)
					this.Focus();

                mFocused = false;
                // The no-items label is visible only for an empty list.
                mNoElementLabel.Visible = (mItems.Count == 0);
				mFlowLayoutPanel.ResumeLayout();
                // Runs after ResumeLayout so widths are computed for the panel that now includes
                // the new control.
                RefreshItemList();
			}
        }

        /// <summary>
        /// Builds the Controls in the elementcontainer create a workaround
        /// for the sizing/ wrapping problems of flowlayoutpanel
        /// </summary> 
        private void RebuildListItems()
        {
	        // Removes all controls and recreates them from index 0 up, so panel positions match
	        // list indices again.
	        if(mLayoutActive)
            {
				//store current focus state
				mFocused = this.ContainsFocus;
				mFlowLayoutPanel.SuspendLayout();
                ClearFlowLayoutPanel();
                if (mItems.Count > 0)
                {
                    for (int lItemIndex = 0; lItemIndex < mItems.Count; lItemIndex++)
                    {
                        AddItem(lItemIndex);
                    }
                }
				//recover focus
				if (mFocused == true)
					this.Focus();
                mFocused = false;
				mNoElementLabel.Visible = (mItems.Count == 0);
				mFlowLayoutPanel.ResumeLayout();
                RefreshItemList();
			}
        }
		#endregion //Helpermethods

		#region Events
		//CnListItemControl events
		/// <summary>
		/// handles the ListItemEntered Event
		/// </summary> 
        private void lListItem_ItemEntered(CnListItemControl iSender, object Tag)
        {
            // IndexOf gives -1 if the sender is no longer in the panel; the Tag parameter is
            // ignored and the sender's Tag is passed on.
            int lIndex = this.mFlowLayoutPanel.Controls.IndexOf(iSender);

            RaiseItemEntered(iSender, iSender.Tag, lIndex);
        }
		/// <summary>
		/// handles the ListItemChanged Event
		/// </summary>
		private void lListItem_ItemChanged(CnListItemControl iSender, object Tag)
        {
            int lIndex = this.mFlowLayoutPanel.Controls.IndexOf(iSender);

            RaiseItemChanged(iSender, iSender.Tag, lIndex);
        }
		/// <summary>
		/// handles the ListItemDeleted Event
		/// </summary> 
		private void lListItem_ItemDeleted(CnListItemControl iSender, object Tag)
        {
            // ItemDeleted is raised only while the sender is still in the panel.
            int lItemIndex = this.mFlowLayoutPanel.Controls.IndexOf(iSender);
            if (lItemIndex != -1)
                RaiseItemDeleted(iSender, iSender.Tag, lItemIndex);
        }

	    #endregion 

		#region Layout
        //ListEntry Layout
        /// <summary>
        /// Refreshes the ListItemList
        /// </summary>
        private void RefreshItemList()
        {  
			// With no controls nothing is resized, but the control is still invalidated.
			if(mFlowLayoutPanel.Controls.Count > 0)
			{
				mFlowLayoutPanel.SuspendLayout();
				
				// This is the case when the automatic tile calculation.
				if(!mSubItemWidth.HasValue)
				{
					//Number items fitting in one row
					int lRows = mFlowLayoutPanel.Width / mFlowLayoutPanel.MinimumSize.Width;
					if(mFlowLayoutPanel.Controls.Count < lRows)
						lRows = mFlowLayoutPanel.Controls.Count;

					// Horizontal padding plus 6, scaled by the Windows DPI factor; for example
					// padding 0 at factor 1.5 gives 9.
					float lMargin = (float)mFlowLayoutPanel.Padding.Left + (float)mFlowLayoutPanel.Padding.Right + 6;
					lMargin = lMargin * DpiHelperWinForms.GetWindowsScaleFactor();


					// Stored so the panel's Paint handler can tell when scrollbar visibility has
					// changed since this sizing.
					mVerticalBorderVisible = mFlowLayoutPanel.VerticalScroll.Visible;

					//Avoid access to zeroth row
					if (lRows > 0)
					{
						// Example: client width 400, 2 items per row, margin 6 gives (400 / 2) - 6
						// = 194 pixels per item.
						int lNewWidth = (mFlowLayoutPanel.ClientRectangle.Width / lRows) - (int)lMargin;

						foreach (Control lControl in mFlowLayoutPanel.Controls)
						{
							lControl.Width = lNewWidth;
						}
					}
				}
				
				mFlowLayoutPanel.ResumeLayout();
			}
			this.Invalidate();
        }
		#endregion //Layout
        #region Drawing code

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Draws a group box frame around the list when DrawBorder is true.
            if (this.DrawBorder)
            {
                Graphics g = e.Graphics;
                {
                    Rectangle r = this.ClientRectangle;

                    //Shrink the rectangle by one pixel on each side.
                    r.Inflate(-1, -1);

                    // GroupBoxRenderer draws with the current visual style.
                    GroupBoxRenderer.DrawGroupBox(g, r, GroupBoxState.Normal);
                }
            }
        }

        #endregion
        #region Update Members
        /// <summary>
		/// BeginUpdate method
		/// </summary> 
        public void BeginUpdate()
        {
            // Suspends layout of the control and the panel and turns off LayoutActive.
            this.SuspendLayout(); 
			mFlowLayoutPanel.SuspendLayout();
			// Add, AddRange and Clear on Items set LayoutActive back to true themselves, so during
			// an update they still rebuild, while Remove does not.
			mLayoutActive = false;
        }
        /// <summary>
        /// EndUpdate method
        /// </summary> 
        public void EndUpdate()
        {
			// Resumes layout and turns LayoutActive back on; EndUpdate itself does not rebuild the
			// item controls.
			this.ResumeLayout();
			mFlowLayoutPanel.ResumeLayout();
			mLayoutActive = true;
            // The control is a tab stop only when the list has items.
            this.TabStop = mItems.Count > 0;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Initialisierungsmethode
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mNoElementLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.SuspendLayout();
            // 
            // mFlowLayoutPanel
            // 
            this.mFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mFlowLayoutPanel.AutoScroll = true;
            this.mFlowLayoutPanel.Location = new System.Drawing.Point(6, 6);
            this.mFlowLayoutPanel.MinimumSize = new System.Drawing.Size(180, 0);
            this.mFlowLayoutPanel.Name = "mFlowLayoutPanel";
            this.mFlowLayoutPanel.Size = new System.Drawing.Size(184, 138);
            this.mFlowLayoutPanel.TabIndex = 0;
            this.mFlowLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.mFlowLayoutPanel_Paint);
            // 
            // mNoElementLabel
            // 
            this.mNoElementLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mNoElementLabel.ImageListKey = "General.sap16";
            this.mNoElementLabel.Location = new System.Drawing.Point(11, 11);
            this.mNoElementLabel.Margin = new System.Windows.Forms.Padding(0);
            this.mNoElementLabel.Name = "mNoElementLabel";
            this.mNoElementLabel.Size = new System.Drawing.Size(174, 67);
            this.mNoElementLabel.TabIndex = 1;
            this.mNoElementLabel.Text = "No definitions set!";
            this.mNoElementLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mNoElementLabel.TextKey = "";
            // 
            // CnListControl
            // 
            this.Controls.Add(this.mNoElementLabel);
            this.Controls.Add(this.mFlowLayoutPanel);
            this.Name = "CnListControl";
            this.Size = new System.Drawing.Size(196, 150);
            this.SizeChanged += new System.EventHandler(this.CnListControl_SizeChanged);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// A new size changes the panel width, so item widths are recomputed.
        /// </summary>
        private void CnListControl_SizeChanged(object sender, EventArgs e)
		{
			RefreshItemList();
		}

        /// <summary>
        /// The vertical scrollbar changes the panel's client width, so widths are recomputed when
        /// its visibility differs from the last sizing.
        /// </summary>
        private void mFlowLayoutPanel_Paint(object sender, PaintEventArgs e)
		{
			if(mFlowLayoutPanel.VerticalScroll.Visible != mVerticalBorderVisible)
			{
				mVerticalBorderVisible = mFlowLayoutPanel.VerticalScroll.Visible;
				RefreshItemList();
			}
		}
    }
}
