/*
 * Wraps a PowerPoint ShapeRange with a zero-based indexer, grouping, selection and enumeration.
 * Shapes read through the indexer or Group come back as new PaPptShapeWrap objects, while
 * enumeration hands out the raw COM items. Dispose releases the range and clears the field.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using Microsoft.Office.Interop.PowerPoint;
using System.Runtime.InteropServices;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.addins.pptwrap;
using office = global::Microsoft.Office.Core;
using MS = Microsoft.Office.Interop.PowerPoint;


namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
    class PaPptShapeRangeWrap : IPaPptShapeRange
    {
        #region Constructor
        private ShapeRange mShapeRange;

        public PaPptShapeRangeWrap(ShapeRange iShapeRange)
        {
            mShapeRange = iShapeRange;
        }
        #endregion Constructor

        #region IPaPptShapeRange Members

        public int Count
        {
            get { return mShapeRange.Count; }
        }

        public IPaPptShape this[int iIndex]
        {
            get
            {
                // A null or empty range returns null. Otherwise index 0 maps to COM item 1, since
                // the interop range is 1-based, and an index at or past Count is passed on
                // unchecked.
                if (mShapeRange == null || mShapeRange.Count == 0)
                    return null;
                return new PaPptShapeWrap(mShapeRange[iIndex + 1]);
            }
        }

        public IPaPptShape Group()
        {
            return new PaPptShapeWrap(mShapeRange.Group());
        }

        public void Select(bool iReplace)
        {
            try
            {
                // true passes msoTrue to replace the current selection, and false passes msoFalse
                // to add to it. Errors from Select are logged, not thrown.
                office.MsoTriState lReplaceBool = new Microsoft.Office.Core.MsoTriState();
                if (iReplace == true)
                {
                    lReplaceBool = office.MsoTriState.msoTrue;
                }
                else
                {
                    lReplaceBool = office.MsoTriState.msoFalse;
                }
                mShapeRange.Select(lReplaceBool);
            }
            catch (Exception ex)
            {
                CoLogger.Write("PaPptShapeRangeWrap.Select: " + ex.ToString(), CoLogger.Severity.Error);
            }
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates the underlying COM Shape objects, not wrappers.
            return mShapeRange.GetEnumerator();
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            try
            {
                // A failed release is logged, and the field is cleared in every case.
                Marshal.ReleaseComObject(mShapeRange);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
            }
            finally
            {
                mShapeRange = null;
            }
        }

        #endregion
    }
}
