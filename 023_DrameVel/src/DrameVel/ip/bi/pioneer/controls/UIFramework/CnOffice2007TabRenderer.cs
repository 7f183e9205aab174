/*
 * Supplies theme-dependent appearance values for a Syncfusion tab control: fonts, text and tab
 * colors, border color, tab overlap size and a three-stop vertical gradient for the panel
 * background. Each theme-dependent member reads the application's Office theme only when a session
 * instance exists; otherwise it keeps None and ends in its default branch. OnPaintPanelBackground
 * builds its gradient from GetBackgroundColors, which reads the three PanelBackGround properties.
 * A subclass overrides that hook to return transparent stops, and a renderer subclass installs
 * that subclass as its property extender from its static constructor.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using System.Drawing.Drawing2D;
using dramevel.ip.bi.pioneer.core;
using System.Drawing;
using System.Runtime.CompilerServices;
using Syncfusion.Windows.Forms.Tools;


namespace dramevel.ip.bi.pioneer.controls.UIFramework
{
	public class Cnoffice2007TabStyleRendererProperty : TabUIDefaultProperties
	{
        /// <summary>
        /// Base font for tab text, taken straight from the hosting control; DefaultInactiveTabFont
        /// falls back to it.
        /// </summary>
        public override Font DefaultTabPanelFont(ITabPanelData panelData, ITabControl tabControl)
        {
            return tabControl.GetControl().Font;
        }

        /// <summary>
        /// Each call allocates a new Font built from the inactive font. The Font(Font, FontStyle)
        /// constructor replaces the style with exactly Bold, so an italic or underlined panel font
        /// loses those flags on the active tab.
        /// </summary>
        public override Font DefaultActiveTabFont(ITabPanelData panelData, ITabControl tabControl)
        {
            return new Font(DefaultInactiveTabFont(panelData, tabControl), FontStyle.Bold);
        }

        /// <summary>
        /// A font set on the panel wins; without one, the control's font is used.
        /// </summary>
        public override Font DefaultInactiveTabFont(ITabPanelData panelData, ITabControl tabControl)
        {
            if (panelData.Font != null)
            {
                return panelData.Font;
            }
            return DefaultTabPanelFont(panelData, tabControl);
        }

        public override Color DefaultTabPanelBackgroundColor(ITabPanelData panelData, ITabControl tabControl)
        {
            // This initial value is overwritten in every switch branch.
            Color tabColor = Color.Black;
            DrameVel.Cof.Interfaces.Office.OfficeThemeEnum officeTheme = DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.None; // im C#-Plugin kann es sein, dass man die CofApplication noch nicht hat (DefaultTheme fuer die initiale Add-In-Entwicklung)
            if (controls.main.CnSession.Instance != null)
            {
                officeTheme = core.main.CrCofGlobals.CofApplication.OfficeTheme;
            }
            switch (officeTheme)
            {
                case DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2007_blue:
                    tabColor = Office2007Colors.GetColorTable(Office2007Theme.Blue).TabPanelBackColor;
                    break;
                case DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2007_silver:
                    tabColor = Office2007Colors.GetColorTable(Office2007Theme.Silver).TabPanelBackColor;
                    break;
                case DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2007_black:
                    tabColor = Office2007Colors.GetColorTable(Office2007Theme.Black).TabPanelBackColor;
                    break;
                // Reached for None (no session yet) and for every theme without a case of its own,
                // including the 2013 and modern themes; the control's own Office2007 color scheme
                // then decides.
                default:
                    tabColor = Office2007Colors.GetColorTable(tabControl.Office2007ColorScheme).TabPanelBackColor;
                    break;
            }
            return tabColor;
        }
        /// <summary>
        /// The fill comes from the gradient properties, not from bgColor.
        /// </summary>
        public override void OnPaintPanelBackground(ITabControl tabControl, Graphics g, Color bgColor, Rectangle bounds)
        {
            // A zero height would put both gradient points at the same spot, so empty or inverted
            // bounds are skipped before any brush is made.
            if (bounds.Height <= 0 || bounds.Width <= 0)
            {
                return;
            }
            // Both points share x = 0, so the gradient runs strictly top to bottom. The two
            // constructor colors are replaced by the three-stop blend set below.
            using (LinearGradientBrush gb = new LinearGradientBrush(
                                                new Point(0, bounds.Top)
                                                , new Point(0, bounds.Bottom)
                                                , PanelBackGroundGradientTop
                                                , PanelBackGroundGradientIntermediate))
            {
                ColorBlend cb = new ColorBlend(3);
                cb.Colors = GetBackgroundColors();
                // The stop count must match the color count, so GetBackgroundColors overrides must
                // return exactly three colors. For bounds from y=10 to y=110, the intermediate
                // color sits at y=35 (a quarter of the height of 100).
                cb.Positions = new float[] { 0f, 0.25f, 1f };
                gb.InterpolationColors = cb;
                g.FillRectangle(gb, bounds);
            }
        }

        /// <summary>
        /// Override hook for the gradient stops, in top, intermediate, bottom order.
        /// </summary>
        protected virtual Color[] GetBackgroundColors()
        {
            return new Color[] { PanelBackGroundGradientTop, PanelBackGroundGradientIntermediate, PanelBackGroundGradientBottom };
        }

        /// <summary>
        /// Top gradient stop. Like the other two stops, it reads the theme again on each access, so
        /// one paint reads it three times in GetBackgroundColors and twice more for the brush
        /// constructor.
        /// </summary>
        public Color PanelBackGroundGradientTop
        {
            get
            {
                DrameVel.Cof.Interfaces.Office.OfficeThemeEnum officeTheme = DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.None; // im C#-Plugin kann es sein, dass man die CofApplication noch nicht hat (DefaultTheme fuer die initiale Add-In-Entwicklung)
                if (controls.main.CnSession.Instance != null)
                {
                    officeTheme = core.main.CrCofGlobals.CofApplication.OfficeTheme;
                }
                if (officeTheme == DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2007_black)
                {
                    return Color.FromArgb(255, 73, 73, 73); // BlockPanel.cs/GetBlackColors[0]
                }
                else if (officeTheme == DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2007_silver)
                {
                    return Color.FromArgb(255, 185, 187, 191); // BlockPanel.cs/GetSilverColors[0]
                }
                else if (officeTheme == DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2013_white || officeTheme == DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.MODERN_BLUE_THEME || officeTheme == DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.MODERN_GREEN_THEME)
                {
                    return Color.FromArgb(255, 255, 255, 255);
                }
                else
                {
                    return Color.FromArgb(255, 129, 162, 209); // BlockPanel.cs/GetBlueColors[0]
                }
            }
        }
        /// <summary>
        /// Middle gradient stop, placed at 25% of the panel height by OnPaintPanelBackground.
        /// </summary>
        public Color PanelBackGroundGradientIntermediate
        {
            get
            {
                DrameVel.Cof.Interfaces.Office.OfficeThemeEnum officeTheme = DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.None; // im C#-Plugin kann es sein, dass man die CofApplication noch nicht hat (DefaultTheme fuer die initiale Add-In-Entwicklung)
                if (controls.main.CnSession.Instance != null)
                {
                    officeTheme = core.main.CrCofGlobals.CofApplication.OfficeTheme;
                }
                if (officeTheme == DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2007_black)
                {
                    return Color.FromArgb(255, 121, 121, 121); // BlockPanel.cs/GetBlackColors[1]
                }
                else if (officeTheme == DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2007_silver)
                {
                    return Color.FromArgb(255, 203, 205, 208); // BlockPanel.cs/GetSilverColors[1]
                }
                else if (officeTheme == DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2013_white || officeTheme == DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.MODERN_BLUE_THEME || officeTheme == DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.MODERN_GREEN_THEME)
                {
                    return Color.FromArgb(255, 255, 255, 255);
                }
                else
                {
                    return Color.FromArgb(255, 161, 186, 221); // BlockPanel.cs/GetBlueColors[1]
                }
            }
        }
        /// <summary>
        /// Bottom gradient stop; the same theme branches as the two properties above.
        /// </summary>
        public Color PanelBackGroundGradientBottom
        {
            get
            {
                DrameVel.Cof.Interfaces.Office.OfficeThemeEnum officeTheme = DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.None; // im C#-Plugin kann es sein, dass man die CofApplication noch nicht hat (DefaultTheme fuer die initiale Add-In-Entwicklung)
                if (controls.main.CnSession.Instance != null)
                {
                    officeTheme = core.main.CrCofGlobals.CofApplication.OfficeTheme;
                }
                if (officeTheme == DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2007_black)
                {
                    return Color.FromArgb(255, 112, 112, 112); // BlockPanel.cs/GetBlackColors[2]
                }
                else if (officeTheme == DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2007_silver)
                {
                    return Color.FromArgb(255, 200, 201, 204); // BlockPanel.cs/GetSilverColors[2]
                }
                else if (officeTheme == DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2013_white || officeTheme == DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.MODERN_BLUE_THEME || officeTheme == DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.MODERN_GREEN_THEME)
                {
                    return Color.FromArgb(255, 255, 255, 255);
                }
                else
                {
                    return Color.FromArgb(255, 154, 181, 219);
                } // BlockPanel.cs/GetBlueColors[2]
            }
        }

        /// <summary>
        /// Reports the background as not solid, matching the gradient fill that
        /// OnPaintPanelBackground paints.
        /// </summary>
        public override bool IsBackgroundSolid()
        {
            return false;
        }

        #region ABAP-Themes

        /// <summary>
        /// Text color per theme. The black theme and the group of white and modern themes use fixed
        /// RGB values. The blue and silver themes use Syncfusion's color tables. None and other
        /// themes use the control's scheme.
        /// </summary>
        public override Color DefaultTabForeColor(ITabPanelData panelData, ITabControl tabControl)
        {
            Color color = Color.Black;
            DrameVel.Cof.Interfaces.Office.OfficeThemeEnum officeTheme = DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.None;
            if (controls.main.CnSession.Instance != null)
            {
                officeTheme = core.main.CrCofGlobals.CofApplication.OfficeTheme;
            }
            switch (officeTheme)
            {
                case DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2007_blue:
                    color = Office2007Colors.GetColorTable(Office2007Theme.Blue).TabForeColor;
                    break;
                case DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2007_silver:
                    color = Office2007Colors.GetColorTable(Office2007Theme.Silver).TabForeColor;
                    break;
                case DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2007_black:
                    color = System.Drawing.Color.FromArgb(0x36, 0x36, 0x36);
                    break;
                case DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.Office2013_white:
                case DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.MODERN_BLUE_THEME:
                case DrameVel.Cof.Interfaces.Office.OfficeThemeEnum.MODERN_GREEN_THEME:
                    color = Color.FromArgb(33, 113, 66);
                    break;
                default:
                    color = Office2007Colors.GetColorTable(tabControl.Office2007ColorScheme).TabForeColor;
                    break;
            }
            return color;
        }
        #endregion

        #region XPTabRender

        /// <summary>
        /// Only an exact 0×0 size counts as empty. Otherwise the horizontal overlap grows with tab
        /// height as h·4/3 − 3.33, with a floor of 6, and the vertical overlap is fixed at 6.
        /// Height 20 gives 26.67 − 3.33 = 23.33. Height 6 gives 8 − 3.33 = 4.67, which is raised to
        /// 6.
        /// </summary>
        public override SizeF GetOverlapSize(SizeF tabSize)
        {
            if (tabSize != SizeF.Empty)
            {
                float f1 = (float)tabSize.Height * 4 / 3 - (3.33f);
                if (f1 < 6f)
                {
                    f1 = 6f;
                }
                return new SizeF(f1, 6f);
            }
            // An empty size uses the renderer's default horizontal overlap and a vertical overlap
            // of 2.
            return new SizeF(CnOffice2007TabRenderer.DefaultOverlapSizeX, 2);
        }

        public override bool DrawLeftToRight
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region XP2003TabRender

        /// <summary>
        /// Fixed Office2003 colors, the same for every panel, control and theme.
        /// </summary>
        public override Color DefaultActiveTabColor(ITabPanelData panelData, ITabControl tabControl)
        {
            return Office2003Colors.MenuItemHotColorDark;
        }

        public override Color DefaultInactiveTabColor(ITabPanelData panelData, ITabControl tabControl)
        {
            return Office2003Colors.MenuMarginColorDark;
        }
        /// <summary>
        /// Starts from the control's back color and swaps three exact ARGB values for fixed border
        /// values. Any other back color is returned as the border color unchanged. Color.Equals
        /// also compares named-color state, so a named color with the same ARGB does not match
        /// these FromArgb values.
        /// </summary>
        public override Color DefaultFixedSingleBorderColor(ITabPanelData panelData, ITabControl tabControl)
        {
            Color color = tabControl.GetControl().BackColor;
            if (color.Equals(System.Drawing.Color.FromArgb(0xff, 0xd5, 0xe4, 0xf2)))
            {
                color = System.Drawing.Color.FromArgb(0xff, 0x92, 0xa5, 0xc7);
            }
            // None of the replacement values equals a later test value, so at most one of the
            // three swaps applies.
            if (color.Equals(System.Drawing.Color.FromArgb(0xff, 0xee, 0xee, 0xf4)))
            {
                color = System.Drawing.Color.FromArgb(0xff, 0xca, 0xcc, 0xcf);
            }
            if (color.Equals(System.Drawing.Color.FromArgb(0xff, 0xeb, 0xeb, 0xeb)))
            {
                color = System.Drawing.Color.FromArgb(0xff, 0x77, 0x77, 0x77);
            }
            return color;
        }
        #endregion
    }

    /// <summary>
    /// Renderer variant whose panel background gradient is fully transparent.
    /// </summary>
    public class CnOffice2007TabRendererTransparentBackground : CnOffice2007TabRenderer
    {
        #region Init
        /// <summary>
        /// Passes both arguments straight to the base renderer.
        /// </summary>
        public CnOffice2007TabRendererTransparentBackground(ITabControl parent, ITabPanelRenderer panelRenderer) : base (parent, panelRenderer) { }
        /// <summary>
        /// Runs once, before the type is first used. The style name is assigned before
        /// RegisterTabType runs, with the transparent property extender already in place.
        /// </summary>
        static CnOffice2007TabRendererTransparentBackground()
        {
            mTabStyleName = "Office2007TabStyleTransparentBackground";
            InitTabPropertyExtender();
            RegisterTabType();
        }

        /// <summary>
        /// Hides the base static property with `new`, so it returns this type's name only when
        /// called through this type.
        /// </summary>
        public static new string TabStyleName
        {
            get { return mTabStyleName; }
        }

        protected static void InitTabPropertyExtender()
        {
            tabPropertyExtender = new Cnoffice2007TabStyleRendererPropertyTransparentBackground();
        }
        #endregion
    }

    public class Cnoffice2007TabStyleRendererPropertyTransparentBackground : Cnoffice2007TabStyleRendererProperty
    {
        /// <summary>
        /// Keeps the three-stop shape that OnPaintPanelBackground's ColorBlend needs. With GDI+'s
        /// default SourceOver compositing, filling with transparent colors leaves the pixels
        /// underneath unchanged.
        /// </summary>
        protected override Color[] GetBackgroundColors()
        {
            return new Color[] { Color.Transparent, Color.Transparent, Color.Transparent };
        }
    }
}
