/*
 * Captures a cell style as a detached, cloneable object; Copy fills it from an IStyle and Clone
 * duplicates it field by field. Copy reads the name, include flags, number format, font,
 * alignment, indent, borders, interior and protection. It builds a fresh EaFont and EaInterior
 * each time and leaves their filling to their own Copy methods. An EaBorder is created for each
 * side that has a line or already held one. While Copy runs, the session's ExcelInteropRetryMode
 * is switched off and then restored.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.debug;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Interfaces.Logging;
using System.Diagnostics.CodeAnalysis;

namespace dramevel.ip.bi.pioneer.excel.formatting
{
    [Serializable]
	public class EaStyle : ICloneable
    {
        /// <summary>
        /// Codes that Copy compares orientation, alignment and line style against; XlLeft, XlRight,
        /// XlTop and XlBottom serve both as alignment values and as GetBorder positions.
        /// </summary>
        private const int XlHorizontal = -4128;
        private const int XlVertical = -4166;
        private const int XlLeft = -4131;
        private const int XlRight = -4152;
        private const int XlTop = -4160;
        private const int XlBottom = -4107;
        private const int XlDistributed = -4117;
        private const int XlDiagonalDown = 5;
        private const int XlDiagonalUp = 6;
        private const int XlLineStyleNone = -4142;

        private String mName;
        private String mNameLocal;      
        private bool mFormulaHidden;        
        private bool mLocked;        
        /// <summary>
        /// MergeCells and NumberFormatLocal are not read by Copy; they change only through their
        /// setters or Clone.
        /// </summary>
        private bool? mMergeCells;        
        private String mNumberFormat;        
        private String mNumberFormatLocal;        
        private EaFont mFont;        
        private EaInterior mInterior;        
        /// <summary>
        /// Include flags are stored as read from the source; Copy reads every property group
        /// whatever their values.
        /// </summary>
        private bool mIncludeAlignment;        
        private bool mIncludeBorder;        
        private bool mIncludeFont;        
        private bool mIncludeNumber;        
        private bool mIncludePatterns;        
        private bool mIncludeProtection;
        private bool mAddIndent;
        private int mHorizontalAlignment;        
        /// <summary>
        /// Null when Copy found an alignment with no indent level or failed to read one; see the
        /// indent step in Copy.
        /// </summary>
        private int? mIndentLevel;        
        private int mOrientation;        
        private int mReadingOrder;
        private bool mShrinkToFit;
        private int mVerticalAlignment;
        private bool mWrapText;        
        /// <summary>
        /// Border fields stay null until Copy finds a line on that side; once set, each later Copy
        /// replaces them with a fresh copy even when the source side has no line.
        /// </summary>
        private EaBorder mTopBorder;        
        private EaBorder mBottomBorder;        
        private EaBorder mLeftBorder;        
        private EaBorder mRightBorder;        
        private EaBorder mDiagonalDownBorder;        
        private EaBorder mDiagonalUpBorder;
        

		public string Name
		{
			set { mName = value; }
			get { return mName; }
		}

		public string NameLocal
		{
			set { mNameLocal = value; }
			get { return mNameLocal; }
		}

		public bool FormulaHidden
		{
			set { mFormulaHidden = value; }
			get { return mFormulaHidden; }
		}

		public bool Locked
		{
			set { mLocked = value; }
			get { return mLocked; }
		}
		public bool? MergeCells
		{
			set { mMergeCells = value; }
			get { return mMergeCells; }
		}
		public string NumberFormat
		{
			set { mNumberFormat = value; }
			get { return mNumberFormat; }
		}
		public string NumberFormatLocal
		{
			set { mNumberFormatLocal = value; }
			get { return mNumberFormatLocal; }
		}

		public EaFont Font
		{
			set { mFont = value; }
			get { return mFont; }
		}

		public EaInterior Interior
		{
			set { mInterior = value; }
			get { return mInterior; }
		}

		public bool IncludeAlignment
		{
			set { mIncludeAlignment = value; }
			get { return mIncludeAlignment; }
		}
		public bool IncludeBorder
		{
			set { mIncludeBorder = value; }
			get { return mIncludeBorder; }
		}
		public bool IncludeFont
		{
			set { mIncludeFont = value; }
			get { return mIncludeFont; }
		}
		public bool IncludeNumber
		{
			set { mIncludeNumber = value; }
			get { return mIncludeNumber; }
		}
		public bool IncludePatterns
		{
			set { mIncludePatterns = value; }
			get { return mIncludePatterns; }
		}
		public bool IncludeProtection
		{
			set { mIncludeProtection = value; }
			get { return mIncludeProtection; }
		}
		public bool AddIndent
		{
			set { mAddIndent = value; }
			get { return mAddIndent; }
		}

		public int HorizontalAlignment
		{
			set { mHorizontalAlignment = value; }
			get { return mHorizontalAlignment; }
		}


		public int? IndentLevel
		{
			set { mIndentLevel = value; }
			get { return mIndentLevel; }
		}

		public int Orientation
		{
			set { mOrientation = value; }
			get { return mOrientation; }
		}
		public int ReadingOrder
		{
			set { mReadingOrder = value; }
			get { return mReadingOrder; }
		}

		public bool ShrinkToFit
		{
			set { mShrinkToFit = value; }
			get { return mShrinkToFit; }
		}
		public int VerticalAlignment
		{
			set { mVerticalAlignment = value; }
			get { return mVerticalAlignment; }
		}
		public bool WrapText
		{
			set { mWrapText = value; }
			get { return mWrapText; }
		}

		// Borders
		public EaBorder TopBorder
		{
			set { mTopBorder = value; }
			get { return mTopBorder; }
		}
		public EaBorder BottomBorder
		{
			set { mBottomBorder = value; }
			get { return mBottomBorder; }
		}
		public EaBorder LeftBorder
		{
			set { mLeftBorder = value; }
			get { return mLeftBorder; }
		}
		public EaBorder RightBorder
		{
			set { mRightBorder = value; }
			get { return mRightBorder; }
		}
		public EaBorder DiagonalDownBorder
		{
			set { mDiagonalDownBorder = value; }
			get { return mDiagonalDownBorder; }
		}
		public EaBorder DiagonalUpBorder
		{
			set { mDiagonalUpBorder = value; }
			get { return mDiagonalUpBorder; }
		}
		

		/// <summary>
		/// Reads outside the inner try blocks are not caught, so an exception from them leaves Copy
		/// part way, with the earlier fields already overwritten.
		/// </summary>
		public void Copy(IStyle iStyle)
		{
            // The session's retry mode is saved here and set back in finally, so it returns to its
            // prior value whether Copy ends normally or throws.
            bool _ExcelInteropRetryMode = EaSession.Instance.ExcelInteropRetryMode;
            EaSession.Instance.ExcelInteropRetryMode = false;

            try
            {
                mName = iStyle.Name;
                mNameLocal = iStyle.NameLocal;

                // Collect all property groups that are Applied.  PG's that are not applied, will be skipped.
                mIncludeAlignment = iStyle.IncludeAlignment;
                mIncludeBorder = iStyle.IncludeBorder;
                mIncludeFont = iStyle.IncludeFont;
                mIncludeNumber = iStyle.IncludeNumber;
                mIncludePatterns = iStyle.IncludePatterns;
                mIncludeProtection = iStyle.IncludeProtection;

                //--------------------------------
                // Number format
                // -------------------------------
                mNumberFormat = iStyle.NumberFormat;

                //-------------------------------- 
                // Font
                //-------------------------------- 
                mFont = new EaFont();
                // The font is always replaced by a new EaFont, so no setting from an earlier Copy
                // survives in it.
                mFont.Copy(iStyle.Font);

                //-------------------------------- 
                // Alignment
                //--------------------------------
                try
                {                    
                    // A failure in any of these reads skips the ones after it, leaving them at
                    // their previous values; the error and style name are logged and Copy goes on.
                    mHorizontalAlignment = (int)iStyle.HorizontalAlignment;
                    mVerticalAlignment = (int)iStyle.VerticalAlignment;
                    mReadingOrder = (int)iStyle.ReadingOrder;

                    mWrapText = iStyle.WrapText;
                    
                    mOrientation = iStyle.Orientation;


                    mAddIndent = iStyle.AddIndent;
                }
                catch (Exception e)
                {
                    CoLogger.Write("Caught Error with CopyStyle(): " + iStyle.Name, CoLogger.Severity.Error, null);
                    CoLogger.Write(e, CoLogger.Severity.Error, null);
                }

                // IndentLevel is read only for these combinations: horizontal orientation with
                // left, right or distributed horizontal alignment, or vertical orientation with
                // top, bottom or distributed vertical alignment. For example, XlHorizontal with
                // XlLeft reads the level, while XlHorizontal with any other alignment sets null.
                // Any other orientation leaves mIndentLevel unchanged, and an exception here sets
                // it to null.
                try
                {
                    if (mOrientation == XlHorizontal)
                    {
                        switch (mHorizontalAlignment)
                        {
                            case XlRight:
                            case XlLeft:
                            case XlDistributed:
                                mIndentLevel = iStyle.IndentLevel; break;
                            default:
                                mIndentLevel = null; break;
                        }
                    }
                    else if (mOrientation == XlVertical)
                    {
                        switch (mVerticalAlignment)
                        {
                            case XlTop:
                            case XlDistributed:
                            case XlBottom:
                                mIndentLevel = iStyle.IndentLevel; break;
                            default:
                                mIndentLevel = null; break;
                        }
                    }
                }
                catch (Exception)
                {
                    mIndentLevel = null;
                }

                mShrinkToFit = iStyle.ShrinkToFit;

                //--------------------------------
                // Borders
                // -------------------------------  
                IBorder _IBorder;

                // Each side is fetched by its position code. A side whose line style equals
                // XlLineStyleNone is skipped unless this object already holds a border for it, in
                // which case that border is replaced from the source. These reads and casts are
                // outside any catch.
                _IBorder = iStyle.GetBorder(XlLeft);
                if ((int)_IBorder.LineStyle != XlLineStyleNone || mLeftBorder != null)
                {
                    mLeftBorder = new EaBorder();
                    mLeftBorder.Copy(_IBorder);
                }

                _IBorder = iStyle.GetBorder(XlRight);
                if ((int)_IBorder.LineStyle != XlLineStyleNone || mRightBorder != null)
                {
                    mRightBorder = new EaBorder();
                    mRightBorder.Copy(_IBorder);
                }

                _IBorder = iStyle.GetBorder(XlTop);
                if ((int)_IBorder.LineStyle != XlLineStyleNone || mTopBorder != null)
                {
                    mTopBorder = new EaBorder();
                    mTopBorder.Copy(_IBorder);
                }

                _IBorder = iStyle.GetBorder(XlBottom);
                if ((int)_IBorder.LineStyle != XlLineStyleNone || mBottomBorder != null)
                {
                    mBottomBorder = new EaBorder();
                    mBottomBorder.Copy(_IBorder);
                }

                _IBorder = iStyle.GetBorder(XlDiagonalDown);
                if ((int)_IBorder.LineStyle != XlLineStyleNone || mDiagonalDownBorder != null)
                {
                    mDiagonalDownBorder = new EaBorder();
                    mDiagonalDownBorder.Copy(_IBorder);
                }

                _IBorder = iStyle.GetBorder(XlDiagonalUp);
                if ((int)_IBorder.LineStyle != XlLineStyleNone || mDiagonalUpBorder != null)
                {
                    mDiagonalUpBorder = new EaBorder();
                    mDiagonalUpBorder.Copy(_IBorder);
                }

                //--------------------------------
                // Interior
                //-------------------------------- 
                mInterior = new EaInterior();
                // A new EaInterior replaces any earlier one before its own Copy fills it, as with
                // the font.
                mInterior.Copy(iStyle.Interior);

                //--------------------------------
                // Protection
                // -------------------------------          
                mLocked = iStyle.Locked;
                mFormulaHidden = iStyle.FormulaHidden;
            }
            finally
            {
                EaSession.Instance.ExcelInteropRetryMode = _ExcelInteropRetryMode;
            }
		}
		
		
		#region ICloneable Members

		/// <summary>
		/// Creates a new EaStyle by reflection over every instance field. Fields whose type
		/// implements ICloneable, such as the EaFont, receive a clone of the value, null ones stay
		/// null, and all others are copied as they are.
		/// </summary>
		public object Clone()
		{
			EaStyle _EaStyle = new EaStyle();

			System.Reflection.FieldInfo[] _Info = _EaStyle.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic 
        |System.Reflection.BindingFlags.Public);

			int i = 0;
			foreach (System.Reflection.FieldInfo _FieldInfo in _Info)
			{
				if (_FieldInfo.FieldType.GetInterface("ICloneable", true) != null)
				{
					ICloneable _ICloneable = (ICloneable)_FieldInfo.GetValue(this);
					if (_ICloneable != null)
					{
						// When EaStylesRuntime.Debug2 is true, each cloned field value is logged
						// at Verbose level; this calls Clone a second time and the logged copy is
						// not stored.
						if ( EaStylesRuntime.Debug2 == true)
							CoLogger.Write( "FieldInfo:" + i + " Value: " + _ICloneable.Clone(), CoLogger.Severity.Verbose, null);
						_Info[i].SetValue(_EaStyle, _ICloneable.Clone());
					}
				}
				else
				{
					_Info[i].SetValue(_EaStyle, _FieldInfo.GetValue(this));
				}
				i++;
			}

			return _EaStyle;
		}
		#endregion
    }
}
