/*
 * Wraps the call of a user-defined function object as a command. When Function is set, execution
 * clears the main processor's undo/redo stack, evaluates the function, keeps the result for
 * ReturnValue and uses the formula name as the undo/redo text. Without a function it returns false
 * and leaves the previous result in place.
 */
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using System;

namespace dramevel.ip.bi.pioneer.excel.commands
{
  [Serializable()]
  public class EaCommandInvokeVBAFunction : CoCommandBase
  {
    private EaUdfBase mFunction;
    /// <summary>
    /// Written only by ExecuteCommand; it stays at its last value, initially null, when execution
    /// returns false.
    /// </summary>
    private object    mRetValue;

    public EaUdfBase Function
    {
        get { return mFunction; }
        set { mFunction = value; }
    }
    
    public object ReturnValue
    {
      get { return mRetValue; }
    }

    protected override void Init()
    {
      Init(CoSharedConstants.InvokeVBAFunction, -1, "Invoke VBA Function");
    }

    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);
      IsContextDependent = false;
      Visible = true;
      IsForcingExecution = false;
      IsUndoable = false;
      IsSyncComments = true;
      IsTransferringPlanValues = true;
    }

    public EaCommandInvokeVBAFunction(CoCommandProcessor iCommandProcessor)
      : base(iCommandProcessor)
    { }

    public EaCommandInvokeVBAFunction(CoCommandBase iCommand)
      : base(iCommand)
    { }
        
    protected override bool ExecuteCommand()
    {
        bool lRet = false;

        if ( mFunction != null )
        {
            // Cleared before evaluation, so steps recorded earlier can no longer be undone after
            // this call.
            EaSession.Instance.CommandManager.MainCommandProcessor.ClearUndoRedoStack();

            // Execute the function
            mRetValue = mFunction.GetValue();

            TextUndoRedo = mFunction.FormulaName;
            lRet = true;
        }

        return lRet;
    }

    public override bool Undo()
    {
      return base.Undo();
    }

    public override bool Redo()
    {
      return base.Redo();
    }

    protected override void CommandAllowed(CoCommandContext iContext)
    {
      // Enabled only when the first view's model object resolves to a model application.
      this.Enabled = EaTypes.Instance.TryGetCrModelApplication(iContext.FirstView.ModelObject) != null;
    }
  }
}
