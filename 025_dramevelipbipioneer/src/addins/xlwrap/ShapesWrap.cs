/*
 * Wraps an Excel interop Shapes collection as IShapes, handing out ShapeWrap objects for single
 * shapes and ShapeRangeWrap for named groups. Lookup by name and deletion swallow interop
 * exceptions, so a missing shape gives null or nothing happens, while AddPicture and GetRange let
 * errors through. Enumeration uses the nested EnumeratorWrap, which turns each raw item into a
 * ShapeWrap when Current is read. Every interop call runs in a delegate passed to the session's
 * office accessor.
 */
using System;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.xl;
using System.Collections;
using dramevel.ip.bi.pioneer.addins.officewrap;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    public class ShapesWrap : IShapes
    {
        #region c'tor
        public ShapesWrap(Microsoft.Office.Interop.Excel.Shapes iShapes)
        {
            mShapes = iShapes;
        }

        #endregion

        #region Public Methods

        IShape IShapes.AddPicture(string iFilename, int iLinkToFile, int iSaveWithDocument, float iLeft, float iTop, float iWidth,
                                  float iHeight)
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
                // The int flags are cast straight to MsoTriState, so callers pass its numeric
                // values, for example -1 for msoTrue and 0 for msoFalse.
                var lPicture = mShapes.AddPicture(iFilename, (Microsoft.Office.Core.MsoTriState)iLinkToFile,
                    (Microsoft.Office.Core.MsoTriState)iSaveWithDocument, iLeft, iTop, iWidth, iHeight);
                return new ShapeWrap(lPicture);
            });
        }

        public int Count
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mShapes.Count;
                });
            }
        }

        public IShape GetItem(string iName)
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
                Microsoft.Office.Interop.Excel.Shape lShape = null;
                try
                {
                    // An empty collection skips the lookup and returns null; otherwise any
                    // exception from Item, such as for an unknown name, is swallowed and also
                    // yields null.
                    if (mShapes.Count > 0)
                        lShape = mShapes.Item(iName);
                }
                catch (Exception) { }
                if (lShape == null)
                    return null;
                return new ShapeWrap(lShape);
            });
        }

        public void DeleteItem(string iName)
        {
            GetOfficeAccessor().AccessXlVoid(delegate
            {
                try
                {
                    // An unknown name makes Item throw, which is caught and ignored, so deleting
                    // an absent shape does nothing.
                    mShapes.Item(iName).Delete();
                }
                catch (Exception) { }
            });
        }

        public IShapeRange GetRange(string[] iStringArray)
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
                // There is no try block here, so a bad name in the array is not caught by this
                // method.
                return new ShapeRangeWrap(mShapes.Range(iStringArray));
            });
        }
        public IEnumerator GetEnumerator()
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
                // Inside ShapesWrap the name EnumeratorWrap resolves to the nested class below,
                // not the namespace-level one next to StylesWrap, so items come out as ShapeWrap.
                return new EnumeratorWrap(mShapes.GetEnumerator());
            });
        }

        public override bool Equals(Object iFriend)
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
                if (iFriend is ShapesWrap)
                {
                    var lFriend = (ShapesWrap)iFriend;
                    // Two wrappers are equal when their interop objects compare equal; GetHashCode
                    // hashes the same wrapped object, so the two stay consistent.
                    return mShapes.Equals(lFriend.mShapes);
                }
                return false;
            });

        }

        public override int GetHashCode()
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
                return mShapes.GetHashCode();
            });
        }


        #endregion Public Methods

        #region Private-Methods
        private CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }


        #endregion

        #region Data Members

        Microsoft.Office.Interop.Excel.Shapes mShapes;

        #endregion

        #region EnumeratorWrap
        public class EnumeratorWrap : dramevel.ip.bi.pioneer.addins.officewrap.EnumeratorWrap
        {
            public EnumeratorWrap(IEnumerator iXlEnumerator)
                : base(iXlEnumerator)
            {
            }

            public override Object Current
            {
                get
                {
                    return GetOfficeAccessor().AccessXlReturn(delegate
                    {
                        return new ShapeWrap(((Microsoft.Office.Interop.Excel.Shape)mXlEnumerator.Current));
                    });
                }
            }
        }
        #endregion
    } // end of the ShapesWrap class

} // end of the dramevel.ip.bi.pioneer.addins.xlwrap
