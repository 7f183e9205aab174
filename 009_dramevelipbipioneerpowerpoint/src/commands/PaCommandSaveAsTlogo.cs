/*
 * A save-as command for a PowerPoint document that runs the shared save logic of its base class.
 * Before saving, it passes the command's working mode to the active application and clears the
 * callback handler's LocalSaveAsClicked flag. After a successful save, it renames the PowerPoint
 * window to the document header.
 */
namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
	using System;
	using dramevel.ip.bi.pioneer.common.commands;
	using dramevel.ip.bi.pioneer.common.messagehandling;
	using dramevel.ip.bi.pioneer.common.Logging;

	using dramevel.ip.bi.pioneer.controls.commands;
	using dramevel.ip.bi.pioneer.core.boe;
	using dramevel.ip.bi.pioneer.core.main;
	using dramevel.ip.bi.pioneer.core.models;
	using dramevel.ip.bi.pioneer.core.models.items;
	using dramevel.ip.bi.pioneer.core.office;
	using dramevel.ip.bi.pioneer.core.serializing;
	using dramevel.ip.bi.pioneer.common.models;

	using dramevel.ip.bi.pioneer.powerpoint.items;
	using dramevel.ip.bi.pioneer.powerpoint.main;
	using dramevel.ip.bi.pioneer.powerpoint.models;
	using dramevel.ip.bi.pioneer.powerpoint.utils;

	[Serializable]
	public class PaCommandSaveAsTlogo : CnCommandSaveTlogo
	{

        
		/// <summary>
		/// _saveAs is set after Init, so it is in place before ExecuteCommand reaches the base
		/// save.
		/// </summary>
		protected override void Init()
		{
			Init("dramevel.ip.bi.pioneer.core.command.saveAsTlogo",
				 -1,
				 dramevel.ip.bi.pioneer.common.utils.CoLanguageOptions.GetLocalizedText("cmd.xl.os.savewbcmd", "Save document"));
			_saveAs = true;
		}

		public PaCommandSaveAsTlogo(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
		{
		}

		public PaCommandSaveAsTlogo(CoCommandBase iCommand) : base(iCommand)
		{
		}

		protected override bool ExecuteCommand()
		{
			bool wAny = false;
			try
			{
				PaModelApplication wActiveApplication = PaSession.Instance.ActiveApplication as PaModelApplication;
				if (wActiveApplication != null)
				{
                    wActiveApplication.WorkingMode = _workingMode;
					PaSession.Instance.PptCallbackHandler.LocalSaveAsClicked = false;
					wAny = base.ExecuteCommand();
					if (wAny)
					{
						PaModelApplication wPptApplication = PaSession.Instance.ActiveApplication as PaModelApplication;
						if (wPptApplication != null &&
							 PaSession.Instance.PptApplication != null &&
							 PaSession.Instance.PptApplication.ActiveWindow != null)
						{
							// Calls the native SetWindowText with the active window handle to show
							// the document header as the window title.
							DrameVel.Cof.Framework.Utilities.WindowsApi.
								SetWindowText(new IntPtr(PaSession.Instance.PptApplication.
											  ActiveWindow.HWND), wPptApplication.DocumentHeader);
						}
					}
					// From here on, the command reports success whenever the active application is
					// a PaModelApplication, whatever the base save returned. Only an exception
					// thrown earlier leaves it false.
					wAny = true;
				}
			}
			catch (Exception ex)
			{
				CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
			}
			return wAny;
		}

	}
}
