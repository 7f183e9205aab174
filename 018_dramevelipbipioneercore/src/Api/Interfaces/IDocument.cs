/*
 * Declares a script's view of one document. It offers read-write flags for refresh, saving and
 * prompting, metadata getters with nullable times, and access to the document's data sources by
 * alias or as a list. Each IDataSource leads back here through GetDocument.
 */
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.analysis.api.document
{
    /// <summary>
    /// A workbook or presentation with its data sources, as scripts see it.
    /// </summary>
    public interface IDocument
    {
        Boolean RefreshOnOpen { get; set; }

        Boolean RemoveDataBeforeSaving { get; set; }

        Boolean StorePromptsInDocument { get; set; }

        Boolean ForcePromptOnInitialRefresh { get; set; }

        Boolean MergeVariables { get; set; }

        void Logout();

        IDataSource GetDataSource(String iAlias);

        String GetName();

        String GetAuthor();

        DateTime? GetCreationTime();

        DateTime? GetLastChangedTime();

        DateTime? GetLastRefreshedTime();

        String GetLogonUser();

        Boolean Refresh();

        Boolean Restart();

        /// <summary>
        /// These are document-level variables; each IDataSource has its own GetVariables and
        /// SubmitVariables pair.
        /// </summary>
        List<IVariable> GetVariables();

        Boolean SubmitVariables();

        List<IDataSource> GetDataSources();

        IDataSource InsertDataSource();

        object GetDestination();
    }
}
