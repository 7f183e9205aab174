/*
 * Launcher files are handled in PowerPoint either as a query or as a document. LaunchQuery builds
 * a data source description from the launcher file, picks a presentation, adds and selects a
 * slide, and runs a forced, cloned insert-query command there. LaunchDocument opens the document
 * through the base class and afterwards closes a blank presentation if a new one was opened. Both
 * reuse or close a presentation only when it has no path and Saved is true. GetLaunchFileExtension
 * returns the extension tied to this launcher.
 */
using System;
using System.IO;

using DrameVel.Cof.Interfaces.Logging;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.ppt;

using DrameVel.Cof.Framework.Utilities;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
  /// <summary>
  /// Command to launch Datasourcechooser from Powerpoint
  /// </summary>
  [Serializable]
  public class PaCommandLaunchWithFile : CnCommandLaunchWithFile
  {
    public PaCommandLaunchWithFile(ICoCommandProcessor iCommandProcessor)
      : base(iCommandProcessor)
    {

    }

    /// <summary>
    /// Launch query in PowerPoint
    /// </summary>
    protected override bool LaunchQuery()
    {
      bool launched = false;
      // The as cast yields null if the registered command is of another type; then nothing is
      // launched and false is returned.
      PaCommandInsertQuery subCmd = PaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.insertQuery") as PaCommandInsertQuery;
      if (subCmd != null)
      {
        // make datasource info
        IDataSourceInfo dsInfo = new CoDataSourceInfo(_launcherFile.QueryName);
        // QueryView takes precedence over Cube, and anything else is a Query; for example, a file
        // flagged as both query view and cube becomes QueryView.
        if (_launcherFile.IsQueryView)
        {
          dsInfo.Type = "QueryView";
        }
        else if (_launcherFile.IsCube)
        {
          dsInfo.Type = "Cube";
        }
        else
        {
          dsInfo.Type = "Query";
        }
        dsInfo.Name = _launcherFile.QueryName;
        dsInfo.SystemInfo = _launcherFile.PlatformConnectionInfo.SystemInfo;
        dsInfo.BicsQvXml = _launcherFile.QueryViewStateXml;
        
        IPaPptPresentation pres = PaSession.Instance.PptApplication.ActivePresentation;
        if (pres != null)
        {
          // use only an empty, unchanged presentation for insert
          if (!String.IsNullOrEmpty(pres.Path) || !pres.Saved)
          {
            pres = null;
          }
        }

        if (pres == null)
        {
          CoLogger.Write("Create new presentation", CoLogger.Severity.Verbose, null);
          pres = PaSession.Instance.PptApplication.Documents.Add() as IPaPptPresentation;
        }

        if (pres != null)
        {
          CoLogger.Write("Create new slide", CoLogger.Severity.Verbose, null);
          // Slides.Add receives the current slide count as its index and the new slide is
          // selected; the open callback then runs as if the presentation had just been opened.
          int sldNr = pres.Slides.Count;
          pres.Slides.Add(sldNr).Select();
          PaSession.Instance.PptCallbackHandler.PptApplication_AfterPresentationOpen(pres);
        }

        CoCommandProcessor cp = PaSession.Instance.CommandManager.MainCommandProcessor;
        // The subcommand is cloned again with the main processor's context and forced to execute,
        // and its ExecutionResult becomes the launch result.
        subCmd = subCmd.Clone(cp.CommandContext) as PaCommandInsertQuery;
        subCmd.IsForcingExecution = true;
        subCmd.DataSourceInfo = dsInfo;
        cp.DoExecuteCommand(subCmd);
        launched = subCmd.ExecutionResult;
      }
      return launched;
    }

    /// <summary>
    /// Launch document in PowerPoint
    /// </summary>
    protected override bool LaunchDocument()
    {
      IPaPptApplication pptApp = PaSession.Instance.PptApplication;
      IPaPptPresentation pptPresentation = pptApp.ActivePresentation;
      // The count taken before the base launch lets the code tell afterwards whether a new
      // presentation was actually opened.
      int n = pptApp.Presentations.Count;
      // only an empty, unchanged presentation gets closed afterwards
      if (pptPresentation == null || !String.IsNullOrEmpty(pptPresentation.Path) || !pptPresentation.Saved)
      {
        pptPresentation = null;
      }
      // Turns off multiple opening of the same document before the base launch runs.
      _supportMultipleOpeningOfSameDocument = false;
      bool opened = base.LaunchDocument();

      if (opened && (pptPresentation != null))
      {
        // For example, 1 presentation before and 2 after means a new one opened, so the blank one
        // is closed; if the count is unchanged the blank one stays.
        if (n < pptApp.Presentations.Count)
        {
          // close only if new one was opened
          CoLogger.Write("Close empty presentation", CoLogger.Severity.Verbose, null);
          ((ICrOfficeDocument)pptPresentation).Close();
        }
      }
      return opened;
    }

    protected override string GetLaunchFileExtension()
    {
      return "sapaop";
    }
  }
}
