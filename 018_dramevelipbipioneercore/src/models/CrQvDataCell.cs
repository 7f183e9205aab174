/*
 * Wraps a BICS query view data cell. Its reference key comes from the owning query view's key and
 * the cell's member names in up to two structures. Paste offers no positions, and paste, undo and
 * redo all return false.
 */
using System;
using System.Text;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.core.models
{
	[Serializable]
	public class CrQvDataCell : CrBicsBase
	{
		private CrQueryView mMaQueryView;

		public IQvDataCell DataCell
		{
			get
			{
				return (IQvDataCell)BicsObject;
			}
		}

		/// <summary>
		/// With query key "Q" and two structures whose cell members are "A" and "B", this gives
		/// "Q&amp;&amp;A&amp;&amp;B"; structures beyond the second are not included, and
		/// CrQueryView must be set.
		/// </summary>
		public override string RefKey
		{
			get
			{
				IQueryView queryView = mMaQueryView.QueryView;
				StringBuilder retVal = new StringBuilder(mMaQueryView.RefKey);
				if (queryView.countStructures() > 0)
				{
					retVal.Append("&&" + DataCell.getStructureMember(0).getName());
				}
				if (queryView.countStructures() > 1)
				{
					retVal.Append("&&" + DataCell.getStructureMember(1).getName());
				}
				return retVal.ToString();
			}
		}

		public CrQueryView CrQueryView
		{
			get
			{
				return mMaQueryView;
			}
			set
			{
				mMaQueryView = value;
			}
		}

		public override CoPastePositions PasteAllowed(CoPasteInfo iPasteInfo)
		{
			// An empty position set.
			return new CoPastePositions();
		}

		public override bool Paste(CoPasteInfo iPasteInfo, CoePastePosition iPastePosition, ref string iUndoBuffer)
		{
			_ = PasteAllowed(iPasteInfo).AllowedPositions.Contains(iPastePosition);
			return false;
		}

		public override bool Undo(string iUndoBuffer, ref string iRedoBuffer)
		{
			return false;
		}

		public override bool Redo(ref string iUndoBuffer, string iRedoBuffer)
		{
			return false;
		}
	}
}
