using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.common.commands
{
  /// <summary>
  ///   This is the base class for commands with two states, in which the value is toggled.
  /// </summary>
  [Serializable]
  public abstract class CoCommandToggleBase: CoCommandBase
  {
    //--------------------------------------------------------
    // Overridables section
    //

    #region Overridables section

    /// <summary>
    /// Initializes this command with the specified values.
    /// </summary>
    /// <param name="name">The name of the command.</param>
    /// <param name="iconId">The icon identifier of the command.</param>
    /// <param name="text">The test of the command.</param>
    protected override void Init( string name, int iconId, string text)
    {
      // The base initialisation must run before CreateToggleStates, because the state values take
      // Text and Name from the initialised command.
      base.Init( name, iconId, text);
   
      // Toggling changes the model and depends on context, so the command is undoable, changing,
      // and has its state refreshed every time.
      Visible = true;
      IsUndoable = true;
      IsChanging = true;
      IsContextDependent = true;
      ForceUpdateCommandState = true;

      // The states are added to the list, not swapped in, so running Init more than once would add
      // duplicate states.
      CreateToggleStates();
    }

    #endregion Overridables section
    
     //--------------------------------------------------------
    // Attribute declarations
    //
    #region Attribute declarations

    [NonSerialized]
    private List<CoCommandValue>   _values = new List<CoCommandValue>();

    #endregion Attribute declarations

    //--------------------------------------------------------
    // Construction section
    //
    #region Construction section

    /// <summary>
    /// Initializes a new instance of the <see cref="CoCommandToggleBase"/> class.
    /// </summary>
    /// <param name="commandProcessor">The command processor which will execute the command.</param>
    protected CoCommandToggleBase(CoCommandProcessor commandProcessor)
      : base(commandProcessor)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CoCommandToggleBase"/> class as clone of another command.
    /// </summary>
    /// <param name="command">The other command.</param>
    protected CoCommandToggleBase(CoCommandBase command)
      : base(command)
    {
    }

    #endregion Construction section

    //--------------------------------------------------------
    // Protected section
    //

    #region Protected section

    #region Properties

    /// <summary>
    ///   The current item index.
    /// </summary>
    protected int Index { get; set; }


    /// <summary>
    ///   Gets or sets the values list.
    /// </summary>
    /// <value>
    ///   The current values list.
    /// </value>
    protected List<CoCommandValue> Values
    {
      get
      {
        return _values;
      }
      set
      {
        _values = value;
      }
    }

    #endregion Properties

    #region Virtual Methods

    /// <summary>
    ///   Updates the visible and enabled states of this command in relation to the specified command context.
    /// </summary>
    /// <param name="commandContext">The command context.</param>
    public override void UpdateVisibleState(CoCommandContext commandContext)
    {
      UpdateVisibleState();
    }

    /// <summary>
    /// Updates the visible and enabled states of this command in relation to the specified command context.
    /// </summary>
    public override void UpdateVisibleState()
    {
      // An index past the end leaves text, icon and toggle state as they were; a negative index is
      // not guarded here.
      if (Values.Count <= Index)
      {
        return;
      }

      // The displayed text, icon and check mark all come from the selected state value.
      var commandValue = Values[Index];
      Text = commandValue.Text;
      IconId = commandValue.IconID;
      // A null toggle state, the indeterminate one, is shown as unchecked.
      ToggleState = commandValue.ToggleState.HasValue && commandValue.ToggleState.Value;
    }

    /// <summary>
    ///   Clone this instance. The new creates is particularly initialized.
    /// </summary>
    /// <returns>The clone</returns>
    /// <param name="commandContext">The command context.</param> 
    public override CoCommandBase Clone(CoCommandContext commandContext)
    {
      // The clone shares the same list instance, so changing the states of one command also
      // changes them for the other.
      var command = (CoCommandToggleBase) base.Clone(commandContext);
      command.Values = Values;
      return command;
    }
    /// <summary>
    /// Sets the command toggle states.
    /// </summary>
    protected virtual void CreateToggleStates()
    {
      // The order is significant: Index refers to these positions (0 inactive, 1 active, 2
      // indeterminate). The icon ids -1, 100 and 101 go with each state.
      var toggleCommand = new CoCommandValue("InActive", Text, Name, true, -1, false);
      Values.Add(toggleCommand);

      toggleCommand = new CoCommandValue("Active", Text, Name, true, 100, true);
      Values.Add(toggleCommand);

      // Indeterminate uses a null toggle state, which UpdateVisibleState shows as unchecked.
      toggleCommand = new CoCommandValue("Indeterminate", Text, Name, true, 101, null);
      Values.Add(toggleCommand);
    }   

    #endregion Virtual Methods

    #endregion Protected section
  }
}
