/*
 * Wraps a PowerPoint TextFrame and hands out a new text-range wrapper on each read of TextRange.
 */
using Microsoft.Office.Interop.PowerPoint;
using dramevel.ip.bi.pioneer.powerpoint.ppt;

namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
	public class PaPptTextFrameWrap : IPaPptTextFrame
	{
		TextFrame mTextFrame;


		#region Implement IPaPptTextFrame Methodes

		public IPaPptTextRange TextRange
		{
			get
			{
				return new PaPptTextRangeWrap(mTextFrame.TextRange);
			}
		}

		#endregion

		public PaPptTextFrameWrap(TextFrame cTextFrame)
		{
			mTextFrame = cTextFrame;
		}
	}
}
