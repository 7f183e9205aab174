/*
 * Runs the planning sequence selected as the single model object, refreshing it first if it is not
 * ready. ExecuteCommand may delegate that refresh to a cloned
 * CrCommandRefreshSinglePlanningObject. It then sets variables, and may ask for a CSV or text file
 * whose content is attached to the sequence's service description. Next it validates and submits
 * the variables and executes the planning object. Afterwards the usage is reassigned or has its
 * references updated, depending on whether the planning object is reusable.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.Win32;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using java.util;
using dramevel.ip.bi.bics.planning.impl;

namespace dramevel.ip.bi.pioneer.core.commands
{
  [Serializable]
  public class CrCommandExecutePlanningSequence : CoCommandBase
  {
    /// <summary>
    /// Keys under which the uploaded file's bytes and path are put into the service description's
    /// extended properties map.
    /// </summary>
    private const string FileContentKey = "planningFileContent";
    private const string FileNameKey = "planningFileName";

    public CrCommandExecutePlanningSequence(CoCommandProcessor iCommandProcessor)
        : base(iCommandProcessor)
    {
    }

    protected override void Init()
    {
      string locText = CoLanguageOptions.GetLocalizedText("cmd.ExecutePSequence", "Execute Planning Sequence");
      Init("dramevel.ip.bi.pioneer.core.command.executePlanningSequence",
           -1,
           locText);
    }

    protected override void Init(string name, int iconId, string text)
    {
      base.Init(name, iconId, text);
      IsContextDependent = true;
      IsChanging = true;
      IsUndoable = false;
      Visible = true;
      VisibleInContextMenu = false;
      IsSyncComments = true;
      IsTransferringPlanValues = true;
    }

    protected override bool ExecuteCommand()
    {
      bool result = false;
      // Any other model object leaves result false, so the command reports failure.
      if (this.CommandContext.FirstView.ModelObject is CrPlanningSequenceUsage planningSequenceUsage)
      {
        if (!planningSequenceUsage.IsPlanningSequenceReady())
        {
          CoCommandManager commandManager = CrSession.Instance.CommandManager;
          // The registered refresh command is cloned with the main processor's context and pointed
          // at this usage by key, so the refresh targets the sequence rather than whatever the
          // selection resolves to.
          CrCommandRefreshSinglePlanningObject refreshPouCommand =
              (CrCommandRefreshSinglePlanningObject)commandManager.MainCommandProcessor.GetCommand(
                  "dramevel.ip.bi.pioneer.core.command.refreshSinglePlanningObject");
          refreshPouCommand = (CrCommandRefreshSinglePlanningObject)refreshPouCommand.Clone(
              commandManager.MainCommandProcessor.CommandContext);
          refreshPouCommand.PouKey = planningSequenceUsage.Key.StringValue;
          refreshPouCommand.IsInnerCommand = true;
          commandManager.MainCommandProcessor.DoExecuteCommand(refreshPouCommand);

          // The clone's ExecutionResult gates everything below; a failed refresh skips execution.
          result = refreshPouCommand.ExecutionResult;
        }
        else
        {
          result = true;
        }

        if (result)
        {
          // Reset so that only a successful Execute call makes the command succeed; a missing
          // variable processor, a cancelled upload or a failed check or submit all return false.
          result = false;

          planningSequenceUsage.SetVariables();

          planningSequenceUsage.PrepareForRestart();
          IVariableProcessor variableProcessor = planningSequenceUsage.PlanningObject.VariableProcessor;
          if (variableProcessor != null)
          {
            // The file prompt comes after PrepareForRestart and before the variable check, so
            // cancelling it stops the run before anything is submitted.
            if (!CheckForFileUpload((PlanningSequence)planningSequenceUsage.PlanningObject.BicsObject))
            {
              CoLogger.Write("Plan File-upload canceled",
                  CoLogger.Severity.Information);
              return result;
            }
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
              LogVariableValues(planningSequenceUsage.PlanningObject.Name, variableProcessor);
            }
            if (variableProcessor.checkValues())
            {
              if (variableProcessor.submitVariables())
              {
                if (planningSequenceUsage.DeltaModeChanged)
                {
                  planningSequenceUsage.Assign();
                }

                result = planningSequenceUsage.PlanningObject.Execute();

                // A non-reusable planning object is reassigned after each run; a reusable one only
                // has its references updated.
                if (!planningSequenceUsage.PlanningObject.IsReusable)
                {
                  planningSequenceUsage.Assign();
                }
                else
                {
                  planningSequenceUsage.UpdatePlanObjectReferences();
                }
              }
              else
              {
                CoLogger.Write("Plan Variable submit not ok",
                    CoLogger.Severity.Information);
              }
            }
            else
            {
              CoLogger.Write("Plan Variable check not ok",
                  CoLogger.Severity.Information);
            }
          }
        }
      }


      return result;
    }

    private bool CheckForFileUpload(PlanningSequence planningObjectBicsObject)
    {
      // Sequences without file upload pass with true. With upload, confirming the dialog returns
      // the load result, cancelling returns false, and a result with no value falls through to
      // true.
      if (planningObjectBicsObject.supportsFileUpload())
      {
        OpenFileDialog ofd = new OpenFileDialog();
        ofd.Filter = "CSV files (*.csv)|*.csv|Text files (*.txt)|*.txt";

        // The configured upload folder becomes the starting directory only if it is set and
        // exists.
        string initFolder = new PlanningConfiguration().PlanningFunctionUploadFolder.Value;
        if (!string.IsNullOrWhiteSpace(initFolder) && Directory.Exists(initFolder))
        {
          ofd.InitialDirectory = initFolder;
        }
        bool? dialogResult = ofd.ShowDialog();
        if (dialogResult.HasValue)
        {
          if ((bool)dialogResult)
          {
            return LoadPlanningSequenceFromFile(planningObjectBicsObject, ofd.FileName);
          }
          return false;
        }
      }
      return true;
    }

    private static bool LoadPlanningSequenceFromFile(PlanningSequence planningObjectBicsObject, string fileName)
    {
      if (!File.Exists(fileName))
      {
        return false;
      }

      // The file is read as text with encoding detection and re-encoded as UTF-8, so the service
      // always receives UTF-8 bytes whatever the source encoding; a file that is not UTF-8 is
      // read in the system code page.
      string content;
      try
      {
        // The second UTF8Encoding argument makes invalid bytes throw DecoderFallbackException
        // instead of being replaced, which triggers the fallback read.
        content = File.ReadAllText(fileName, new UTF8Encoding(false, true));
      }
      catch (DecoderFallbackException)
      {
        content = File.ReadAllText(fileName, Encoding.Default);
      }
      byte[] data = Encoding.UTF8.GetBytes(content);
      Map map = planningObjectBicsObject.getServiceDescription().getPropertiesExt();
      map.put(FileContentKey, data);
      map.put(FileNameKey, fileName);

      return true;
    }

    private void LogVariableValues(string poName, IVariableProcessor variableProcessor)
    {
      CoLogger.Write("List of planning sequence processorVariables:", CoLogger.Severity.Verbose);
      List processorVariables = variableProcessor.getInputVariables();
      // Null entries are skipped. Each line has the form name@@technicalName&&input&&; for
      // example, sequence P with variable V and input 10 gives P@@V&&10&&.
      for (int i = 0; i < processorVariables.size(); i++)
      {
        IProcessorVariable processorVariable = (IProcessorVariable)processorVariables.get(i);
        if (processorVariable != null)
        {
          CoLogger.Write(poName + "@@" + processorVariable.getTechnicalName() + "&&" + processorVariable.getInputString() + "&&",
            CoLogger.Severity.Verbose);
        }
      }
    }

    public override void UpdateVisibleState(CoCommandContext commandContext)
    {
      // With two views selected the command is hidden even if the first is a planning sequence.
      bool visible = commandContext?.FirstView?.ModelObject is CrPlanningSequenceUsage &&
                     commandContext.Views.Count == 1;

      this.Enabled = visible;
      this.Visible = visible;
      this.VisibleInContextMenu = visible;
    }
  }
}
