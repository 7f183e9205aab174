using System;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.common.commands
{
  /// <summary>
  /// A CoCommandPasteBefore object is used to paste the elements of the internal clipboard before the paste target
  /// </summary>
  [Serializable]
  public class CoCommandPasteBefore : CoCommandPaste
  {
    /// <summary>
    /// Overridden init method to set our title text.
    /// </summary>
    protected override void Init()
    {
      // The localized title is used as the command text; the English fallback is used when no
      // translation exists.
      string title = CoLanguageOptions.GetLocalizedText("cmd.CoCommandPasteBefore", "Paste Before");
      Init("dramevel.ip.bi.pioneer.common.command.PasteBefore", -1, title);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CoCommandPaste"/> class.
    /// </summary>
    /// <param name="commandProcessor">The command processor.</param>
    public CoCommandPasteBefore(CoCommandProcessor commandProcessor)
      : base(commandProcessor)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CoCommandPasteBefore"/> class as clone of another command.
    /// </summary>
    /// <param name="command">The other command.</param>
    public CoCommandPasteBefore(CoCommandBase command)
      : base(command)
    {
    }

    /// <summary>
    /// Init arguments as needed.
    /// </summary>
    /// <param name="name">Name of the command.</param>
    /// <param name="iconId">Icon of the command.</param>
    /// <param name="text">Text of the command.</param>
    protected override void Init(string name, int iconId, string text)
    {
      base.Init(name, iconId, text);
      // The position is set after the base Init, so that it overrides whatever the base assigns.
      PastePosition = CoePastePosition.Before;
    }

    #region Properties

    /// <summary>
    /// Gets the specified undo/redo display text.
    /// </summary>
    public override string UndoRedoDisplayText
    {
      get
      {
        // The first placeholder is the source text and the second the target text; a translation
        // must keep both placeholders.
        return CoLanguageOptions.GetLocalizedText("cmd.CoCommandPasteBeforeUndo", "Paste {0} Before {1}",
          TextUndoRedoSource, TextUndoRedoTarget);
      }
    }
    #endregion Properties

    #region Methods

    /// <summary>
    /// Method that is specific for the command.
    /// </summary>
    /// <returns>The outcome of paste info.</returns>
    protected override CoPasteInfo InitPasteInfo()
    {
      // This assumes that CommandProcessor and its CommandManager are not null when the command
      // executes; only UpdateVisibleState checks them.
      var pasteInfo = new CoPasteInfo
      {
        SourceContext = CommandProcessor.CommandManager.Clipboard,
        TargetContext = CommandContext,
        PastePosition = CoePastePosition.Before
      };

      return pasteInfo;
    }

    #endregion Methods

    #region Virtual Methods

    /// <summary>
    /// Updates the visible and enabled states of this command in relation to the specified command context.
    /// </summary>
    /// <param name="commandContext">The command context.</param>
    public override void UpdateVisibleState(CoCommandContext commandContext)
    {
      // The command stays disabled unless every condition below holds.
      bool enabled = false;

      // This checks for a clipboard and at least one view; commandContext itself is not checked
      // for null.
      if (CommandProcessor?.CommandManager?.Clipboard != null
          && commandContext.Views != null && commandContext.Views.Count > 0)
      {
        var pasteInfo = new CoPasteInfo
        {
          SourceContext = CommandProcessor.CommandManager.Clipboard,
          TargetContext = commandContext,
          PastePosition = CoePastePosition.Before
        };

        // Only the first view's model object is asked, and it must accept Before among its allowed
        // positions.
        if ((commandContext.FirstView.ModelObject is ICoModelPasteable targetModel) &&
          targetModel.PasteAllowed(pasteInfo).AllowedPositions.Contains(CoePastePosition.Before) )
        {
          enabled = true;
        }
      }

      Enabled = enabled;
    }

    #endregion Virtual Methods
  }
}
