using dramevel.ip.bi.pioneer.core.serializing;

namespace dramevel.ip.bi.pioneer.powerpoint.serializing
{
    /// <summary>
    /// Interop serializing for the powerpoint add-in
    /// </summary>
    public class PaInteropSerializing : CrInteropSerializing
    {
        /// <summary> the creator written by the powerpoint add-in </summary>
        public const string cELEMENT_PQUERY_CREATOR_PIONEER_PPT = "Pioneer Office Powerpoint";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCompressBicsStateXml">flag to compress the state xml</param>
        /// <param name="iIncludePrompts">flag to include the prompts</param>
        public PaInteropSerializing(bool iCompressBicsStateXml, bool iIncludePrompts)
            : base(iCompressBicsStateXml, iIncludePrompts)
        {
        }

        /// <summary>
        /// Gets the creator
        /// </summary>
        /// <returns>the creator</returns>
        protected override string GetCreator()
        {
            // This string is what marks saved data as written by this add-in, so changing it
            // changes how existing documents identify their creator.
            return cELEMENT_PQUERY_CREATOR_PIONEER_PPT;
        }
    }
}
