/*
 * Wraps the PowerPoint Slides collection behind IPaPptSlides, shifting callers' 0-based indexes to
 * PowerPoint's 1-based ones and wrapping each returned slide or range in a new wrapper. The
 * selected-slide properties read through the application's active window selection and return a
 * fallback value when that read throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.Logging;
using Microsoft.Office.Interop.PowerPoint;
using dramevel.ip.bi.pioneer.powerpoint.ppt;

namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
	public class PaPptSlidesWrap : IPaPptSlides
	{
		Slides mSlides;

		public PaPptSlidesWrap(Slides iSlides)
		{
			mSlides = iSlides;
		}

		// index=0 if slide not selected
		public int SelectedSlideIndex
		{
			get
			{
				try
				{
					// Any exception, such as a selection with no slide range, lands in the catch.
					// A selected first slide also gives 0, so 0 cannot tell the two cases apart.
					return mSlides.Application.ActiveWindow.Selection.SlideRange.SlideIndex - 1;
				}
				catch
				{
					return 0;
				}
			}
		}

		// Same as SelectedSlideIndex but returns -1 (instead of 0) if no slide is selected
		public int SelectedSlideIndex2
		{
			get
			{
				try
				{
					// Here -1 separates "nothing selected" from the first slide (0).
					return mSlides.Application.ActiveWindow.Selection.SlideRange.SlideIndex - 1;
				}
				catch
				{
					return -1;
				}
			}
		}


		#region Implement IPaPptSlides Methodes

		public IEnumerator GetEnumerator()
		{
			// The enumerator yields raw interop Slide objects, not wrappers.
			return mSlides.GetEnumerator();
		}

		public int Count
		{
			get { return mSlides.Count; }
		}

		public IPaPptSlide this[int iIndex]
		{
			// Index 0 maps to PowerPoint slide 1.
			get { return new PaPptSlideWrap(mSlides[iIndex + 1]); }
		}

		public IPaPptSlide Add(int iIndex)
		{
			// Add(0) inserts the new slide at the front, using the object layout.
			return new PaPptSlideWrap(mSlides.Add(iIndex + 1, PpSlideLayout.ppLayoutObject));
		}

		public IPaPptSlide AddTitleOnly(int iIndex)
		{
			return new PaPptSlideWrap(mSlides.Add(iIndex + 1, PpSlideLayout.ppLayoutTitleOnly));
		}

		public IPaPptSlide FindBySlideID(string iSlideID)
		{
			// The string ID is parsed with Convert.ToInt32, so a non-numeric ID throws
			// FormatException.
			return new PaPptSlideWrap(mSlides.FindBySlideID(Convert.ToInt32(iSlideID)));
		}

		public IPaPptSlideRange Range(List<int> iIndex)
		{
			// The list is copied into an array as given; unlike the indexer, these indexes are not
			// shifted by one.
			int[] lIntValues = new int[iIndex.Count];
			for (int lIndex = 0; lIndex < iIndex.Count; lIndex++)
			{
				lIntValues[lIndex] = iIndex[lIndex];
			}
			return new PaPptSlideRangeWrap(mSlides.Range(lIntValues));
		}

		public IPaPptSlideRange Range(int[] iIndex)
		{
			return new PaPptSlideRangeWrap(mSlides.Range(iIndex));
		}

		public void Dispose()
		{
			try
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(mSlides);
			}
			catch (Exception pEx)
			{
				CoLogger.Write(pEx.ToString());
			}
			finally
			{
				mSlides = null;
			}
		}



		#endregion
	} // end of classPaPptSlidesWrap
}
