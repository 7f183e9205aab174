/*
 * Opens an RRI target from the inherited value list as a new analysis. The target's QUERY property
 * becomes the query ID of a new data source, with system info cloned from the data provider behind
 * the current context's first view. A cloned new-analysis command from the main processor is
 * forced and executed with that source.
 */
using System;

using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Valuelist which lists the executable queries of the Connection by RRI
    /// </summary>
    [Serializable]
    //HTML_Tag<codeBehind> serializable used for macro recording
    public class EaCommandValueListRRI : CrCommandValueListRRI
    {

        #region :::::::::::::::  Construction  :::::::::::::::

        public EaCommandValueListRRI(CoCommandProcessor commandProcessor)
         : base(commandProcessor) { }

        public EaCommandValueListRRI(CoCommandBase command)
          : base(command) { }

        #endregion ::::::::::::::: Construction :::::::::::::::


        #region :::::::::::::::  Methods  :::::::::::::::

        #region :::::::::::::::  ExecuteQueryResult  :::::::::::::::
        /// <summary>
        /// Returns false without executing when there is no new-analysis clone or the context has
        /// no data provider; otherwise it returns the command's ExecutionResult.
        /// </summary>
        protected override bool ExecuteQueryResult(ProviderRRIResultProperties rriResultProperties)
        {
            // Get the query ID from the properties
            String queryID = rriResultProperties.getProperties().getProperty("QUERY");

            // Get the command from the command processor
            EaCommandNewAnalysis EaCommand = EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone(CoSharedConstants.NewAnalysis) as EaCommandNewAnalysis;
            ICrDataProvider databProvider= CrTypes.Instance.TryGetDataProvider(CommandContext.FirstView.ModelObject);
            if (EaCommand != null && databProvider != null)
            {

                // Create the dataSourceInfo
                IDataSourceInfo dataSourceInfo = new CoDataSourceInfo(queryID);
                dataSourceInfo.Type = "Query";
       
                            // Uses a copy of the current provider's system info, not the same
                            // instance, so the new query runs against the same system.
                            dataSourceInfo.SystemInfo = (ISystemInfo)databProvider.DataSourceInfo.SystemInfo.Clone();
                

                dataSourceInfo.RRIResultProperties = rriResultProperties;
                // The data source is named after the text of the entry picked at Index.
                dataSourceInfo.Name = Values[Index].Text;


                EaCommand.IsForcingExecution = true;
                // Set dataSourceInfo
                EaCommand.SetDataSourceInfo(dataSourceInfo);
                EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(EaCommand);

                return EaCommand.ExecutionResult;
            }

            return false;
        }
        #endregion ::::::::::::::: ExecuteQueryResult :::::::::::::::
        #endregion ::::::::::::::: Methods :::::::::::::::

    }
}
