using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.selector;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.excel.commands;
/// <summary>
/// EaCommandShowInSheetSelector is used to create the input help command.
/// </summary>
[Serializable]
public class EaCommandShowInSheetSelector : CoCommandBase
{
    /// <summary>
    /// The -1 origin and size mark a rectangle that has not been set by the caller; CellRectangle
    /// rebuilds it from these two fields.
    /// </summary>
    private Point _cellOrigin = new Point(-1, -1);
    private Size _cellSize = new Size(-1, -1);
    private string _contextProviderKey = "";
    private string _inputText = "";
    /// <summary>
    /// Not serialized, so a deserialized command has a null provider and falls back to the one
    /// found from the command context.
    /// </summary>
    [NonSerialized]
    private ICrSelectorMemberContextProvider _contextProvider;
    /// <summary>
    /// Not serialized; when null at execution the dialog is parented to the Office application
    /// window instead.
    /// </summary>
    [NonSerialized]
    private IntPtr? _parentHwnd;

    /// <summary>
    /// The calling ExcelAddin will set this.
    /// </summary>
    public IntPtr? ParentHwnd
    {
        set
        {
            _parentHwnd = value;
        }
    }


    /// <summary>
    /// user input
    /// </summary>
    public string InputText
    {
        get
        {
            return _inputText;
        }
        set
        {
            _inputText = value;
        }
    }

    /// <summary>
    /// The rectangle of the edited cell
    /// </summary>
    public Rectangle CellRectangle
    {
        get
        {
            return new Rectangle(_cellOrigin, _cellSize);
        }
        set
        {
            _cellOrigin = value.Location;
            _cellSize = value.Size;
        }
    }

    /// <summary>
    /// Provides all information about the context. You have to set this value if
    /// you call this command from AddIn code and want to show a SelectorPopup for a member.
    /// </summary>
    public ICrSelectorMemberContextProvider ContextProvider
    {
        get { return _contextProvider; }
        set { _contextProvider = value; }
    }

    /// <summary>
    /// The key of the context provider.
    /// </summary>
    public string ContextProviderTag
    {
        get { return _contextProviderKey; }
        set { _contextProviderKey = value; }
    }


    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="iCommandProcessor"></param>
    public EaCommandShowInSheetSelector(CoCommandProcessor iCommandProcessor)
        : base(iCommandProcessor)
    {
    }

    /// <summary>
    /// Initialize this EaCommandShowInSheetSelector.
    /// </summary>
    protected override void Init()
    {
        Init("dramevel.ip.bi.pioneer.controls.command.showInSheetValueHelp", -1, "Show InSheet ValueHelp");
    }

    /// <summary>
    /// Initialize this EaCommandShowInSheetSelector.
    /// </summary>
    /// <param name="iName">The tag for identification purpose.</param>
    /// <param name="iIconId">The icon's id.</param>
    /// <param name="iText">The text which shall be displayed to the user.</param>
    protected override void Init(string iName, int iIconId, string iText)
    {
        base.Init(iName, iIconId, iText);
        Visible = true;
        IsUndoable = false;
        // Marked as changing even though it cannot be undone, because confirming a member in the
        // value help can change sheet content.
        IsChanging = true;
        IsContextDependent = false;
        IsSyncComments = true;
        // Plan values are transferred before the value help opens, so a member change does not
        // lose pending input.
        IsTransferringPlanValues = true;
    }

    protected override bool ExecuteCommand()
    {
        // get context provider
        ICrSelectorMemberContextProvider selContextProvider = null;
        // An explicitly set provider always wins over one derived from the current view.
        if (_contextProvider != null)
        {
            selContextProvider = _contextProvider;
        }
        else
        {
            //If no context provider is set, try getting one from Commandcontext
            var modelObject = CommandContext?.FirstView.ModelObject;
            if (modelObject != null)
            {
                selContextProvider = CrTypes.Instance.TryGetSelectorContextProvider(modelObject, CommandProcessor);
            }
        }
        // only dimension members are supported (working)
        if (selContextProvider == null)
        {
            return false;
        }

        // get current Characteristic in sheet
        var characteristic = selContextProvider.Characteristic;
        // The undo text is only set when a characteristic is known; otherwise the text left by
        // Init stays in place.
        if (characteristic?.Characteristic != null)
        {
            TextUndoRedo = characteristic.Characteristic.getText();
        }

        // The DPI block must enclose the creation of the control so that the WinForms dialog is
        // laid out with the default DPI context.
        using (new DefaultWinFormsDpiContextBlock(null))
        using (CnInSheetValueHelpControl inSheetValueHelpControl = new CnInSheetValueHelpControl())
        {
            // The desktop rectangle lets the control place itself beside the cell while staying
            // within the screen.
            inSheetValueHelpControl.SetCellRectangle(CellRectangle,
                EaSession.Instance.SheetMetadataProvider.DesktopRectangle);
            inSheetValueHelpControl.MembersContextProvider = selContextProvider;
            // The profiling service may be missing; a null in a using statement is allowed and
            // simply skips disposal.
            using (CrCofGlobals.CofApplication?.ProfilingService?.Start(
                       this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.AtDialog, "Show InSheet Value Help" ))
            {
                // Only OK counts as success; cancelling or closing the dialog returns false.
                return inSheetValueHelpControl.ShowDialog(new CrWin32Window(_parentHwnd ?? new IntPtr(CnSession
                    .Instance.OfficeApplication.Hwnd))) == DialogResult.OK;
            }
        }
    }

    /// <summary>
    /// Update the visible state (visible , enabled, check, uncheck, radiocheck) of this command.
    /// </summary>
    /// <param name="iCommandContext">Represents a <code>CoCommandContext</code>.</param>
    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {
        var stateEnabled = false;
        var stateVisible = false;

        // get context provider
        ICrSelectorMemberContextProvider selContextProvider = null;
        if (_contextProvider != null)
        {
            selContextProvider = _contextProvider;
        }
        else
        {
            // This repeats the provider lookup from ExecuteCommand, so a command is shown and
            // enabled exactly when it could find a provider.
            var modelObject = iCommandContext?.FirstView?.ModelObject;
            if (modelObject != null)
            {
                selContextProvider = CrTypes.Instance.TryGetSelectorContextProvider(modelObject, CommandProcessor);
            }
        }

        if (selContextProvider != null)
        {
            stateVisible = true;
            stateEnabled = true;
        }

        Enabled = stateEnabled;
        VisibleInContextMenu = stateVisible;
        Visible = stateVisible;
    }
}
