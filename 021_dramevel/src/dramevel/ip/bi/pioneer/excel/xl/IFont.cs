using System.Linq;
using dramevel.ip.bi.pioneer.excel.formatting;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Interface for Ix_Font interop object
    /// </summary>
    public interface IFont
    {
        
        /// <summary>
        /// Background
        /// </summary>
        object Background { get; set; }

        /// <summary>
        /// True - font is bold.
        /// </summary>
        object Bold { get; set; }

        /// <summary>
        /// Color
        /// </summary>
        object Color { get; set; }

        /// <summary>
        /// The Microsoft Excel color index
        /// </summary>
        int ColorIndex { get; set; }

        /// <summary>
        /// Font style as a string
        /// </summary>
        object FontStyle { get; set; }

        /// <summary>
        /// True - font is italic.
        /// </summary>
        object Italic { get; set; }

        /// <summary>
        /// Font name
        /// </summary>
        object Name { get; set; }

        /// <summary>
        /// True - font is an outline font.
        /// </summary>
        object OutlineFont { get; set; }

        /// <summary>
        /// True - font is shadowed.
        /// </summary>
        object Shadow { get; set; }

        /// <summary>
        /// Font size
        /// </summary>
        object Size { get; set; }

        /// <summary>
        /// True - font is struckthrough.
        /// </summary>
        object Strikethrough { get; set; }

        /// <summary>
        /// True - characters are subscripted.
        /// </summary>
        object Subscript { get; set; }

        /// <summary>
        /// True - characters are superscripted.
        /// </summary>
        object Superscript { get; set; }

        /// <summary>
        /// The theme color.
        /// </summary>
        object ThemeColor { get; set; }

        /// <summary>
        /// Theme font for major or minor
        /// </summary>
        EaXlThemeFont ThemeFont { get; set; }

        /// <summary>
        /// Tint and shade value.
        /// </summary>
        object TintAndShade { get; set; }

        /// <summary>
        /// Underline or underline type
        /// </summary>
        object Underline { get; set; }

        /// <summary>
        /// Copy values from iFont to this font.
        /// </summary>
        void Copy(EaFont iFont);

     
    }
}
