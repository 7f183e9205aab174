using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.variants;

namespace dramevel.ip.bi.pioneer.controls.commands
{
  /// <summary>
  /// Command to open a variant manager dialog
  /// </summary>
  //J2EE-2074419 Considering the case of using compression. This attribute is needed of IsUndoable property.
  [Serializable]
  public class CnCommandShowVariantManagerDialog : CoCommandBase
  {
    /// <summary>
    /// Gets/ sets the variants manager from task pane to providing variantManager instance
    /// </summary>
    [NonSerialized]
    private CrVariantsManager _variantsManager;

    public CrVariantsManager VariantsManager 
    { 
      get { return _variantsManager; }
      set { _variantsManager = value; }
    }

    protected override void Init()
    {
      Init("dramevel.ip.bi.et.excel.cmd.showVariantMangerDialog", -1, "");
    }

    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);
      Enabled = true;
      // Opening the dialog changes nothing that could be undone.
      IsUndoable = false;
    }

    public CnCommandShowVariantManagerDialog(CoCommandProcessor iCommandProcessor)
      : base(iCommandProcessor)
    { }

    /// <summary>
    /// Constructor
    /// <seealso cref="CoCommandBase"/>
    /// </summary>
    public CnCommandShowVariantManagerDialog(CoCommandBase iCommand)
      : base(iCommand)
    { }

    protected override bool ExecuteCommand()
    {
      // The view model is disposed before the dialog.
      using (var dialog = new BiControls.Views.Dialogs.VariantManagerDialog())
      {
        using (var model = new BiControls.ViewModels.VariantManagerViewModel(_variantsManager))
        {
          dialog.DataContext = model;
          dialog.ShowDialog();
        }
      }

      // Errors stored while the modal dialog was open are raised here, after it closes.
      CnSession.Instance.CheckThrowStoredException();
      return true;
    }

    public override void UpdateVisibleState()
    {
      Enabled = true;
      // Called with no arguments, this keeps the command enabled and hidden from context menus
      // whatever the state.
      VisibleInContextMenu = false;
    }
  }
}
