/*
 * Turns a launcher file into a new analysis or an opened workbook, depending on which launch path
 * the base class takes. LaunchQuery clones the registered new-analysis command, fills it with a
 * data source description built from the launcher file, and runs it through the main command
 * processor. LaunchDocument runs the base document launch inside the session's open-workbook
 * callback and, on success, sets the document header as the Excel window caption. After an
 * exception, Excel events and screen updating are switched back on.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.core.launcher;

namespace dramevel.ip.bi.pioneer.excel.commands
{
	/// <summary>
	/// Command for launch via 
	/// </summary>
	[Serializable]
	public class EaCommandLaunchWithFile : CnCommandLaunchWithFile
	{
		#region | Constructor(s) |

		public EaCommandLaunchWithFile(ICoCommandProcessor iCommandProcessor) : base(iCommandProcessor) {}

		#endregion

		#region | Override |

		/// <summary>
		/// Creates the data source info given in the launchFile
		/// </summary>
		/// <returns></returns>
		protected override bool LaunchQuery()
		{
			bool result = false;
			// Each link of the chain may be null; if no clone is obtained, nothing runs and false
			// is returned.
			EaCommandNewAnalysis command = EaSession.Instance.CommandManager?.MainCommandProcessor?.GetCommandClone(CoSharedConstants.NewAnalysis) as EaCommandNewAnalysis;
			if(command != null) {
				var ds = CreateDataSourceInfoFromLaunchFile(_launcherFile);
				result = ExecuteCommandNewAnalysis(ds, command);

			}

			return result;
		}

		protected IDataSourceInfo CreateDataSourceInfoFromLaunchFile(ICrLauncherFile launcherFile)
		{
			CoLogger.Write("Create data source info from launch file.", CoLogger.Severity.Information);

			IDataSourceInfo dsInfo = new CoDataSourceInfo(launcherFile.QueryName);
			// Checks run in this order, so a file flagged as both query view and cube is typed
			// "QueryView"; any file with neither flag is typed "Query".
			if(launcherFile.IsQueryView) {
				dsInfo.Type = "QueryView";
			} else if(launcherFile.IsCube) {
				dsInfo.Type = "Cube";
			} else {
				dsInfo.Type = "Query";
			}
			dsInfo.Name = launcherFile.QueryName;
			dsInfo.SystemInfo = launcherFile.PlatformConnectionInfo.SystemInfo;

			CoBoeSystemInfo coBoeSystemInfo = dsInfo.SystemInfo as CoBoeSystemInfo;
			CoBoeSystemInfo systemInfo = coBoeSystemInfo;
			// A BOE system info that carries a provider is replaced by that provider, so the
			// live-connection check below sees the provider.
			if(coBoeSystemInfo != null && systemInfo.SystemInfoProvider != null) {
				dsInfo.SystemInfo = systemInfo.SystemInfoProvider;
			}

			SacLiveConnectionSystemInfo sacLiveConnectionSystemInfo;
			// A live connection is swapped for its remote system info; if none is found, the live
			// connection info is kept and only logged.
			if((sacLiveConnectionSystemInfo = (dsInfo.SystemInfo as SacLiveConnectionSystemInfo)) != null) {
				ISystemInfo remoteSystemInfo = sacLiveConnectionSystemInfo.GetRemoteSystemInfo();
				if(remoteSystemInfo != null) {
					dsInfo.SystemInfo = remoteSystemInfo;
				} else {
					CoLogger.Write($"Was not able to find remote connection {sacLiveConnectionSystemInfo.LiveConnectionId}.", CoLogger.Severity.Information);
				}
			}

			dsInfo.BicsQvXml = launcherFile.QueryViewStateXml;
			if(launcherFile.PlanningEnvironment != null) {
				// PadRight(20) pads the environment to a fixed width: "ENV" becomes "ENV" plus 17
				// spaces, then the model name. A longer environment is not cut. Without an
				// environment, BpcModel is not set.
				dsInfo.BpcModel = launcherFile.PlanningEnvironment.PadRight(20) + launcherFile.PlanningModel;
			}

			return dsInfo;
		}

		protected virtual bool ExecuteCommandNewAnalysis(IDataSourceInfo lDsInfo, EaCommandNewAnalysis command = null)
		{
			if(command == null) {
				return false;
			}
			// Forcing is set before execution; the outcome is read back from ExecutionResult
			// rather than from DoExecuteCommand.
			command.IsForcingExecution = true;
			command.SetDataSourceInfo(lDsInfo);
			EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(command);

			return command.ExecutionResult;
		}

        /// <summary>
        /// Launch a new document from the launch file
        /// </summary>
        protected override bool LaunchDocument()
        {
            // The callback writes this local variable; if the callback never runs, true is
            // returned.
            bool result = true;
            EaSession.Instance.OpenWorkbookAndCloseDefault(
		            () =>
		            {
			            // Set before calling the base launch, so it applies during that call.
			            _supportMultipleOpeningOfSameDocument = true;

			            result = base.LaunchDocument();

                        // if loading the document was successful set document header as caption of application window so it is
                        // visible in combination with multiple query windows in workbook

			            if(result)
			            {
				            var modelApp = EaSession.Instance.ActiveApplication as EaModelWbApplication;
				            if(modelApp != null && EaSession.Instance.XlApplication != null && EaSession.Instance.XlApplication.ActiveWindow != null && modelApp.DocumentHeader != null)
				            {
					            EaSession.Instance.XlApplication.ActiveWindow.Caption = modelApp.DocumentHeader;
				            }
			            }
		            }
            );
            return result;
        }


		/// <summary>
		///     Gets Launch file extension
		/// </summary>
		/// <returns>Extension type</returns>
		protected override string GetLaunchFileExtension()
		{
			// Given without a leading dot.
			return "sapaox";
		}

        /// <summary>
        ///     Re-enables Excel events and screen updating after the base cleanup.
        /// </summary>
        protected override void CleanupAfterException()
        {
            // The base cleanup runs first, then Excel is returned to normal event handling and
            // screen redrawing.
            base.CleanupAfterException();
            EaSession.Instance.XlApplication.EnableEvents = true;
            EaSession.Instance.XlApplication.ScreenUpdating = true;
        }
		#endregion
	}
}
