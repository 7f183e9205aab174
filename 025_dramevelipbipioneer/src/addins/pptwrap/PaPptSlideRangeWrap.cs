/*
 * Wraps a PowerPoint SlideRange, giving its count, the shapes it holds, zero-based slide access,
 * deletion, selection and enumeration. Dispose releases the COM range.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.core.office;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using System.Runtime.InteropServices;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Interfaces.Logging;


namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
    public class PaPptSlideRangeWrap : IPaPptSlideRange
    {
        #region Constructor
        private SlideRange mSlideRange;

        public PaPptSlideRangeWrap(SlideRange iSlideRange)
        {
            mSlideRange = iSlideRange;
        }
        #endregion Constructor

        #region IPaPptSlideRange Members

        public int Count
        {
            get { return mSlideRange.Count; }
        }

        public IPaPptShapes Shapes
        {
            // Each read builds a new shapes wrapper over the range's shapes.
            get { return new PaPptShapesWrap(mSlideRange.Shapes); }
        }

        public IPaPptSlide this[int iIndex]
        {
            get
            {
                // Shifts the zero-based index to the 1-based COM range, so 0 returns the first
                // slide. Unlike the shape range indexer, there is no empty-range check.
                return new PaPptSlideWrap(mSlideRange[iIndex + 1]);
            }
        }

        public void Delete()
        {
            mSlideRange.Delete();
        }


        public void Select()
        {
            mSlideRange.Select();
        }

        public IEnumerator GetEnumerator()
        {
            // Yields raw COM slides rather than PaPptSlideWrap objects.
            return mSlideRange.GetEnumerator();
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            try
            {
                Marshal.ReleaseComObject(mSlideRange);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
            }
            finally
            {
                mSlideRange = null;
            }
        }
        #endregion
    }
}
