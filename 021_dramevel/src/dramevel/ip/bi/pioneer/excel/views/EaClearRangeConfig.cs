using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.pioneer.excel.views
{
	/// <summary>
	/// This class manages the parameters for the method ClearRange
	/// </summary>	
	public class EaClearRangeConfig
	{
		/// <summary>
		/// The range to clear; ListObjects overlapping it are deleted regardless of the flags
		/// below.
		/// </summary>
		private EaRange mEaRange;
		/// <seealso cref="EaRange"/>
		public EaRange EaRange
		{
			get { return mEaRange; }
			set { mEaRange = value; }
		}

		/// <summary>
		/// Checked before ClearContent; when both are set only the full clear runs.
		/// </summary>
		private bool mClearAll;
		/// <seealso cref="IXlRange.Clear"/>
		public bool ClearAll
		{
			get { return mClearAll; }
			set { mClearAll = value; }
		}

		private bool mClearContent;
		/// <seealso cref="IXlRange.ClearContents"/>
		public bool ClearContent
		{
			get { return mClearContent; }
			set { mClearContent = value; }
		}
	}
}
