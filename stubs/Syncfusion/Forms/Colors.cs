// Stand-in of the outside control library: the colour themes of its controls.
using System.Drawing;

namespace Syncfusion.Windows.Forms
{
    public enum Office2007Theme
    {
        Blue,
        Silver,
        Black,
        Managed,
        Custom,
        Teal,
        SteelBlue,
        Scenic,
        Orange,
        Olive
    }

    /// <summary>The colour scheme of scroll bars and other parts drawn in the Office 2007 look.</summary>
    public enum Office2007ColorScheme
    {
        Standard,
        Blue,
        Silver,
        Black,
        Managed
    }

    public enum Office2010Theme
    {
        Blue,
        Silver,
        Black,
        Managed
    }

    public enum ButtonAppearance
    {
        Classic,
        Office2007,
        Office2010,
        Metro
    }

    /// <summary>The colours of one Office 2007 theme.</summary>
    public class Office2007ColorTable
    {
        internal Office2007ColorTable(Color tabPanelBackColor, Color tabForeColor, Color tabTop, Color tabBottom, Color selectedTop, Color selectedBottom, Color border)
        {
            TabPanelBackColor = tabPanelBackColor;
            // Every theme except Silver and Black, Managed included, gets the blue colours in this
            // stub, unlike the library, where the Managed scheme follows colours the program
            // supplies.
            TabForeColor = tabForeColor;
            TabItemTopGradientColor = tabTop;
            TabItemInActiveBottomColor = tabBottom;
            TabSelectedGradientTopColor = selectedTop;
            TabSelectedGradientBottomColor = selectedBottom;
            TabItemBorderColor = border;
        }

        public Color TabPanelBackColor { get; private set; }

        public Color TabForeColor { get; private set; }

        public Color TabItemTopGradientColor { get; private set; }

        public Color TabItemInActiveBottomColor { get; private set; }

        public Color TabSelectedGradientTopColor { get; private set; }

        public Color TabSelectedGradientBottomColor { get; private set; }

        public Color TabItemBorderColor { get; private set; }
    }

    public static class Office2007Colors
    {
        /// <summary>The colours of the blue theme.</summary>
        public static Office2007ColorTable Default { get { return GetColorTable(Office2007Theme.Blue); } }

        public static Office2007ColorTable GetColorTable(Office2007Theme theme)
        {
            switch (theme)
            {
                case Office2007Theme.Silver:
                    return new Office2007ColorTable(Color.FromArgb(208, 212, 221), Color.FromArgb(76, 83, 92), Color.FromArgb(242, 244, 247), Color.FromArgb(215, 219, 226), Color.FromArgb(255, 255, 255), Color.FromArgb(228, 231, 236), Color.FromArgb(164, 171, 180));
                case Office2007Theme.Black:
                    return new Office2007ColorTable(Color.FromArgb(83, 83, 83), Color.White, Color.FromArgb(120, 120, 120), Color.FromArgb(80, 80, 80), Color.FromArgb(200, 200, 200), Color.FromArgb(150, 150, 150), Color.FromArgb(60, 60, 60));
                default:
                    return new Office2007ColorTable(Color.FromArgb(191, 219, 255), Color.FromArgb(21, 66, 139), Color.FromArgb(227, 239, 255), Color.FromArgb(191, 219, 255), Color.FromArgb(255, 255, 255), Color.FromArgb(210, 228, 255), Color.FromArgb(101, 147, 207));
            }
        }
    }

    public static class Office2003Colors
    {
        public static Color MenuItemHotColorDark { get { return Color.FromArgb(255, 213, 140); } }

        public static Color MenuMarginColorDark { get { return Color.FromArgb(114, 155, 215); } }

        public static Color SelBorderColor { get { return Color.FromArgb(0, 0, 128); } }
    }
}
