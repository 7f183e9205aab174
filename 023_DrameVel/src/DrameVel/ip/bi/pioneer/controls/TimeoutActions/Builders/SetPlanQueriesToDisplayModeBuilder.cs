/*
 * Assembles a timeout action that switches the model application's queries to display mode. Each
 * override fills one part of the base builder's shared _timeoutAction: a name, a cloned
 * display-mode command, a countdown dialog, a due time in minutes and a check that any query still
 * allows data entry.
 */
using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.TimeoutActions.Dialog;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.TimeoutActions;
using dramevel.ip.bi.pioneer.core.TimeoutActions.Builder;

namespace dramevel.ip.bi.pioneer.controls.TimeoutActions.Builders {
  /// <summary>
  /// A builder for a <see cref="TimeoutAction"/> that sets all <see cref="CrQuery"/> from <see cref="CrModelApplication"/> to Display Mode.
  /// </summary>
  internal class SetPlanQueriesToDisplayModeBuilder : TimeoutActionBuilder {
    /// <param name="iModelApplication"></param>
    /// <exception cref="NullReferenceException"></exception>
    public SetPlanQueriesToDisplayModeBuilder(CrModelApplication iModelApplication) : base(iModelApplication) {
      // The base constructor has already received the value before this null check throws.
      if (iModelApplication == null)
        throw new NullReferenceException("_modelApplication is null.");
		}

    public override void SetName() {
      _timeoutAction.Name = "SetPlanQueriesToDisplayMode";
    }

    public override void SetCommand() {
      var mainCommandProcessor = CnSession.Instance.CommandManager?.MainCommandProcessor;
      // The command is cloned with the main processor's context; a missing command manager or
      // processor, or a clone of another type, leaves it null.
      var commandSetPlanningDisplayMode = mainCommandProcessor?.GetCommandClone("dramevel.ip.bi.pioneer.core.command.setPlanningDisplayMode", mainCommandProcessor.CommandContext) as CrCommandSetPlanningDisplayMode;

      if (commandSetPlanningDisplayMode != null) {
        commandSetPlanningDisplayMode.SaveBehavior = CrDataProviderManager.AutomaticSaveBehaviour.Yes;
        commandSetPlanningDisplayMode.ModelApplication = _modelApplication;
      }

      // Assigned even when null, so the action can end up with no command.
      _timeoutAction.Command = commandSetPlanningDisplayMode;
	  }

    public override void SetDialog() {
      // The dialog's display time is read as seconds; both texts fall back to the given English
      // strings when no localized text is found.
      TimeOutActionViewModel vm = new TimeOutActionViewModel(TimeSpan.FromSeconds(new UtilitiesConfiguration().TimerDialogDisplayTime.Value)) {
                                                                                                                                                    DialogTitle = CoLanguageOptions.GetLocalizedText("lbl.ToAct.Title", "Analysis Office"),
                                                                                                                                                    Description = CoLanguageOptions.GetLocalizedText("lbl.ToAct.QueryToDispMode.Msg", "Queries will be set to Display Mode. Press Abort button to cancel the action."),
                                                                                                                                                  };

      _timeoutAction.Dialog = new TimeoutActionDialog(vm);
		}

    public override void SetDueTime() {
      // The configured value counts minutes, so a setting of 30 makes the action due after 30
      // minutes.
      base.SetDueTime(PlanningConfiguration.Instance.TimerSetPlanQueriesToDisplayMode.Value, TimeSpanSpecifier.FromMinutes);
    }

    public override void SetExecutionCheck() {
      // If the model application or its data provider manager is null, the lifted comparison null
      // > 0 yields false, so the check fails.
      _timeoutAction.ExecutionCheck = () => _modelApplication?.DataProviderManager?.GetNumberOfDataEntryEnabledQueries() > 0;
    }
  }
}
