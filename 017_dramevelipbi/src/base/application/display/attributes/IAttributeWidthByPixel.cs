namespace dramevel.ip.bi.@base.application.display.attributes
{
    /// <summary>
    /// Display attribute for setting the extended width 
    /// of an control.
    /// 
    /// CALLING APPLICATION MUST DO CSS
    /// e.g.
    /// "tr:first-child td:nth-child(2) div{overflow: hidden; }"
    /// or set directly.
    /// </summary>
    public interface IAttributeWidthByPixel
    {
        /// <summary>
        /// value of default parameter 
        /// </summary>
public const int DEFAULT_WIDTH = -1;

        /// <summary>
        /// Sets the width property.
        /// Default point to specify the extended width of the control.
        /// 
        /// </summary>
        /// <param name="i"> px width value </param>
        void setWidth(int i);

        /// <summary>
        /// getWidth();
        /// </summary>
        /// <returns> width in px </returns>
        int getWidth();
    }
}
