using System.Collections.Generic;

namespace dramevel.ip.bi.analysis.api.document.planning
{
    /// <summary>
    /// A workbook with its planning functions and sequences, as scripts see it.
    /// </summary>
    public interface IPlanningDocument : IDocument
    {
        bool TransferPlanData();

        bool SavePlanData();

        bool ResetPlanData();

        bool ResetPlanDataOnClient();

        List<IPlanningObject> GetPlanningObjects();

        IPlanningObject GetPlanningObject(string iAlias);

        IPlanningFunction InsertPlanningFunction();

        IPlanningSequence InsertPlanningSequence();
    }
}
