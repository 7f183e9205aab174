namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// The public interface IPpapptPageSetup.
    /// </summary>
    public interface IPaPptPageSetup
    {
        /// <summary>
        /// Slide size in points; positions for new shapes are measured within this area.
        /// </summary>
        float SlideWidth { get; set; }
        float SlideHeight { get; set; }
    }
}
