using System;
using dramevel.ip.bi.pioneer.common.Help;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.commands
{
  /// <summary>
  /// Command to show help
  /// </summary>
  [Serializable]
  public class CoCommandShowHelp : CoCommandBase
  {
    /// <summary>
    /// The topic id to be shown
    /// </summary>
    public string TopicId { get; internal set; }

    /// <summary>
    /// Overridden init for the command.
    /// </summary>
    protected override void Init()
    {
      // The fallback text is used when no localized entry exists for the key.
      string text = CoLanguageOptions.GetLocalizedText("btn.xl.rbn.help", "Help...");
      Init("dramevel.ip.bi.pioneer.common.command.ShowHelp", -1, text);
    }

    /// <summary>
    /// Init specific properties.
    /// </summary>
    /// <param name="name">Name of the command.</param>
    /// <param name="iconId">Icon of the command.</param>
    /// <param name="text">Text of the command.</param>
    protected override void Init(string name, int iconId, string text)
    {
      // The base runs first so that the flags below override its defaults.
      base.Init(name, iconId, text);

      // Showing help changes no document state, so the command is neither undoable nor changing.
      Visible = true;
      IsUndoable = false;
      IsChanging = false;
      Enabled = true;

      // executes the cmd always and remembers it here right after clicking
      IsContextDependent = false;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CoCommandShowHelp"/> class.
    /// </summary>
    /// <param name="commandProcessor">The command processor which will execute the command.</param>
    public CoCommandShowHelp(CoCommandProcessor commandProcessor)
        : base(commandProcessor)
    {
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="CoCommandShowHelp"/> class.
    /// </summary>
    /// <param name="command">The command to be cloned.</param>
    public CoCommandShowHelp(CoCommandBase command)
      : base(command)
    {
    }

    /// <summary>
    /// Executes the command.
    /// </summary>
    /// <returns>
    /// The outcome of executing this command.
    /// </returns>
    protected override bool ExecuteCommand()
    {
      // A topic that is null, empty or only whitespace opens the general online help instead of a
      // specific topic.
      if (string.IsNullOrWhiteSpace(TopicId))
      {
        return CoHelp.Instance.DisplayOnlineHelp();
      }

      // The result of the help display is passed back as the outcome of the command.
      return CoHelp.Instance.DisplayOnlineHelpTopic(TopicId);
    }

    /// <summary>
    /// Updates the visible and enabled states of this command in relation to the specified command context.
    /// </summary>
    public override void UpdateVisibleState()
    {
      // Help is always available, whatever the context.
      Enabled = true;
    }
  }
}
