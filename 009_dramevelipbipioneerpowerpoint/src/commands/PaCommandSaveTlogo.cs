/*
 * Saves the active PowerPoint document to the Tlogo platform through the inherited save logic.
 * Initialization clears the save-as flag so the command performs a plain save. Execution is
 * limited to a PowerPoint model as the active application, and any exception is logged rather than
 * thrown.
 */
using System;


using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;

using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.commands;

using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.models;

using dramevel.ip.bi.pioneer.controls.commands;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
  /// <summary>
  /// Command to save document on TLogo Platform
  /// </summary>
  [Serializable]
  public class PaCommandSaveTlogo : CnCommandSaveTlogo
  {
    #region init
    /// <summary>
    /// init parameters
    /// </summary>
    protected override void Init()
    {
      Init("dramevel.ip.bi.pioneer.core.command.saveTlogo", -1,
        CoLanguageOptions.GetLocalizedText("cmd.xl.os.savewbcmd", "Save document"));
      // Clears the inherited save-as flag so this command performs a plain save.
      this._saveAs = false;
    }
    #endregion

    /// <summary>
    /// ctor
    /// </summary>
    public PaCommandSaveTlogo(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }
    /// <summary>
    /// ctor
    /// </summary>
    public PaCommandSaveTlogo(CoCommandBase iCommand) : base(iCommand) { }

    /// <summary>
    /// execute control actions
    /// </summary>
    protected override bool ExecuteCommand()
    {
        bool doit = false;

        try
        {
            // The inherited save runs only when the active application is a PowerPoint model;
            // otherwise false is returned and no message is shown.
            if (PaSession.Instance.ActiveApplication is PaModelApplication)
                {
                doit = base.ExecuteCommand();
                doit = true;
            }
        }
            catch (Exception e)
        {
            // Logs the full exception text, including the stack trace, and leaves the result
            // false.
            CoLogger.Write(e.ToString(), CoLogger.Severity.Error, null);
        }
        return doit;
    }
  }
}
