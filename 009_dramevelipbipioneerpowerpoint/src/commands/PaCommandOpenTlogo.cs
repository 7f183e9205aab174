/*
 * Opens a presentation through the inherited Tlogo open logic with multiple opening of the same
 * document switched off. On success, if the active application is a PowerPoint model, it sets the
 * active PowerPoint window's caption to the model's document header.
 */
using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;

using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.powerpoint.models;
using DrameVel.Cof.Framework.Utilities;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
  /// <summary>
  /// Command to open the documentcontroller with bics queries
  /// </summary>
  [Serializable]
  public class PaCommandOpenTlogo : CnCommandOpenTlogo
  {
    protected override void Init()
    {
      // Registered under its own command name, but it shares the Open Presentation label key with
      // the document-open command.
      Init("dramevel.ip.bi.pioneer.powerpoint.commands.openPptTlogo", -1,
        CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.openpres", "Open Presentation"));
    }

    public PaCommandOpenTlogo(CoCommandBase command) : base(command) { }
    public PaCommandOpenTlogo(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }

    /// <summary>
    /// execute the actions
    /// </summary>
    override protected bool ExecuteCommand()
    {
      // Set before the base call so the inherited open logic sees it.
      SupportMultipleOpeningOfSameDocument = false;
      bool result = base.ExecuteCommand();

      if (result)
      {
        PaModelApplication model = PaSession.Instance.ActiveApplication as PaModelApplication;
        if (model != null)
        {
          if ((PaSession.Instance.PptApplication != null) && (PaSession.Instance.PptApplication.ActiveWindow != null))
          {
            // Runs only after a successful open with an active PowerPoint window, and writes the
            // header of the newly active model.
            WindowsApi.SetWindowText((IntPtr)PaSession.Instance.PptApplication.ActiveWindow.HWND, model.DocumentHeader);
          }
        }
      }

      return result;
    }
  }
}
