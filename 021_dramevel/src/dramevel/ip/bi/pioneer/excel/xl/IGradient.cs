using dramevel.ip.bi.pioneer.excel.formatting;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// The linear or rectangular gradient of a cell interior.
    /// </summary>
    public interface IGradient
    {
        void Copy(EaGradient iGradient);

        IColorStops ColorStops { get; }

        double Degree { get; set; }

        double RectangleBottom { get; set; }

        double RectangleLeft { get; set; }

        double RectangleRight { get; set; }

        double RectangleTop { get; set; }
    }
}
