using System;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.common.commands
{
  /// <summary>
  /// A CoCommandPasteOn object is used to paste the elements of the internal clipboard on the paste target.
  /// </summary>
  [Serializable]
  public class CoCommandPasteOn : CoCommandPaste
  {
    /// <summary>
    /// Overridden init method to set our title text.
    /// </summary>
    protected override void Init()
    {
      // The On command uses the plain "Paste" text key, not a key of its own.
      string title = CoLanguageOptions.GetLocalizedText("cmd.CoCommandPaste", "Paste");
      Init("dramevel.ip.bi.pioneer.common.command.PasteOn", -1, title);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CoCommandPaste"/> class.
    /// </summary>
    /// <param name="commandProcessor">The command processor.</param>
    public CoCommandPasteOn( CoCommandProcessor commandProcessor)
      : base( commandProcessor)
    {
    }

     /// <summary>
    /// Initializes a new instance of the <see cref="CoCommandPasteOn"/> class as clone of another command.
    /// </summary>
    /// <param name="command">The other command.</param>
    public CoCommandPasteOn(CoCommandBase command)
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
      base.Init( name, iconId, text);
      // The position is set after the base Init, so that it overrides whatever the base assigns.
      PastePosition = CoePastePosition.OnElement;
    }

    #region Methods

    /// <summary>
    /// Dircet paste of clipboard on the target element.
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
          PastePosition = CoePastePosition.OnElement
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
          && commandContext.Views != null && commandContext.Views.Count > 0 )
      {
        var pasteInfo = new CoPasteInfo
        {
            SourceContext = CommandProcessor.CommandManager.Clipboard,
            TargetContext = commandContext,
            PastePosition = CoePastePosition.OnElement
        };

        // Only the first view's model object is asked, and it must list OnElement among its
        // allowed positions.
        if ((commandContext.FirstView.ModelObject is ICoModelPasteable targetModel) &&
            targetModel.PasteAllowed(pasteInfo).AllowedPositions.Contains(CoePastePosition.OnElement))
        {
          enabled = true;
        }
      }

      Enabled = enabled;
    }

    #endregion Virtual Methods
  }
}
