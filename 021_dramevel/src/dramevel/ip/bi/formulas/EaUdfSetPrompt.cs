/*
 * Sets a prompt value on the variables of a model application and then submits them.
 * UpdateAllVariableInContainer first synchronizes state variables. In merged runtime this covers
 * all data providers; otherwise only the one named by _dpKey. It then gives the prompt value to
 * every variable that passes CheckVariable and submits, unless submitting is paused. A failed
 * submit unassigns and reassigns the active data providers. ValidateParameters requires the named
 * data provider to exist and have a query view or selector, except in merged runtime.
 */
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.formulas
{
	/// <summary>
	/// UDF to set a prompt value
	/// </summary>
	[Serializable]
	public class EaUdfSetPrompt : EaUdfSetVariableBase
	{
		/// <summary />
		public EaUdfSetPrompt()
			: base(EaUdfBase.FormulaNames.SAPSetVariable)
		{
		}
		/// <summary />
		protected override bool UpdateAllVariableInContainer(CrModelApplication modelApplication)
		{
			var retVal = false;
            // Without a BICS application the method sets ErrNoActiveApp and returns false.
            if (modelApplication?.ConnectivityContext.BicsApplication != null)
            {
				CrVarContextChangeCommandHelper vccch = null;
				var specificDp = modelApplication.DataProviderManager.GetDataProvider(_dpKey.StringValue);
				// When submit is paused, vccch stays null and only PauseSubmitHelper synchronizes.
				// The restore path that uses vccch is reached only when not paused.
				if (!modelApplication.PauseVariableSubmit)
                {
                    vccch = new CrVarContextChangeCommandHelper(modelApplication);
                    vccch.FillFromApplication();

                    // Active data providers are prepared with NavState info before any variable
                    // changes, so they can be restored after a failed submit.
                    vccch.PrepareDpsBeforeExecute(vccch.ListOfActiveDpKeys, CrDpUndoInfo.InfoType.NavState);
					if (modelApplication.VariableContainer.MergedRuntime)
					{
						modelApplication.VariableContainer.SynchronizeStateVariables();
					}
					else
					{
						modelApplication.VariableContainer.SynchronizeStateVariables(specificDp);
					}
                }
                else
                {
					if (modelApplication.VariableContainer.MergedRuntime)
					{
						modelApplication.PauseSubmitHelper.EnsureSychronizeAll();
					}
					else
					{
						modelApplication.PauseSubmitHelper.EnsureSynchronize(specificDp);
					}
                }

				var varColl = new List<CrVariable>();
				IVariableProcessor brain = null;
				if (modelApplication.VariableContainer.MergedRuntime)
				{
				    // Variables are collected only for an empty key, "All" in any case, or an
				    // existing data provider. Otherwise varColl stays empty, and the method ends
				    // up returning false without setting anything.
				    if (string.IsNullOrEmpty(_dpKey.StringValue) || String.Compare(_dpKey.StringValue, All, StringComparison.InvariantCultureIgnoreCase) == 0 || modelApplication.DataProviderManager.GetDataProvider(_dpKey.StringValue) != null)
				    {
						varColl = modelApplication.VariableContainer.GetVariables(false);
				    }
					brain = modelApplication.VariableContainer.VariableContainer;
				}
				else
				{
				    varColl = modelApplication.VariableContainer.GetVariables(_dpKey.StringValue);
					brain = modelApplication.VariableContainer.GetBicsVariableProcessor(_dpKey.StringValue);
				}

				var isWorkedon = false;
				var setFailed = false;

				// The loop stops at the first variable that fails to set. Variables set earlier
				// keep their values, but submission is skipped.
				foreach (var cv in varColl)
				{
					var iVariable = cv.Variable as IVariable;
					if (CheckVariable(iVariable))
					{
						if (SetVariable(iVariable, _promptValue.StringValue, _promptInputType.StringValue, brain))
						{
							isWorkedon = true;
						}
						else
						{
							setFailed = true; //ui5-3143 
							break;
						}
					}
				}

				// Starts true, so with submit paused and no failed set, the changes count as
				// successful.
				var submitted = true;
				if (setFailed == true)
				{
					submitted = false;
				}
				else
				{
					if (!modelApplication.PauseVariableSubmit)
					{
                        submitted = modelApplication.VariableContainer.MergedRuntime ?
                            modelApplication.VariableContainer.SubmitVariables() : modelApplication.VariableContainer.SubmitVariables(specificDp);
					}
				}

				if (!submitted)
				{
					// While paused, a failed set returns false without an error or a data provider
					// restore.
					if (modelApplication.PauseVariableSubmit)
					{
						return false;
					}
					else
					{
						SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
						// The active key list is narrowed to just _dpKey, or emptied if that key
						// was not in it. Only that data provider is then unassigned and
						// reassigned.
						if (!modelApplication.VariableContainer.MergedRuntime)
                        {
							//restore the key even if the key did not exist before to keep the semantic of the method
							bool dpKeyWasInList = vccch.ListOfActiveDpKeys.Contains(_dpKey.StringValue);

							vccch.ListOfActiveDpKeys.Clear();

							if (dpKeyWasInList)
							{
								vccch.ListOfActiveDpKeys.Add(_dpKey.StringValue);
							}
                        }

						// The data providers are unassigned, restored to their earlier list,
						// marked to reapply navigation state, and reassigned without a variable
						// prompt. The prompts output is not used.
						modelApplication.UnAssignDps(vccch.ListOfActiveDpKeys, true);
						vccch.BackToBeforeDpList(vccch.ListOfActiveDpKeys);

						CrePromptShown prompts = CrePromptShown.No;
						vccch.MarkInRestartReapplyNavStateAfterSubmit(vccch.ListOfActiveDpKeys);
						modelApplication.AssignDpsCompletely(vccch.ListOfActiveDpKeys, CreWithVariablePrompt.No, false, out prompts);

					}
				}
				else
				{
					// A successful submit that touched no variable still returns false.
					if (!isWorkedon)
					{
						return retVal;
					}
					retVal = true;

					if (!modelApplication.IsPromptsChangedViaCallback)
					{
						// Records that prompts were changed from within the
						// BeforeFirstPromptsDisplay callback.
						if (modelApplication is EaModelWbApplication excelModelApplication)
						{
							if (excelModelApplication.IsCallbackRunning && excelModelApplication.CallbackRunning.Equals("BeforeFirstPromptsDisplay"))
							{
								modelApplication.IsPromptsChangedViaCallback = true;
							}
						}
					}
				}
			}
			else
			{
				SetLastError(CrExceptionHelper.ApiErrorNumber.ErrNoActiveApp);
			}
			return retVal;
		}
		/// <summary />
		protected override bool ValidateParameters()
		{
			if (!base.ValidateParameters())
			{
				return false;
			}

			//UI5-12853: Removed All member from DPDK -> ALl does not mean alls data providers we need to synch only now
			//We no longer use the NoCheck method... since we deal with < 1.19, the DP must exist

		    if (EaSession.Instance.ActiveApplication.VariableContainer.MergedRuntime)
		    {
				// Merged runtime skips the data provider check, so an empty or unknown key passes
				// here.
				return true; //UI5-12853
			}

			if (String.IsNullOrEmpty(_dpKey.StringValue))
			{
				SetLastError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam);
				return false;
			}
			var dataProvider = EaSession.Instance.ActiveApplication.DataProviderManager.GetDataProvider(_dpKey.StringValue);
			if (dataProvider != null)
			{
				// A data provider with neither a query view nor a selector is rejected with
				// ErrDSInvalid.
				if (dataProvider.CrQueryView != null || dataProvider.CrSelector != null)
				{
					return true;
				}
				else
				{
					SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, _dpKey.StringValue);
					return false;
				}
			}
			else
			{
				SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, _dpKey.StringValue);
				return false;
			}
		}
	}
}
