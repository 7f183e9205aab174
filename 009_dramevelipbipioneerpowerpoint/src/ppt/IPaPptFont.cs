using dramevel.ip.bi.pioneer.core.office;
namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// The public interface PaPppFont.
    /// </summary>
    public interface IPaPptFont
    {
        /// <summary>
        /// Tri-state, so a mixed value can be reported for text runs that are only partly bold.
        /// </summary>
        CrMsoTriState Bold { get; set; }
    }
}
