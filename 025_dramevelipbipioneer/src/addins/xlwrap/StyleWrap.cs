/*
 * Adapts an Excel interop Style to the add-in's IStyle interface, routing nearly every read and
 * write of the wrapped COM object through the session's office accessor. Copy takes a style
 * description and pushes it onto the live style group by group, each group in its own try block,
 * so a failure is logged as a warning and the remaining groups still copy. Several getters
 * (horizontal and vertical alignment, AddIndent, Orientation, ReadingOrder, WrapText) catch errors
 * from Excel, log the style's local name and return a default instead of throwing. Font, Interior
 * and borders are handed out as new wrapper objects on each access.
 */
using System;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    public class StyleWrap : IStyle
    {
        /// <summary>
        /// The wrapped COM style, set once in the constructor; Equals and GetHashCode compare and
        /// hash it, and XlObject exposes it unwrapped.
        /// </summary>
        private readonly Microsoft.Office.Interop.Excel.Style _xlStyle;

        public StyleWrap(Microsoft.Office.Interop.Excel.Style style)
        {
            _xlStyle = style;
        }

        /// <summary>
        /// True only when the other object is a StyleWrap whose COM style compares equal to this
        /// one; any other type, including null, gives false.
        /// </summary>
        public override bool Equals(object friend)
        {
            return (GetOfficeAccessor().AccessXlReturn(() =>
                                           friend is StyleWrap &&
                                           _xlStyle.Equals(((StyleWrap)friend)._xlStyle)
                                           ));
        }

        /// <summary>
        /// Hashes the wrapped COM object, so wrappers that are equal under Equals get matching hash
        /// codes.
        /// </summary>
        public override int GetHashCode()
        {
            return (GetOfficeAccessor().AccessXlReturn(() => _xlStyle.GetHashCode()));
        }

        /// <summary>
        /// Applies the source style through this wrapper's own setters in a fixed order: include
        /// flags, number format, font, alignment, borders, interior, protection. The whole body
        /// runs in one accessor call, and the setters it uses also go through the accessor.
        /// </summary>
        public void Copy(EaStyle style)
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                // general
                try
                {
                    // In Excel these flags mark which attribute groups the style carries, so they
                    // are set before the groups themselves.
                    IncludeAlignment = style.IncludeAlignment;
                    IncludeBorder = style.IncludeBorder;
                    IncludeFont = style.IncludeFont;
                    IncludeNumber = style.IncludeNumber;
                    IncludePatterns = style.IncludePatterns;
                    IncludeProtection = style.IncludeProtection;
                }
                catch (Exception ex)
                {
                    // A failure is only logged; copying carries on with the number format.
                    CoLogger.Write("Could not copy Style General Properties", ex, CoLogger.Severity.Warning);
                }

                // number
                try
                {
                    NumberFormat = style.NumberFormat;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Could not copy Style Number Properties", ex, CoLogger.Severity.Warning);
                }

                // font
                if (style.Font != null)
                {
                    // Font is copied only when the source has one; a null source font leaves the
                    // current font unchanged.
                    try
                    {
                        Font.Copy(style.Font);
                    }
                    catch (Exception ex)
                    {
                        CoLogger.Write("Could not copy Style Font Properties", ex, CoLogger.Severity.Warning);
                    }
                }

                // alignment
                try
                {
                    // Values are cast to the add-in's enums before assignment; an exception on any
                    // of them skips the rest of this block, ShrinkToFit included.
                    HorizontalAlignment = (EaXlHAlign)style.HorizontalAlignment;
                    VerticalAlignment = (EaXlVAlign)style.VerticalAlignment;
                    ReadingOrder = (EaXlReadingOrder)style.ReadingOrder;
                    WrapText = style.WrapText;
                    Orientation = style.Orientation;
                    AddIndent = style.AddIndent;
                    // IndentLevel has its own empty catch, so a failure here is not logged and
                    // does not stop ShrinkToFit from being set; an empty IndentLevel is skipped.
                    try
                    {
                        if (style.IndentLevel.HasValue)
                            IndentLevel = style.IndentLevel.Value;
                    }
                    catch { }
                    ShrinkToFit = style.ShrinkToFit;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Could not copy Style Alignment Properties", ex, CoLogger.Severity.Warning);
                }

                // border
                try
                {
                    // Each of the six borders is copied from the source or, when the source border
                    // is null, cleared by setting its line style to none, so a border missing in
                    // the source is not kept. One exception ends the block and leaves the later
                    // borders untouched.
                    if (style.TopBorder != null)
                        GetBorder(-4160).Copy(style.TopBorder);
                    else
                        GetBorder(-4160).LineStyle = EaXlLineStyle.xlLineStyleNone;
                    
                    if (style.BottomBorder != null)
                        GetBorder(-4107).Copy(style.BottomBorder);
                    else
                        GetBorder(-4107).LineStyle = EaXlLineStyle.xlLineStyleNone;
                    
                    if (style.LeftBorder != null)
                        GetBorder(-4131).Copy(style.LeftBorder);
                    else
                        GetBorder(-4131).LineStyle = EaXlLineStyle.xlLineStyleNone;
                                        
                    if (style.RightBorder != null)
                        GetBorder(-4152).Copy(style.RightBorder);
                    else
                        GetBorder(-4152).LineStyle = EaXlLineStyle.xlLineStyleNone;
                    
                    if (style.DiagonalDownBorder != null)
                        GetBorder(5).Copy(style.DiagonalDownBorder);
                    else
                        GetBorder(5).LineStyle = EaXlLineStyle.xlLineStyleNone;
                    
                    if (style.DiagonalUpBorder != null)
                        GetBorder(6).Copy(style.DiagonalUpBorder);
                    else
                        GetBorder(6).LineStyle = EaXlLineStyle.xlLineStyleNone;
                    
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Could not copy Style Border Properties", ex, CoLogger.Severity.Warning);
                }

                // patterns
                try
                {
                    // Unlike borders, a null source interior leaves the existing fill as it is.
                    if (style.Interior != null)
                        Interior.Copy(style.Interior);
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Could not copy Style Interior Properties", ex, CoLogger.Severity.Warning);
                }

                // protection
                try
                {
                    Locked = style.Locked;
                    FormulaHidden = style.FormulaHidden;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Could not copy Style Protection Properties", ex, CoLogger.Severity.Warning);
                }
            }
           );

        }

        public IFont Font
        {
            get
            {
                // Each read creates a new FontWrap around the style's current font object.
                return(GetOfficeAccessor().AccessXlReturn(() => new FontWrap(_xlStyle.Font)));
            }
        }

        
        public IInterior Interior
        {
            get
            {
                return(GetOfficeAccessor().AccessXlReturn(() => new InteriorWrap(_xlStyle.Interior)));
            }
        }
        
        /// <summary>
        /// Passes the raw index straight to Excel's Borders collection; Copy uses this overload.
        /// </summary>
        public IBorder GetBorder(int i)
        {
            return(GetOfficeAccessor().AccessXlReturn(() => new BorderWrap(_xlStyle.get_Borders(i))));
        }

        /// <summary>
        /// Reads the same Excel property as the explicit IStyle.Name implementation.
        /// </summary>
        public string Name
        {
            get { return GetOfficeAccessor().AccessXlReturn(() => _xlStyle.Name); }
        }

        /// <summary>
        /// Returns the raw COM style directly, without going through the accessor.
        /// </summary>
        public object XlObject
        {
            get { return _xlStyle; }
        }



        public bool AddIndent
        {
            get
            {
                 // If Excel throws while reading AddIndent, the error is logged with the style's
                 // local name and false is returned.
                 return(GetOfficeAccessor().AccessXlReturn(() =>
                 {
                    var ret = false;
                    try { ret = _xlStyle.AddIndent; }
                    catch(Exception)
                    {
                        CoLogger.Write("Caught Error: AddIndent: Style NameLocal: " + _xlStyle.NameLocal, CoLogger.Severity.Warning);
                    }
                    return ret;
                }));

            }
            set
            { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.AddIndent = value); }
        }

        public bool FormulaHidden
        {
            get { return(GetOfficeAccessor().AccessXlReturn(() => _xlStyle.FormulaHidden)); }
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.FormulaHidden = value); }
        }

        /// <summary>
        /// The enum cast keeps the numeric value, so each add-in border index reaches Excel as the
        /// interop index with the same number.
        /// </summary>
        public IBorder GetBorder(EaXlBordersIndex i)
        {
            return(GetOfficeAccessor().AccessXlReturn(() => new BorderWrap(_xlStyle.get_Borders((Microsoft.Office.Interop.Excel.XlBordersIndex)i))));
        }

        public EaXlHAlign HorizontalAlignment
        {
            // Reads through HAlignType, which falls back to general alignment on error.
            get{ return GetOfficeAccessor().AccessXlReturn(() => HAlignType());}
            set{ GetOfficeAccessor().AccessXlVoid(() => _xlStyle.HorizontalAlignment = value);}
        }

        public bool BuiltIn
        {
            // Read directly from the COM object, outside the accessor.
            get { return _xlStyle.BuiltIn; }
        }

        

        public bool IncludeAlignment
        {
            get { return(GetOfficeAccessor().AccessXlReturn(() => _xlStyle.IncludeAlignment)); }
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.IncludeAlignment = value); }
        }

        public bool IncludeBorder
        {
            get { return(GetOfficeAccessor().AccessXlReturn(() => _xlStyle.IncludeBorder)); }
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.IncludeBorder = value); }
        }

        public bool IncludeFont
        {
            get { return(GetOfficeAccessor().AccessXlReturn(() => _xlStyle.IncludeFont)); }
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.IncludeFont = value); }
        }

        public bool IncludeNumber
        {
            get { return(GetOfficeAccessor().AccessXlReturn(() => _xlStyle.IncludeNumber)); }
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.IncludeNumber = value); }
        }

        public bool IncludePatterns
        {
            get { return(GetOfficeAccessor().AccessXlReturn(() => _xlStyle.IncludePatterns)); }
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.IncludePatterns = value); }
        }

        public bool IncludeProtection
        {
            get { return(GetOfficeAccessor().AccessXlReturn(() => _xlStyle.IncludeProtection)); }
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.IncludeProtection = value); }
        }

        public int IndentLevel
        {
            get { return(GetOfficeAccessor().AccessXlReturn(() => _xlStyle.IndentLevel));}
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.IndentLevel = value);}
        }

        public bool Locked
        {
            get { return(GetOfficeAccessor().AccessXlReturn(() => _xlStyle.Locked)); }
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.Locked = value); }
        }

        public object MergeCells
        {
            // Passed through as an untyped object, as the interop property is.
            get { return (GetOfficeAccessor().AccessXlReturn(() => _xlStyle.MergeCells));}
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.MergeCells = value); }
        }

        string IStyle.Name
        {
            get { return (GetOfficeAccessor().AccessXlReturn(() => _xlStyle.Name)); }
        }

        public string NameLocal
        {
            get { return(GetOfficeAccessor().AccessXlReturn(() => _xlStyle.NameLocal)); }
        }

        public string NumberFormat
        {
            // Copy sets this property only, not NumberFormatLocal.
            get { return(GetOfficeAccessor().AccessXlReturn(() => _xlStyle.NumberFormat)); }
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.NumberFormat = value); }
        }

        public string NumberFormatLocal
        {
            get { return(GetOfficeAccessor().AccessXlReturn(() => _xlStyle.NumberFormatLocal)); }
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.NumberFormatLocal = value); }
        }

        public int Orientation
        {
            get
            {
                // Returns 0 when Excel throws on read; the setter casts the int to the interop
                // orientation enum, keeping its numeric value.
                return (GetOfficeAccessor().AccessXlReturn(() =>
                {
                    var o = 0;
                    try { o = (int)_xlStyle.Orientation; }
                    catch (Exception)
                    {
                        CoLogger.Write("Caught Error: Orientation: Style NameLocal: " + _xlStyle.NameLocal, CoLogger.Severity.Warning);
                    }
                    return o;
                }));
            }
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.Orientation = (Microsoft.Office.Interop.Excel.XlOrientation)value); }
        }

        #region private helper methods
        /// <summary>
        /// Fetched from the session singleton on each call rather than cached; every accessor use
        /// in this class goes through it.
        /// </summary>
        private static CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }
        #endregion

        public EaXlReadingOrder ReadingOrder
        {
            get
            {
                return (GetOfficeAccessor().AccessXlReturn(() =>
                {
                    // Enum value 0 is the fallback returned when Excel throws.
                    var o = (EaXlReadingOrder)0;
                    try { o = (EaXlReadingOrder)_xlStyle.ReadingOrder; }
                    catch (Exception)
                    {
                        CoLogger.Write("Caught Error: accessing ReadingOrder: Style NameLocal: " + _xlStyle.NameLocal, CoLogger.Severity.Warning);
                    }
                    return o;
                }));
            }
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.ReadingOrder = (int)value); }
        }
        public bool ShrinkToFit
        {
            get { return(GetOfficeAccessor().AccessXlReturn(() => _xlStyle.ShrinkToFit)); }
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.ShrinkToFit = value); }
        }
        public EaXlVAlign VerticalAlignment
        {
            get { return(GetOfficeAccessor().AccessXlReturn(() => VAlignType())); }
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.VerticalAlignment = value); }
        }
        public bool WrapText
        {
            // Returns false and logs the style's local name when Excel throws.
            get { return (GetOfficeAccessor().AccessXlReturn(() => {
                var o = false;
                try { o = _xlStyle.WrapText; }
                catch (Exception)
                {
                    CoLogger.Write("Caught Error: accessing WrapText: Style NameLocal: " + _xlStyle.NameLocal, CoLogger.Severity.Warning);
                }
                return o;
            }));}
            set { GetOfficeAccessor().AccessXlVoid(() => _xlStyle.WrapText = value); }
        }
        /// <summary>
        /// Deletes the style in Excel and returns whatever the interop call returns; this wrapper
        /// still holds the COM reference afterwards.
        /// </summary>
        public object Delete()
        {
            return(GetOfficeAccessor().AccessXlReturn(() => _xlStyle.Delete())); 
        }

        /// <summary>
        /// Runs inside the accessor for the HorizontalAlignment getter; on any exception it logs
        /// and returns xlHAlignGeneral.
        /// </summary>
        private EaXlHAlign HAlignType()
        {
            var x = EaXlHAlign.xlHAlignGeneral;
            try { x = _xlStyle.HorizontalAlignment; }
            catch (Exception)
            {
                CoLogger.Write("Caught Error: HorizontalAlignment: Style NameLocal: " + _xlStyle.NameLocal, CoLogger.Severity.Warning);
            }
            return x;
        }

        /// <summary>
        /// Same pattern for vertical alignment, with enum value 0 as the fallback.
        /// </summary>
        private EaXlVAlign VAlignType()
        {
            EaXlVAlign x = (EaXlVAlign)0;
            try { x = _xlStyle.VerticalAlignment; }
            catch (Exception)
            {
                CoLogger.Write("Caught Error: accessing VerticalAlignment: Style NameLocal: " + _xlStyle.NameLocal, CoLogger.Severity.Warning);
            }
            return x;
        }
    }
}
