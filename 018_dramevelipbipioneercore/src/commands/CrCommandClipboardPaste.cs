/*
 * Pastes clipboard content into the data viewer through the common paste command framework.
 * InitPasteInfo creates or reuses a paste data creator and copies this command's paste options
 * onto it. It then takes the source context from the creator and uses the current command context
 * as the target. The source context is also published as the command manager's clipboard. The
 * command is enabled only when a selector paste provider is assigned and that provider reports
 * text.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.pasting;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
  /// <summary>
  /// Command for pasting values from windows clipboard into the data viewer
  /// </summary>
  [Serializable]
  public class CrCommandClipboardPaste : CoCommandPaste
  {
    /// <summary>
    /// Assigned from outside. It is forwarded to the creator on each InitPasteInfo and checked by
    /// UpdateVisibleState.
    /// </summary>
    private ICrSelectorPasteProvider mSelectorPasteProvider;
    /// <summary>
    /// Created lazily on the first InitPasteInfo and reused afterwards. ModelClipboardElements
    /// dereferences it, so that property is usable only after InitPasteInfo has run.
    /// </summary>
    protected CrPasteDataCreator mPasteDataCreator;
    /// <summary>
    /// Snapshot of the creator's string elements, taken in InitPasteInfo after the source context
    /// has been created.
    /// </summary>
    protected string[] mClipboardElements;
    protected string mClipboardKey;
    protected bool mUseDisplayModeText;

    protected override void Init()
    {
      string iText = CoLanguageOptions.GetLocalizedText("cmd.CrCommandClipboardPaste", "Paste");

      Init("dramevel.ip.bi.pioneer.core.command.clipboardPaste", -1, iText);
    }

    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);

      base.IsContextDependent = true;
      base.ForceUpdateCommandState = false;
    }


    public CrCommandClipboardPaste(CoCommandProcessor iCommandProcessor)
      : base(iCommandProcessor)
    {
    }

    public CrCommandClipboardPaste(CoCommandBase iCommand)
      : base(iCommand)
    {
    }

    public bool AppendPastedValues { get; set; }

    public ICrSelectorPasteProvider SelectorPasteProvider
    {
      get
      {
        return mSelectorPasteProvider;
      }
      set
      {
        mSelectorPasteProvider = value;
      }
    }

    public CrClipboardElements ModelClipboardElements
    {
      get
      {
        return mPasteDataCreator.ModelClipboardElements;
      }
    }

    public bool UseDisplayModeText
    {
      get
      {
        return mUseDisplayModeText;
      }
      set
      {
        mUseDisplayModeText = value;
      }
    }
    
    public bool TreatElementsAsRanges { get; set; }
    public bool PasteAsExcludedRanges { get; set; }

    protected override bool ExecuteCommand()
    {
      return base.ExecuteCommand();
    }

    protected override CoPasteInfo InitPasteInfo()
    {
      if (mPasteDataCreator == null)
      {
        mPasteDataCreator = new CrPasteDataCreator();
      }
      // All options are copied on every call and before CreateSourceContext runs. Changes made to
      // these properties between pastes therefore affect the next source context.
      mPasteDataCreator.SelectorPasteProvider = mSelectorPasteProvider;
      mPasteDataCreator.UseDisplayModeText = mUseDisplayModeText;
      mPasteDataCreator.TreatElementsAsRanges = TreatElementsAsRanges;
      mPasteDataCreator.PasteAsExcludedRanges = PasteAsExcludedRanges;

      CoCommandContext iSourceContext = mPasteDataCreator.CreateSourceContext();

      CoCommandContext iTargetContext = CommandContext;

      // Read after CreateSourceContext, so the elements and key belong to the context just built.
      mClipboardElements = mPasteDataCreator.ModelClipboardElements.StringElements;
      mClipboardKey = mPasteDataCreator.ClipboardKey;

      var pasteInfo = new CoPasteInfo();

      pasteInfo.SourceContext = iSourceContext;
      pasteInfo.TargetContext = iTargetContext;

      // The same source context object becomes the command manager's clipboard as well as the
      // paste source.
      CommandProcessor.CommandManager.WindowsClipboard = iSourceContext;

      return pasteInfo;
    }

    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {
      if (mSelectorPasteProvider == null)
      {
        Enabled = false;
        return;
      }

      // Disabled when the provider is null; otherwise enablement follows the provider's HasText.
      Enabled = mSelectorPasteProvider.HasText;
    }
  }
}
