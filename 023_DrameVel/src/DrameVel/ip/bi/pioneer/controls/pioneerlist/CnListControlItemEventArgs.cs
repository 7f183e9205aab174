/*
 * Event data for CnListControl's item events: the item control, the model object it holds and its
 * position in the panel.
 */
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.controls.pioneerlist
{
	/// <summary>
	/// Specialized CoEventArgs for CnListControl
	/// </summary>
	public class CnListControlItemEventArgs : CoEventArgs {
		#region fields
		/// <summary>
		/// Stays -1 for the private constructor, so Empty has index -1 and null Tag and Item.
		/// </summary>
		private int mIndex = -1;
		private object mTag;
		private CnListItemControl mItem;
		/// <summary>
		/// Static empty instance
		/// </summary>
		public static readonly CnListControlItemEventArgs Empty = new CnListControlItemEventArgs();
		#endregion

		#region properties
		/// <summary/>
		public object Tag
		{
			get
			{
				return mTag;
			}
		}
		/// <summary/>
		public int Index
		{
			get
			{
				return mIndex;
			}
		}
		/// <summary/>
		public CnListItemControl Item
		{
			get
			{
				return mItem;
			}
		}

		#endregion

		#region construction
		/// <summary/>
		private CnListControlItemEventArgs() {}
		/// <summary/>
		public CnListControlItemEventArgs(CnListItemControl iItem, object iTag, int iIndex)
		{
			mItem = iItem;
			mTag = iTag;
			mIndex = iIndex;
		}
		#endregion
	}
}
