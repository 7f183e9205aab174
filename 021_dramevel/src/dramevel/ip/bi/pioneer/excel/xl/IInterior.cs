using System;
using System.Linq;
using dramevel.ip.bi.pioneer.excel.formatting;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Interface for Ix_Interior interop object
    /// </summary>
    public interface IInterior
    {
        /// <summary>
        /// Gets the application
        /// </summary>
        IXlApplication Application { get; }

        /// <summary>
        /// Property returns the color.
        /// </summary>
        Object Color { get; set; }

        /// <summary>
        /// Property sets the Microsoft Excel color index.
        /// </summary>
        Object ColorIndex { get; set; }

        /// <summary>
        /// Gradient object
        /// </summary>
        IGradient Gradient { get; }

        /// <summary>
        /// Indicates whether to invert the colors of the cells if the values are negative.
        /// </summary>
        Object InvertIfNegative { get; set; }

        /// <summary>
        /// Returns an XlPattern constant representing the fill pattern.
        /// </summary>
        Object Pattern { get; set; }

        /// <summary>
        /// Gets or sets the pattern color
        /// </summary>
        Object PatternColor { get; set; }

        /// <summary>
        /// Gets or sets the pattern color index
        /// </summary>
        Object PatternColorIndex { get; set; }

        /// <summary>
        /// Gets or sets the pattern theme color
        /// </summary>
        Object PatternThemeColor { get; set; }

        /// <summary>
        /// Gets or sets the pattern tint and shade
        /// </summary>
        Object PatternTintAndShade { get; set; }

        /// <summary>
        /// Sets or returns the theme color to either a characteristic or an explicit color for the interior.
        /// </summary>
        Object ThemeColor { get; set; }

        /// <summary>
        /// Sets or returns the tint and shade applied to an interior for a theme color for the interior.
        /// </summary>
        Object TintAndShade { get; set; }

        /// <summary>
        /// Copy from iEaInterior
        /// </summary>
        void Copy(EaInterior iEaInterior);
    }
}
