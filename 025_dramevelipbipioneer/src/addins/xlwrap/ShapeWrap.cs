/*
 * Exposes one Excel interop Shape through IShape: position, size, name, macro assignment,
 * placement, visibility, deletion and text-frame text. Each getter and setter wraps its single
 * interop access in a delegate and hands it to the office accessor of the current session.
 * AccessXlReturn is used when a value comes back and AccessXlVoid otherwise. Conversions between
 * the add-in's own enum or bool and the interop types happen inside those delegates.
 */
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    public class ShapeWrap : IShape
    {
        #region c'tor
        public ShapeWrap(Microsoft.Office.Interop.Excel.Shape iShape)
        {
            this.mShape = iShape;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Height, Left, Top and Width are passed through unchanged as floats; nothing is validated
        /// or clamped here.
        /// </summary>
        public float Height
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mShape.Height;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate
                {
                    mShape.Height = value;
                });
            }
        }

        public float Left
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mShape.Left;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate
                {
                    mShape.Left = value;
                });
            }
        }

        public string Name
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mShape.Name;
                });
            }

            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate
                {
                    mShape.Name = value;
                });
            }
        }

        /// <summary>
        /// Implemented explicitly, so OnAction is reachable only through an IShape reference, not
        /// through a ShapeWrap variable.
        /// </summary>
        string IShape.OnAction
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mShape.OnAction;
                });
            }

            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate
                {
                    mShape.OnAction = value;
                });
            }
        }

        public EaXlPlacement Placement
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    // The enum cast goes by underlying integer value in both directions, so each
                    // EaXlPlacement member maps to the XlPlacement member with the same number.
                    return (EaXlPlacement)mShape.Placement;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate
                {
                    mShape.Placement = (Microsoft.Office.Interop.Excel.XlPlacement)value;
                });
            }
        }

        public float Top
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mShape.Top;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate
                {
                    mShape.Top = value;
                });
            }
        }

        public float Width
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    return mShape.Width;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate
                {
                    mShape.Width = value;
                });
            }
        }

        public void Delete()
        {
            GetOfficeAccessor().AccessXlVoid(delegate
            {
                mShape.Delete();
            });
        }

        /// <summary>
        /// Text extraction is handed to OfficeDependentCoding with the raw interop shape, still
        /// inside the accessor delegate.
        /// </summary>
        public string GetTextFromTextFrame2()
        {
            return GetOfficeAccessor().AccessXlReturn(delegate
            {
				return OfficeDependentCoding.GetTextFromTextFrame2(mShape);
            });
        }

        public bool Visible
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(delegate
                {
                    // Only msoTrue counts as visible; msoFalse and any other tri-state value, such
                    // as msoMixed, read as false.
                    return ((mShape.Visible == Microsoft.Office.Core.MsoTriState.msoTrue) ? true : false);
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(delegate
                {
                    // The bool maps to exactly two tri-state values, so this setter never writes
                    // msoMixed.
                    if (value)
                    {
                        mShape.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                    }
                    else
                    {
                        mShape.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                    }
                });
            }
        }

        #endregion Public-Methods

        #region private Methods

        /// <summary>
        /// Fetched from the session singleton on each call, so every property access uses whatever
        /// accessor the session holds at that moment.
        /// </summary>
        private CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }

        #endregion

        #region Data-Members

        /// <summary>
        /// The wrapped interop shape, set once by the constructor; no member checks it for null.
        /// </summary>
        Microsoft.Office.Interop.Excel.Shape mShape;

        #endregion Data-Members
    } // end of the ShapeWrap class

} // end of the dramevel.ip.bi.pioneer.addins.xlwrap
