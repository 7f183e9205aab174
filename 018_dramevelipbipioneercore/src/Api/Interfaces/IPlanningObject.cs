using System.Collections.Generic;
using dramevel.ip.bi.analysis.api.document;

namespace dramevel.ip.bi.analysis.api.document.planning
{
    /// <summary>
    /// A planning function or sequence of a document, as scripts see it.
    /// </summary>
    public interface IPlanningObject
    {
        IDocument GetDocument();

        string GetAlias();

        string GetName();

        string GetTechnicalName();

        bool IsConnected();

        List<IVariable> GetVariables();

        bool SubmitVariables();

        bool Execute();

        bool Refresh();
    }

    /// <summary>
    /// A planning function, as scripts see it.
    /// </summary>
    public interface IPlanningFunction : IPlanningObject
    {
        IDimension GetDimension(string iTechnicalName);

        List<IDimension> GetDimensions();
    }

    /// <summary>
    /// A planning sequence, as scripts see it.
    /// </summary>
    public interface IPlanningSequence : IPlanningObject
    {
    }
}
