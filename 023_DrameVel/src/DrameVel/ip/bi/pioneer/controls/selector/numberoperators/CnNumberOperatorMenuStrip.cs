using System;
using System.ComponentModel;

using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.controls.CommonControls;

namespace dramevel.ip.bi.pioneer.controls.selector.numberoperators
{
	/// <summary>
	/// Defines an advanced control that makes it easy to specify Pioneer selector numberOperators
	/// </summary>
	public class CnNumberOperatorMenuStrip : CnContextMenuStrip
	{
		#region fields
		
		/// <summary>
		/// Holds the operator whose item is checked. It changes only through SelectedOperator or a
		/// menu click, and both paths refresh the check marks and raise OperatorChanged.
		/// </summary>
		private CrNumberOperator mSelectedOperator;
		
		private CnToolStripMenuItem mBetweenItem;
		private CnToolStripMenuItem mOutsideItem;
		private CnToolStripMenuItem mGreaterThanItem;
		private CnToolStripMenuItem mGreaterThanEqualItem;
		private CnToolStripMenuItem mLessThanItem;
		private CnToolStripMenuItem mLessThanEqualItem;
		private CnToolStripMenuItem mEqualItem;
		private CnToolStripMenuItem mNotEqualItem;
		#endregion

		#region delegate

		/// <summary>
		/// Notifies that the SelectedOperator property has changed
		/// </summary>
		public delegate void OperatorChangedHandler(CrNumberOperator eOperator);
		/// <summary>
		/// Holds the delegates that are to receive notifications about a changed SelectedOperator property
		/// </summary>
		public event OperatorChangedHandler OperatorChanged;
		
		#endregion

		#region constructors

		/// <summary>
		/// Constructors a new CnNumberOperatorMenuStrip object
		/// </summary>
		public CnNumberOperatorMenuStrip(IContainer iContainer):
			base(iContainer)
		{
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();
		}
		#endregion
		/// <summary>
		/// Label Text
		/// </summary> 
		[Browsable(false)]
		[DefaultValue("Display")]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}
		/// <summary>
		/// Gets or sets the currently selected number operator
		/// </summary>
		public CrNumberOperator SelectedOperator
		{
			get
			{
				return mSelectedOperator;
			}
			set
			{
				mSelectedOperator = value;
				// The event fires on every assignment, even when the new value equals the current
				// one, so handlers must tolerate repeated notifications.
				RaiseOperatorChanged();
			}
		}

		/// <summary>
		/// Builds the menu entries and refreshes their state
		/// </summary>
		private void InitializeComponent()
		{
			BuildEntries();
			RefreshEntries();
		}

		/// <summary>
		/// Builds the menu items for the available numberOperators
		/// </summary>
		private void BuildOperatorEntries()
		{
			/* Initialize */
			this.mBetweenItem = new dramevel.ip.bi.pioneer.controls.CommonControls.CnToolStripMenuItem();
			this.mOutsideItem = new dramevel.ip.bi.pioneer.controls.CommonControls.CnToolStripMenuItem();
			this.mGreaterThanItem = new dramevel.ip.bi.pioneer.controls.CommonControls.CnToolStripMenuItem();
			this.mGreaterThanEqualItem = new dramevel.ip.bi.pioneer.controls.CommonControls.CnToolStripMenuItem();
			this.mLessThanItem = new dramevel.ip.bi.pioneer.controls.CommonControls.CnToolStripMenuItem();
			this.mLessThanEqualItem = new dramevel.ip.bi.pioneer.controls.CommonControls.CnToolStripMenuItem();
			this.mEqualItem = new dramevel.ip.bi.pioneer.controls.CommonControls.CnToolStripMenuItem();
			this.mNotEqualItem = new dramevel.ip.bi.pioneer.controls.CommonControls.CnToolStripMenuItem();
			// 
			// mBetweenItem
			// 
			this.mBetweenItem.Name = "BetweenItem";
			// Each item's Tag carries the operator constant itself. RefreshOperatorEntries
			// compares Tags to the selection with Equals, and mItem_Click casts the Tag back, so
			// every item in this strip needs a CrNumberOperator Tag.
			this.mBetweenItem.Text = CnNumberOperatorConstants.Between.ToString();
			this.mBetweenItem.Image = CnNumberOperatorConstants.Between.Image;
			this.mBetweenItem.Tag = CnNumberOperatorConstants.Between;
			this.mBetweenItem.Click += new System.EventHandler(mItem_Click);
			// 
			// mOutsideItem
			// 
			this.mOutsideItem.Name = "OutsideItem";
			this.mOutsideItem.Text = CnNumberOperatorConstants.Outside.ToString();
			this.mOutsideItem.Image = CnNumberOperatorConstants.Outside.Image;
			this.mOutsideItem.Tag = CnNumberOperatorConstants.Outside;
			this.mOutsideItem.Click += new System.EventHandler(mItem_Click);
		    // 
		    // mGreaterThanItem
		    // 
			this.mGreaterThanItem.Name = "GreaterThanItem";
			this.mGreaterThanItem.Text = CnNumberOperatorConstants.GreaterThan.ToString();
			this.mGreaterThanItem.Image = CnNumberOperatorConstants.GreaterThan.Image;
			this.mGreaterThanItem.Tag = CnNumberOperatorConstants.GreaterThan;
			this.mGreaterThanItem.Click += new System.EventHandler(mItem_Click);
		    // 
		    // mGreaterThanEqualItem
		    // 
			this.mGreaterThanEqualItem.Name = "GreaterThanEqualItem";
			this.mGreaterThanEqualItem.Text = CnNumberOperatorConstants.GreaterThanOrEqual.ToString();
			this.mGreaterThanEqualItem.Image = CnNumberOperatorConstants.GreaterThanOrEqual.Image;
			this.mGreaterThanEqualItem.Tag = CnNumberOperatorConstants.GreaterThanOrEqual;
			this.mGreaterThanEqualItem.Click += new System.EventHandler(mItem_Click);
		    // 
		    // mLessThanItem
		    // 
			this.mLessThanItem.Name = "LessThanItem";
			this.mLessThanItem.Text = CnNumberOperatorConstants.LessThan.ToString();
			this.mLessThanItem.Image = CnNumberOperatorConstants.LessThan.Image;
			this.mLessThanItem.Tag = CnNumberOperatorConstants.LessThan;
			this.mLessThanItem.Click += new System.EventHandler(mItem_Click);
		    // 
		    // mLessThanEqualItem
		    // 
			this.mLessThanEqualItem.Name = "LessThanEqualItem";
			this.mLessThanEqualItem.Text = CnNumberOperatorConstants.LessThanOrEqual.ToString();
			this.mLessThanEqualItem.Image = CnNumberOperatorConstants.LessThanOrEqual.Image;
			this.mLessThanEqualItem.Tag = CnNumberOperatorConstants.LessThanOrEqual;
			this.mLessThanEqualItem.Click += new System.EventHandler(mItem_Click);
		    // 
		    // mEqualItem
		    // 
			this.mEqualItem.Name = "EqualItem";
			this.mEqualItem.Image = CnNumberOperatorConstants.Equal.Image;
			this.mEqualItem.Text = CnNumberOperatorConstants.Equal.ToString();
			this.mEqualItem.Tag = CnNumberOperatorConstants.Equal;
			this.mEqualItem.Click += new System.EventHandler(mItem_Click);
		    // 
		    // mNotEqualItem
			this.mNotEqualItem.Name = "NotEqualItem";
			this.mNotEqualItem.Text = CnNumberOperatorConstants.NotEqual.ToString();
			this.mNotEqualItem.Image = CnNumberOperatorConstants.NotEqual.Image;
			this.mNotEqualItem.Tag = CnNumberOperatorConstants.NotEqual;
			this.mNotEqualItem.Click += new System.EventHandler(mItem_Click);
			/* Collect the entries */
			this.Items.AddRange(
			    new System.Windows.Forms.ToolStripItem[] {
				    this.mBetweenItem,
				    this.mOutsideItem,
				    this.mGreaterThanItem,
				    this.mGreaterThanEqualItem,
				    this.mLessThanItem,
				    this.mLessThanEqualItem,
				    this.mEqualItem,
				    this.mNotEqualItem
			    });
		}
		/// <summary>
		/// Builds the menu entries
		/// </summary>
		private void BuildEntries()
		{
			// Clearing first means a second call to BuildEntries replaces the eight items instead
			// of appending duplicates.
			this.Items.Clear();
			BuildOperatorEntries();
		}
		/// <summary>
		/// Sets the appropriate check state for the operator menu items
		/// </summary>
		private void RefreshOperatorEntries()
		{
            // The loop casts every entry to CnToolStripMenuItem, so any other ToolStripItem type
            // added to Items would throw here. An item with a null Tag is always left unchecked.
            foreach (CnToolStripMenuItem lMenuItem in this.Items)
                lMenuItem.Checked = (lMenuItem.Tag != null) && (lMenuItem.Tag.Equals(mSelectedOperator));
		}
		/// <summary>
		/// Refreshes the visible state of the selected entry
		/// </summary>
		private void RefreshEntries()
		{
			RefreshOperatorEntries();
		}
		/// <summary>
		/// Notifies the action delegates about the changes
		/// </summary>
		private void RaiseOperatorChanged()
		{
			// Check marks are updated before handlers run, so a handler that reads the menu
			// already sees the new selection.
			RefreshEntries();
			// With no subscribers nothing is raised, but the check marks have still been
			// refreshed.
			if (null != OperatorChanged)
			{
				OperatorChanged(mSelectedOperator);
			}
		}

		#region events
		/// <summary>
		/// Callback when one of the menu entries is clicked
		/// </summary>
		private void mItem_Click(object sender, EventArgs e)
		{
			CnToolStripMenuItem lMenuItem = sender as CnToolStripMenuItem;
			if (null != lMenuItem)
			{
				// This writes the field rather than the property, and RaiseOperatorChanged is
				// called explicitly on the next line, so a click raises the event exactly once.
				mSelectedOperator = (CrNumberOperator)lMenuItem.Tag;
				RaiseOperatorChanged();
			}
		}
		#endregion
	}
}
