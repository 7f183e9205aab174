/*
 * Handles an RRI result in PowerPoint by opening the target query in a new presentation. The query
 * name comes from the result properties, and the system info is taken from the data provider of
 * the current view. The resulting data source info is passed to a forced, cloned insert-query
 * command. That command runs after a new presentation with a selected slide has been set up.
 */
using System;

using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.utils;

using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.ppt;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
  /// <summary>
  /// Defines the result of a RRI dialog for PPT
  /// </summary>
  [Serializable]
  public class PaCommandValueListRRI : CrCommandValueListRRI
  {
    /// <summary>
    /// ctor with command processor
    /// </summary>
    public PaCommandValueListRRI(CoCommandProcessor commandProcessor) : base(commandProcessor) { }
    /// <summary>
    /// ctor with command
    /// </summary>
    public PaCommandValueListRRI(CoCommandBase command) : base(command) { }

    /// <summary>
    /// Opens a new presentation and executes a command to launch a query
    /// </summary>
    /// <inheritdoc/>
    protected override bool ExecuteQueryResult(ProviderRRIResultProperties rriResultProperties)
    {
      // The target query name is read from the QUERY entry of the RRI result properties.
      string query = rriResultProperties.getProperties().getProperty("QUERY");
      PaCommandInsertQuery addInefficientReapplyCmd = PaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.insertQuery") as PaCommandInsertQuery;
      // The provider comes from the model of the context's first view, and the jump target reuses
      // its system info.
      ICrDataProvider provider = CrTypes.Instance.TryGetDataProvider(CommandContext.FirstView.ModelObject);

      // make datasource info
      if (addInefficientReapplyCmd != null && provider != null)
      {
        IDataSourceInfo dsInfo = new CoDataSourceInfo(query);
        dsInfo.Type = "Query";
        dsInfo.SystemInfo = provider.DataSourceInfo.SystemInfo;
        // The RRI result properties travel with the data source info to the insert command.
        dsInfo.RRIResultProperties = rriResultProperties;

        addInefficientReapplyCmd.IsForcingExecution = true;
        addInefficientReapplyCmd.DataSourceInfo = dsInfo;

        // A new presentation is always created here; the current one is never reused.
        var pres = PaSession.Instance.PptApplication.Documents.Add() as IPaPptPresentation;
        if (pres != null)
        {
            // A slide is added at the current count and selected, and the open callback runs
            // before the insert command so the new presentation is prepared for it.
            int sldNr = pres.Slides.Count;
          pres.Slides.Add(sldNr).Select();
          PaSession.Instance.PptCallbackHandler.PptApplication_AfterPresentationOpen(pres);
        }

        PaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(addInefficientReapplyCmd);

        // The insert command's ExecutionResult becomes this command's result.
        return addInefficientReapplyCmd.ExecutionResult;
      }
      return false;
    }
  }
}
