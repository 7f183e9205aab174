/*
 * Defines the FormulaEditorAdd command, which is neither undoable nor context dependent and
 * carries a settable string Value. Its ExecuteCommand does no work and always reports success.
 */
using dramevel.ip.bi.pioneer.common.commands;
using System;

namespace dramevel.ip.bi.pioneer.controls.formula
{
  [Serializable]
  class CnCommandFormulaEditorAdd : CoCommandBase
  {
    public const string NAME = "FormulaEditorAdd";

    string mValue;

    protected override void Init()
    {
      // Uses the command name with icon id -1 and empty text.
      this.Init(NAME, -1, "");
    }

    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);
      // The flags are set after base.Init, so these values are the ones that stay in effect.
      this.IsUndoable = false;
      this.IsContextDependent = false;
    }

    public CnCommandFormulaEditorAdd(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }

    public CnCommandFormulaEditorAdd(CoCommandBase iCommand) : base(iCommand) { }


    public string Value
    {
      get
      {
        return this.mValue;
      }
      set
      {
        this.mValue = value;
      }
    }

    protected override bool ExecuteCommand()
    {
      return true;
    }

  }
}
