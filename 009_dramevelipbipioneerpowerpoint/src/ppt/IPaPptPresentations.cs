using dramevel.ip.bi.pioneer.core.office;

namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// Type definition for the IPaPpPresentations interface.
    /// </summary>
    public interface IPaPptPresentations : ICrOfficeDocuments, System.Collections.IEnumerable
    {
        /// <summary>
        /// Method to add a <see cref="IPaPptPresentation" />.
        /// </summary>
        /// <param name="WithWindow">Shall the added presentation be added including a window?</param>
        /// <returns>The newly added <see cref="IPaPptPresentation" />.</returns>
        IPaPptPresentation Add(CrMsoTriState WithWindow);
    }
}
