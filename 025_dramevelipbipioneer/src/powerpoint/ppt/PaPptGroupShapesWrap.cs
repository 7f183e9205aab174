/*
 * Adapts a PowerPoint GroupShapes collection to IPaPptGroupShapes. Enumeration and count pass
 * straight through, and single shapes and ranges come back in the add-in's wrapper classes.
 * Dispose releases the COM object and drops the reference, so the wrapper cannot be used
 * afterward.
 */
using System.Collections;
using dramevel.ip.bi.pioneer.addins.pptwrap;
using dramevel.ip.bi.pioneer.common.Logging;
using Microsoft.Office.Interop.PowerPoint;

namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    public class PaPptGroupShapesWrap : IPaPptGroupShapes
    {
        #region Members
        private GroupShapes mGroupShapes;
        #endregion

        #region Constructor
        public PaPptGroupShapesWrap(GroupShapes cGroupShapes)
        {
            mGroupShapes = cGroupShapes;
        }
        #endregion

        #region IPaPptGroupShapes Members
        public IEnumerator GetEnumerator()
        {
            // The enumerator yields raw interop shapes, not PaPptShapeWrap objects.
            return mGroupShapes.GetEnumerator();
        }

        public IPaPptShapeRange Range(object iIndex)
        {
            return new PaPptShapeRangeWrap(mGroupShapes.Range(iIndex));
        }

        public int Count
        {
            get { return mGroupShapes.Count; }
        }

        public IPaPptShape this[int iIndex]
        {
            // Callers index from zero, while PowerPoint collections start at 1, so index 0 maps to
            // the first shape.
            get { return new PaPptShapeWrap(mGroupShapes[iIndex + 1]); }
        }

        public IPaPptShape this[string iName]
        {
            get { return new PaPptShapeWrap(mGroupShapes[iName]); }
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            try
            {
                // A failed release is logged rather than rethrown, and the field is still cleared
                // in finally.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(mGroupShapes);
            }
            catch (System.Exception ex)
            {
                CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
            }
            finally
            {
                mGroupShapes = null;
            }
        }
        #endregion
    }
}
