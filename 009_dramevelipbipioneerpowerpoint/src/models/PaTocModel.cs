/*
 * Table-of-contents model attached to a parent model, holding an ordered, replaceable list of
 * entries, each with a page number, text and slide id.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
namespace dramevel.ip.bi.pioneer.powerpoint.models
{
	public class PaTocModel : CrModelBase
	{
		public PaTocModel(ICrModel iParent) : base(iParent)
		{
		}

		public struct PaTocEntry
		{
			public int PageNo;
			public string Text;
			public int SlideID;
		}

		private List<PaTocEntry> mTocEntries = new List<PaTocEntry>();
		public List<PaTocEntry> TocEntries
		{
			get { return mTocEntries; }
			set { mTocEntries = value; }
		}
	}
}
