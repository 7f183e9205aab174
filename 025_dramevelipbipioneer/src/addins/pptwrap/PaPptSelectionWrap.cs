/*
 * Wraps a PowerPoint Selection, reducing its type to the add-in's selection kinds and exposing the
 * selected slides or shapes as wrapper ranges. The range getters turn any failure into null
 * instead of an exception, so callers should check Type or test for null before using a range.
 */
using System;

using dramevel.ip.bi.pioneer.powerpoint.ppt;
using Microsoft.Office.Interop.PowerPoint;
using System.Runtime.InteropServices;
using dramevel.ip.bi.pioneer.addins.pptwrap;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Interfaces.Logging;


namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
    class PaPptSelectionWrap : IPaPptSelection
    {
        #region Constructor
        private Selection mSelection;

        public PaPptSelectionWrap(Selection iSelection)
        {
            mSelection = iSelection;
        }
        #endregion Constructor

        #region IPaPptSelection Members

        public PaPpSelectionType Type
        {
            get
            {
                PaPpSelectionType type;

                // Text selections are reported as shape selections, and any type not listed falls
                // back to none.
                switch (mSelection.Type)
                {
                    case PpSelectionType.ppSelectionNone:
                        type = PaPpSelectionType.ppSelectionNone;
                        break;

                    case PpSelectionType.ppSelectionSlides:
                        type = PaPpSelectionType.ppSelectionSlides;
                        break;

                    case PpSelectionType.ppSelectionShapes:
                        type = PaPpSelectionType.ppSelectionShapes;
                        break;

                    case PpSelectionType.ppSelectionText:
                        type = PaPpSelectionType.ppSelectionShapes;
                        break;

                    default:
                        type = PaPpSelectionType.ppSelectionNone;
                        break;
                }
                return type;
            }
        }

        public IPaPptSlideRange SlideRange
        {
            get
            {
                try
                {
                    // Any exception while reading or wrapping the slide range returns null;
                    // ShapeRange below does the same.
                    return new PaPptSlideRangeWrap(mSelection.SlideRange);
                }
                catch
                {
                    return null;
                }
            }
        }

        public IPaPptShapeRange ShapeRange
        {
            get
            {
                try
                {
                    return new PaPptShapeRangeWrap(mSelection.ShapeRange);
                }
                catch
                {
                    return null;
                }
            }
        }

        public void Unselect()
        {
            // Forwarded directly to PowerPoint; this wrapper keeps its reference afterwards.
            mSelection.Unselect();
        }


        #endregion
        #region IDisposable Members

        public void Dispose()
        {
            try
            {
                // A failed release is logged as an error, and the field is cleared either way.
                Marshal.ReleaseComObject(mSelection);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
            }
            finally
            {
                mSelection = null;
            }
        }

        #endregion
    }
}
