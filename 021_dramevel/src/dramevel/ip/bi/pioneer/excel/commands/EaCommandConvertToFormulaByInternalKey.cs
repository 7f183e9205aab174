/*
 * Runs the inherited formula conversion with internal keys: it registers under its own name and
 * localized label, is flagged context dependent, changing, undoable and comment-syncing, and hands
 * execution to the base class.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using System;


namespace dramevel.ip.bi.pioneer.excel.commands
{
  [Serializable]
  public class EaCommandConvertToFormulaByInternalKey : EaCommandConvertToFormula
  {
    protected override void Init()
    {
      Init(CoSharedConstants.ConvertToFormulaByInternalKey, -1, "lbl.xl.rbn.ConvToformula.InKey".GetLocalizedText("Convert to formula using Internal Keys"));
    }

    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);
      IsContextDependent = true;
      Visible = true;
      IsChanging = true;
      IsUndoable = true;
      IsSyncComments = true;
    }

    public EaCommandConvertToFormulaByInternalKey(CoCommandProcessor iCommandProcessor)
      : base(iCommandProcessor)
    { }

    public EaCommandConvertToFormulaByInternalKey(CoCommandBase iCommand)
      : base(iCommand)
    { }

    protected override bool ExecuteCommand()
    {
        // Cleared on every run, before the base logic executes, so the inherited conversion works
        // in its internal-key mode.
        mUseExternalKey = false;
        return base.ExecuteCommand();
    }
  }
}
