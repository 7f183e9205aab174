/*
 * Declares what a script can read and do on one data source. It covers naming and metadata
 * getters, the data source's variables, refresh control, and a link back to the owning IDocument,
 * which hands out IDataSource objects through GetDataSource and GetDataSources.
 */
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.analysis.api.document
{
    /// <summary>
    /// A data source of a document, as scripts see it.
    /// </summary>
    public interface IDataSource
    {
        void PauseRefresh(Boolean iPause);

        IDocument GetDocument();

        String GetAlias();

        String GetName();

        /// <summary>
        /// The time is nullable, so callers must handle a data source that reports no update time.
        /// </summary>
        DateTime? GetLastDataUpdate();

        DateTime? GetKeyDate();

        String GetTechnicalName();

        String GetAuthor();

        String GetLastChangedUser();

        DateTime? GetLastChangedTime();

        String GetInfoProviderTechnicalName();

        String GetInfoProviderName();

        Boolean IsActive();

        Boolean IsEditable();

        Boolean IsConnected();

        List<IVariable> GetVariables();

        Boolean SubmitVariables();

        Boolean Refresh();

        /// <summary>
        /// Typed as object, so callers must cast the result themselves.
        /// </summary>
        object GetDestination();
    }
}
