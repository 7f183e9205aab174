/*
 * Opens a presentation through the inherited document-open logic with multiple opening of the same
 * document switched off. When the open succeeds and the active application is a PowerPoint model,
 * it replaces the caption of the active PowerPoint window with the model's document header.
 */
using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;

using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.powerpoint.models;


using dramevel.ip.bi.pioneer.powerpoint.ppt;


using DrameVel.Cof.Framework.Utilities;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
  /// <summary>
  /// Command to open the documentcontroller with bics queries
  /// </summary>
  [Serializable]
  public class PaCommandOpenDocument : CnCommandOpenDocument
  {
    protected override void Init()
    {
      Init("dramevel.ip.bi.pioneer.powerpoint.commands.openPptDocument", -1,
        CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.openpres", "Open Presentation"));
    }

    public PaCommandOpenDocument(CoCommandBase command) : base(command) { }
    public PaCommandOpenDocument(CoCommandProcessor commandProcessor) : base(commandProcessor) { }

    /// <summary>
    /// execute the actions
    /// </summary>
    override protected bool ExecuteCommand()
    {
      // Set before the base call so the inherited open logic runs with multiple opening disabled.
      SupportMultipleOpeningOfSameDocument = false;
      bool result = base.ExecuteCommand();

      if (result)
      {
        PaModelApplication model = PaSession.Instance.ActiveApplication as PaModelApplication;
        if (model != null)
        {
          // Both the application and its active window are checked before the window handle is
          // cast to IntPtr and its title is set through the Windows API.
          if ((PaSession.Instance.PptApplication != null) && (PaSession.Instance.PptApplication.ActiveWindow != null))
          {
            WindowsApi.SetWindowText((IntPtr)PaSession.Instance.PptApplication.ActiveWindow.HWND, model.DocumentHeader);
          }
        }
      }

      return result;
    }
  }
}
