using System.Linq;

namespace dramevel.ip.bi.bics.poly.api.capabilities.connectionType
{
    public interface IPolyCapabilitiesStaticSelection
    {
        /// <summary>
        /// Whether members of the measure structure can be selected by pattern.
        /// </summary>
        bool supportsMeasureStructurePatternSelection ();
        bool supportsNodeSelection();

        /// <summary>
        /// This method determines if selection of members from a string range type is allowed. This is
        /// done by supporting the corresponding method on a member source, which would be, if this is true.
        /// <seealso cref="dramevel.ip.bi.bics.poly.api.member.source.IPolyFixedStringMemberSource.newStringRangeSelection"/>
        /// </summary>
        bool supportsStringRangeSelection();
    }
}
