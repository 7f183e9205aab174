using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.boe
{
    /// <summary>
    /// Manages the IDs of BO elements which have been changed in BICS.
    /// Can be used to determine the difference between a given BICS XML initial state and the current BICS state.
    /// The consumer wants to update BO data based on the new elements.
    /// </summary>
    public class CrBoeIdsOfChangedElements
    {
        public List<int> DeletedIDs { get; set; } = new List<int>();

        public List<int> AddedIDs { get; set; } = new List<int>();
    }

}
