/*
 * Pairs an analysis view with its parent folder, giving a display label of view name then folder
 * name in brackets, keyed by the view's CUID.
 */
using dramevel.ip.bi.pioneer.core.boe;

namespace dramevel.ip.bi.pioneer.core.services
{
	public class AnalysisViewModel
	{
		public ICrPQuerytInfoObjectWrap PQuery { get; set; }
		public ICrInfoObjectWrap ParentFolder { get; set; }

		public string Label { get { return PQuery.Name + " [" + ParentFolder.Name + "]"; } }

		public string Key { get { return PQuery.Cuid; } }
	}
}
