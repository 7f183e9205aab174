/*
 * Maps the host application's current Windows and Office themes to WinForms and Syncfusion styling
 * values, and paints a solid single border for controls. Two nested classes group the values, one
 * for task pane controls and one for prompt dialog grids, each reached through a static property
 * that creates its instance on first use and then reuses it. Every getter reads
 * CrCofGlobals.CofApplication's theme afresh, so a theme change shows on the next read. When
 * CnSession.Instance is null, the application is not read and a fixed fallback is returned.
 * DrawBorderFixedSingle takes a window message and draws only for three paint-related ones.
 */
using System;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DrameVel.Cof.Interfaces.Office;
using Syncfusion.Windows.Forms;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.controls.main;

namespace dramevel.ip.bi.pioneer.controls.utils
{
    /// <summary>
    /// To drive design aspects of the BI Pioneer Add-In (e.g. color themes) new WinForms controls shall not be used directly within the
    /// dialogue classes. Rather, the dialogue objects shall be created with the help of this CnThemeHelper class. The helper class
    /// establishes a normalized color schema and that way it is ensured that the colors of the different controls which appear together
    /// in the same dialogue are adjusted in a coherent way.
    /// </summary>
    public class CnThemeHelper
    {
        /// <summary>
        /// Message codes compared against Message.Msg in DrawBorderFixedSingle; any other message
        /// is ignored there.
        /// </summary>
        public static int WM_NCPAINT = 0x85;
        public static int WM_ERASEBKGND = 0x14;
        public static int WM_PAINT = 0xF;

        /// <summary>
        /// These are the generic settings for the Taskpane (e.g. used for (Variable)TreeView, Textbox or Combobox controls).
        /// </summary>
        public class CnThemeHelperTaskpane
        {
            /// <summary>
            /// Gets whether custom border color for Taskpane controls (e.g. (Variable)TreeView, Textbox or Combobox) shall be
            /// used or not.
            /// </summary>
            public bool IsCustomBorderColor
            {
                // True only for the MetroTouch and Office2007 Windows themes; any other Windows
                // theme, or no session, gives false, and the Office theme plays no part.
                get
                {
                    // Returning before the switch means CrCofGlobals.CofApplication is not read at
                    // all when there is no session.
                    if (CnSession.Instance == null)
                        return false;

                    switch (CrCofGlobals.CofApplication.WindowsTheme)
                    {
                        case WindowsThemeEnum.MetroTouch:
                            return true;
                        case WindowsThemeEnum.Office2007:
                            return true;
                        default:
                            return false;
                    }
                }
            }

            /// <summary>
            /// Gets the border style for taskpane treeview controls.
            /// </summary>
            public BorderStyle TreeViewBorderStyle
            {
                get
                {
                    // FixedSingle is both the no-session fallback and the value for every Office
                    // theme except the two light gray ones, which drop the border.
                    var tOfficeTheme = BorderStyle.FixedSingle;
                    if (CnSession.Instance != null)
                    {
                        switch (CrCofGlobals.CofApplication.OfficeTheme)
                        {
                            // Fall-through puts both light gray themes on one result; other Office
                            // themes leave the FixedSingle default in place.
                            case OfficeThemeEnum.Office2013_lightGray:
                            case OfficeThemeEnum.Office16LightGray:
                                tOfficeTheme = BorderStyle.None;
                                break;
                        }
                    }
                    return tOfficeTheme;
                }
            }

            /// <summary>
            /// Returns the border color used for Taskpane controls.
            /// </summary>
            public Color TreeViewBorderColor
            {
                get
                {
                    // Without a session the result is Color.Empty rather than a theme color;
                    // TextBoxBorderColor, ComboBoxBorderColor and PanelBorderColor all return this
                    // same value, so a change here restyles all four.
                    if (CnSession.Instance == null)
                        return Color.Empty;

                    // OfficeWindows maps to plain black, the only case here that is neither an RGB
                    // value nor a system color.
                    switch (CrCofGlobals.CofApplication.OfficeTheme)
                    {
                        case OfficeThemeEnum.OfficeWindows:
                            return Color.Black;
                        case OfficeThemeEnum.Office2007_blue:
                            return Color.FromArgb(127, 157, 185);
                        // Silver and black share the same gray; unlisted Office themes, including
                        // the light gray and 2016 ones, fall back to SystemColors.ControlLight.
                        case OfficeThemeEnum.Office2007_silver:
                            return Color.FromArgb(172, 172, 172);
                        case OfficeThemeEnum.Office2007_black:
                            return Color.FromArgb(172, 172, 172);
                        case OfficeThemeEnum.Office2007Blue2:
                            return Color.FromArgb(198, 199, 198);
                        default:
                            return SystemColors.ControlLight;
                    }

                }
            }

            public Color TreeViewHeaderColor
            {
                get
                {
                    // Transparent unless one of the three listed Office 2007 themes is active;
                    // Office2007Blue2, which has its own border color above, gets no header color
                    // here.
                    var tHeaderColor = Color.Transparent;
                    if (CnSession.Instance != null)
                    {
                        switch (CrCofGlobals.CofApplication.OfficeTheme)
                        {
                            // This case gives the same Transparent value as the default branch, so
                            // listing it separately changes nothing.
                            case OfficeThemeEnum.OfficeWindows:
                                tHeaderColor = Color.Transparent;
                                break;
                            case OfficeThemeEnum.Office2007_blue:
                                tHeaderColor = Color.Gainsboro;
                                break;
                            case OfficeThemeEnum.Office2007_silver:
                                tHeaderColor = Color.LightGray;
                                break;
                            case OfficeThemeEnum.Office2007_black:
                                tHeaderColor = Color.FromArgb(172, 172, 172);
                                break;
                            default:
                                tHeaderColor = Color.Transparent;
                                break;
                        }
                    }
                    return tHeaderColor;
                }
            }

            public bool TreeViewScrollBarsThemed
            {
                get
                {
                    // Both conditions must hold: the Windows theme is NativeOlke, OFC201XTouch or
                    // OFC10Touch, and the Office theme is Office 2007 blue, silver or black. For
                    // example, NativeOlke with Office2007_silver gives true, while MetroTouch with
                    // Office2007_blue gives false.
                    var tScrollBarsThemed = false;

                    if (CnSession.Instance != null)
                    {
                        if (CrCofGlobals.CofApplication.WindowsTheme == WindowsThemeEnum.NativeOlke
                            || CrCofGlobals.CofApplication.WindowsTheme == WindowsThemeEnum.OFC201XTouch
                            || CrCofGlobals.CofApplication.WindowsTheme == WindowsThemeEnum.OFC10Touch)
                        {
                            // The inner switch is reached only for the three listed Windows
                            // themes; any other Windows theme keeps false without the Office theme
                            // being read.
                            switch (CrCofGlobals.CofApplication.OfficeTheme)
                            {
                                case OfficeThemeEnum.OfficeWindows:
                                    tScrollBarsThemed = false;
                                    break;
                                case OfficeThemeEnum.Office2007_blue:
                                    tScrollBarsThemed = true;
                                    break;
                                case OfficeThemeEnum.Office2007_silver:
                                    tScrollBarsThemed = true;
                                    break;
                                case OfficeThemeEnum.Office2007_black:
                                    tScrollBarsThemed = true;
                                    break;
                                default:
                                    tScrollBarsThemed = false;
                                    break;
                            }
                        }
                    }
                    return tScrollBarsThemed;
                }
            }

            public Office2007ColorScheme TreeViewScrollBarsTheme
            {
                get
                {
                    // The scheme follows the Office theme alone and ignores
                    // TreeViewScrollBarsThemed, so it can be Blue, Silver or Black even while
                    // themed scroll bars are off; Standard covers every other Office theme and the
                    // no-session case.
                    var tColorScheme = Office2007ColorScheme.Standard;
                    if (CnSession.Instance != null)
                    {
                        switch (CrCofGlobals.CofApplication.OfficeTheme)
                        {
                            case OfficeThemeEnum.Office2007_blue:
                                tColorScheme = Office2007ColorScheme.Blue;
                                break;
                            case OfficeThemeEnum.Office2007_silver:
                                tColorScheme = Office2007ColorScheme.Silver;
                                break;
                            case OfficeThemeEnum.Office2007_black:
                                tColorScheme = Office2007ColorScheme.Black;
                                break;
                            default:
                                tColorScheme = Office2007ColorScheme.Standard;
                                break;
                        }
                    }
                    return tColorScheme;
                }
            }

            public Color TreeViewNodeColor
            {
                get
                {
                    // Color.Empty without a session; otherwise white text for the three dark
                    // Windows themes and black for all other Windows themes.
                    var tNodeColor = Color.Empty;
                    if (CnSession.Instance != null)
                    {
                        switch (CrCofGlobals.CofApplication.WindowsTheme)
                        {
                            case WindowsThemeEnum.Dark:
                            case WindowsThemeEnum.OFC10Dark:
                            case WindowsThemeEnum.OFC201XDark:
                                tNodeColor = Color.White;
                                break;
                            default:
                                tNodeColor = Color.Black;
                                break;
                        }
                    }
                    return tNodeColor;
                }
            }

            /// <summary>
            /// Gets the border style for textbox controls.
            /// </summary>
            public BorderStyle TextBoxBorderStyle
            {
                get
                {
                    // None applies only without a session; MetroTouch, Office2007 and any unlisted
                    // Windows theme get FixedSingle, and NativeOlke, OFC10Touch and OFC201XTouch
                    // get Fixed3D.
                    var tBorderStyle = BorderStyle.None;
                    if (CnSession.Instance != null)
                    {
                        switch (CrCofGlobals.CofApplication.WindowsTheme)
                        {
                            case WindowsThemeEnum.MetroTouch:
                                tBorderStyle = BorderStyle.FixedSingle;
                                break;
                            case WindowsThemeEnum.Office2007:
                                tBorderStyle = BorderStyle.FixedSingle;
                                break;
                            case WindowsThemeEnum.NativeOlke:
                                tBorderStyle = BorderStyle.Fixed3D;
                                break;
                            case WindowsThemeEnum.OFC10Touch:
                                tBorderStyle = BorderStyle.Fixed3D;
                                break;
                            case WindowsThemeEnum.OFC201XTouch:
                                tBorderStyle = BorderStyle.Fixed3D;
                                break;
                            default:
                                tBorderStyle = BorderStyle.FixedSingle;
                                break;
                        }
                    }

                    return tBorderStyle;
                }
            }

            /// <summary>
            /// Returns the border color used for Taskpane TextBox controls.
            /// </summary>
            public Color TextBoxBorderColor
            {
                // Delegates to TreeViewBorderColor, so text boxes share the tree view's border
                // color in every theme and the no-session case.
                get { return TreeViewBorderColor; }
            }

            /// <summary>
            /// Gets the flat style for usual' button controls.
            /// </summary>
            public FlatStyle ButtonFlatStyle
            {
                get
                {
                    // System is used only without a session; MetroTouch and Office2007 get Flat,
                    // and every other Windows theme, listed or not, gets Standard.
                    var tFlatStyle = FlatStyle.System;
                    if (CnSession.Instance != null)
                    {
                        switch (CrCofGlobals.CofApplication.WindowsTheme)
                        {
                            case WindowsThemeEnum.MetroTouch:
                                tFlatStyle = FlatStyle.Flat;
                                break;
                            case WindowsThemeEnum.Office2007:
                                tFlatStyle = FlatStyle.Flat;
                                break;
                            case WindowsThemeEnum.NativeOlke:
                                tFlatStyle = FlatStyle.Standard;
                                break;
                            case WindowsThemeEnum.OFC10Touch:
                                tFlatStyle = FlatStyle.Standard;
                                break;
                            case WindowsThemeEnum.OFC201XTouch:
                                tFlatStyle = FlatStyle.Standard;
                                break;
                            default:
                                tFlatStyle = FlatStyle.Standard;
                                break;
                        }
                    }

                    return tFlatStyle;
                }
            }

            public FlatStyle ComboBoxFlatStyle
            {
                get
                {
                    // Unlike ButtonFlatStyle, unmatched Windows themes keep System here rather
                    // than Standard; only MetroTouch and Office2007 switch to Flat.
                    var tFlatStyle = FlatStyle.System;
                    if (CnSession.Instance != null)
                    {
                        // The case groups use braced blocks only for scoping; the break after each
                        // block ends the group as usual.
                        switch (CrCofGlobals.CofApplication.WindowsTheme)
                        {
                            case WindowsThemeEnum.MetroTouch:
                            case WindowsThemeEnum.Office2007:
                            {
                                tFlatStyle = FlatStyle.Flat;
                            }
                                break;
                            default:
                            {
                                tFlatStyle = FlatStyle.System;
                            }
                                break;
                        }
                    }
                    return tFlatStyle;
                }
            }

            public Color ComboBoxBorderColor
            {
                get { return TreeViewBorderColor; }
            }

            public Color PanelBorderColor
            {
                get { return TreeViewBorderColor; }
            }

            public Color PlanningBackColor
            {
                get
                {
                    // Color.Empty without a session. Otherwise the five Office 2016 themes use the
                    // system window color, unlisted themes use the system control color, and the
                    // remaining cases are fixed RGB values per Office theme.
                    if (CnSession.Instance == null)
                        return Color.Empty;

                    switch (CrCofGlobals.CofApplication.OfficeTheme)
                    {
                        case OfficeThemeEnum.Office2007_blue:
                            return Color.FromArgb(213, 228, 242);
                        case OfficeThemeEnum.Office2007_silver:
                            return Color.FromArgb(222, 224, 224);
                        case OfficeThemeEnum.Office2007_black:
                            return Color.FromArgb(222, 224, 224);
                        case OfficeThemeEnum.Office2007Blue2:
                            return Color.FromArgb(255, 255, 255);
                        case OfficeThemeEnum.Office2013_lightGray:
                            return Color.FromArgb(247, 243, 247);
                        case OfficeThemeEnum.Office16LightGray:
                            return Color.FromArgb(222, 223, 222);
                        case OfficeThemeEnum.Office2016_darkGray:
                        case OfficeThemeEnum.Office2016_black:
                        case OfficeThemeEnum.Office2016_colorful:
                        case OfficeThemeEnum.Office16DarkGrayText:
                        case OfficeThemeEnum.Office2016_white:
                            // SystemColors values follow the user's Windows color settings rather
                            // than a fixed RGB.
                            return SystemColors.Window;
                        default:
                            return SystemColors.Control;
                    }

                }
            }
        }

        /// <summary>
        /// These are the generic settings for the PromptDialog (e.g. used for Debugger, Connection Monitor or Interactive Selector)
        /// </summary>
        public class CnThemeHelperPromptDialog
        {
            /// <summary>
            /// Every listed case shares the default branch, so with a session this is the same
            /// color whatever the Office theme; only a missing session changes the result, to
            /// Color.Empty.
            /// </summary>
            public Color GridSelectionFullColor
            {
                get
                {
                    var tColor = Color.Empty;
                    if (CnSession.Instance != null)
                    {
                        switch (CrCofGlobals.CofApplication.OfficeTheme)
                        {
                            case OfficeThemeEnum.OfficeWindows:
                            case OfficeThemeEnum.Office12:
                            case OfficeThemeEnum.Office12BlueOfficeXP:
                            case OfficeThemeEnum.Office15:
                            case OfficeThemeEnum.Office16:
                            case OfficeThemeEnum.Office2013_lightGray:
                            case OfficeThemeEnum.Office15WhiteOfficeXP:
                            case OfficeThemeEnum.Office16LightGray:
                            case OfficeThemeEnum.Office2016_darkGray:
                            case OfficeThemeEnum.Office16DarkGrayText:
                            case OfficeThemeEnum.Office2016_black:
                            case OfficeThemeEnum.Office2016_colorful:
                            case OfficeThemeEnum.Office2016_white:
                            case OfficeThemeEnum.Office16WhiteOfficeXP:
                            case OfficeThemeEnum.Office16BlackOfficeXP:
                            case OfficeThemeEnum.Office2007_blue:
                            case OfficeThemeEnum.Office2007Blue2:
                            case OfficeThemeEnum.Office2007_silver:
                            case OfficeThemeEnum.Office2007_black:
                            default:
                                // Color.FromArgb with four arguments takes alpha first, so 64 of
                                // 255 gives a partly transparent color; GridSelectionAlphaColor
                                // keeps the same RGB with alpha 24, which is fainter.
                                tColor = Color.FromArgb(64, 51, 153, 255);
                                break;
                        }
                    }
                    return tColor;
                }
            }

            /// <summary>
            /// As with GridSelectionFullColor, the theme switch has no effect: a session gives the
            /// fixed alpha-24 color and no session gives Color.Empty.
            /// </summary>
            public Color GridSelectionAlphaColor
            {
                get
                {
                    var tColor = Color.Empty;
                    if (CnSession.Instance != null)
                    {
                        switch (CrCofGlobals.CofApplication.OfficeTheme)
                        {
                            case OfficeThemeEnum.OfficeWindows:
                            case OfficeThemeEnum.Office12:
                            case OfficeThemeEnum.Office12BlueOfficeXP:
                            case OfficeThemeEnum.Office15:
                            case OfficeThemeEnum.Office16:
                            case OfficeThemeEnum.Office2013_lightGray:
                            case OfficeThemeEnum.Office15WhiteOfficeXP:
                            case OfficeThemeEnum.Office16LightGray:
                            case OfficeThemeEnum.Office2016_darkGray:
                            case OfficeThemeEnum.Office16DarkGrayText:
                            case OfficeThemeEnum.Office2016_black:
                            case OfficeThemeEnum.Office2016_colorful:
                            case OfficeThemeEnum.Office2016_white:
                            case OfficeThemeEnum.Office16WhiteOfficeXP:
                            case OfficeThemeEnum.Office16BlackOfficeXP:
                            case OfficeThemeEnum.Office2007_blue:
                            case OfficeThemeEnum.Office2007Blue2:
                            case OfficeThemeEnum.Office2007_silver:
                            case OfficeThemeEnum.Office2007_black:
                            default:
                                tColor = Color.FromArgb(24, 51, 153, 255);
                                break;
                        }
                    }
                    return tColor;
                }
            }
            
            /// <summary>
            /// Likewise independent of the theme: white with a session, Color.Empty without one.
            /// </summary>
            public Color GridBackColor
            {
                get
                {
                    var tColor = Color.Empty;
                    if (CnSession.Instance != null)
                    {
                        switch (CrCofGlobals.CofApplication.OfficeTheme)
                        {
                            case OfficeThemeEnum.OfficeWindows:
                            case OfficeThemeEnum.Office12:
                            case OfficeThemeEnum.Office12BlueOfficeXP:
                            case OfficeThemeEnum.Office15:
                            case OfficeThemeEnum.Office16:
                            case OfficeThemeEnum.Office2013_lightGray:
                            case OfficeThemeEnum.Office15WhiteOfficeXP:
                            case OfficeThemeEnum.Office16LightGray:
                            case OfficeThemeEnum.Office2016_darkGray:
                            case OfficeThemeEnum.Office16DarkGrayText:
                            case OfficeThemeEnum.Office2016_black:
                            case OfficeThemeEnum.Office2016_colorful:
                            case OfficeThemeEnum.Office2016_white:
                            case OfficeThemeEnum.Office16WhiteOfficeXP:
                            case OfficeThemeEnum.Office16BlackOfficeXP:
                            case OfficeThemeEnum.Office2007_blue:
                            case OfficeThemeEnum.Office2007Blue2:
                            case OfficeThemeEnum.Office2007_silver:
                            case OfficeThemeEnum.Office2007_black:
                            default:
                                tColor = Color.White;
                                break;
                        }
                    }
                    return tColor;
                }
            }
        }

        /// <summary>
        /// Backing field for Taskpane; it stays null until the first read.
        /// </summary>
        private static CnThemeHelperTaskpane msThemeHelperTaskpane;

        /// <summary>
        /// Creates one shared instance lazily; the instance holds no fields and each getter reads
        /// the theme live, so reusing it does not serve stale values.
        /// </summary>
        public static CnThemeHelperTaskpane Taskpane
        {
            get
            {
                if (msThemeHelperTaskpane == null)
                {
                    msThemeHelperTaskpane = new CnThemeHelperTaskpane();
                }
                return msThemeHelperTaskpane;
            }
        }

        private static CnThemeHelperPromptDialog msThemeHelperPromptDialog;

        /// <summary>
        /// Same lazy pattern as Taskpane, applied to the prompt dialog settings.
        /// </summary>
        public static CnThemeHelperPromptDialog PromptDialog
        {
            get
            {
                if (msThemeHelperPromptDialog == null)
                {
                    msThemeHelperPromptDialog = new CnThemeHelperPromptDialog();
                }
                return msThemeHelperPromptDialog;
            }
        }

        /// <summary>
        /// GetDCEx and ReleaseDC are used as a pair in DrawBorderFixedSingle: each device context
        /// it obtains is released after drawing.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDCEx(IntPtr hwnd, IntPtr hrgnclip, uint fdwOptions);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hwnd, IntPtr hDC);

        /// <summary>
        /// Draws a one-pixel solid border in iColor using the window handle carried by the message
        /// rather than the control's own handle. Messages other than WM_NCPAINT, WM_ERASEBKGND and
        /// WM_PAINT, and a failed device-context lookup, leave everything untouched.
        /// </summary>
        public static void DrawBorderFixedSingle(Message iMessage, Control iControl, Color iColor)
        {
            if (iMessage.Msg == WM_NCPAINT || iMessage.Msg == WM_ERASEBKGND || iMessage.Msg == WM_PAINT)
            {
                // The region and flag arguments are passed as given; a zero handle means no device
                // context was obtained.
                var tDeviceContext = GetDCEx(iMessage.HWnd, (IntPtr)1, 0x21);

                // A zero handle skips drawing, and no release is needed because nothing was
                // obtained.
                if (tDeviceContext != IntPtr.Zero)
                {
                    using (var tGraphics = Graphics.FromHdc(tDeviceContext))
                    {
                        // The rectangle starts at 0,0 in the device context's coordinates and
                        // spans the control's full Width and Height, so the border sits on the
                        // outer edge.
                        var tRectangle = new Rectangle(0, 0, iControl.Width, iControl.Height);
                        // This DrawBorder overload with one color and one style draws the same
                        // solid line on all four sides.
                        ControlPaint.DrawBorder(tGraphics, tRectangle, iColor, ButtonBorderStyle.Solid);
                        iMessage.Result = (IntPtr)1;
                        ReleaseDC(iMessage.HWnd, tDeviceContext);
                    }
                }
            }
        }
    }
}
