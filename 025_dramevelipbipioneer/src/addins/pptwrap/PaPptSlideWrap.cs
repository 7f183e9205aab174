/*
 * Wraps a PowerPoint interop Slide behind IPaPptSlide, turning the slide's 1-based index into a
 * 0-based one. Each read of Shapes or Presentation builds a new wrapper around the current COM
 * object. Dispose releases the COM slide and clears the field.
 */
using System;
using dramevel.ip.bi.pioneer.common.Logging;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using dramevel.ip.bi.pioneer.powerpoint.ppt;

namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
	[Serializable()]
	public class PaPptSlideWrap : IPaPptSlide
	{
		/// <summary>
		/// Left out of serialization; mSlideId keeps the ID read at construction.
		/// </summary>
		[NonSerialized()]
		Slide mSlide;
		int mSlideId;

		public PaPptSlideWrap(Slide cSlide)
		{
			mSlide = cSlide;
			mSlideId = cSlide.SlideID;
		}


		#region Implement IPaPptSlide Methodes

		public bool Hidden
		{
			get
			{
				if (mSlide.SlideShowTransition.Hidden == MsoTriState.msoTrue)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}


		public IPaPptShapes Shapes
		{
			get
			{
				return new PaPptShapesWrap(mSlide.Shapes);
			}
		}

		public string SlideID
		{
			get
			{
				return mSlide.SlideID.ToString();
			}
		}

		// The first index im the slide library will be 0
		public int SlideIndex
		{
			get
			{
				// PowerPoint's SlideIndex 3 yields 2, and index 1 yields 0; any value below 1 is
				// also clamped to 0.
				if (mSlide.SlideIndex - 1 >= 0)
				{
					return mSlide.SlideIndex - 1;
				}
				else
				{
					return 0;
				}
			}
		}

		public IPaPptPresentation Presentation
		{
			get
			{
				// The slide's Parent is cast to Presentation before wrapping.
				return new PaPptPresentationWrap((Presentation)mSlide.Parent);
			}
		}

		public void Select()
		{
			mSlide.Select();
		}


		public void Delete()
		{
			mSlide.Delete();
		}


		public void Dispose()
		{
			// A failed release is logged rather than rethrown, and the finally block drops the
			// reference either way.
			try
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(mSlide);
			}
			catch (Exception pEx)
			{
				CoLogger.Write(pEx.ToString());
			}
			finally
			{
				mSlide = null;
			}
		}

		#endregion
	} // end of classPaPptSlideWrap
}
