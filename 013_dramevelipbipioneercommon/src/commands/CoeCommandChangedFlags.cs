using System;


namespace dramevel.ip.bi.pioneer.common.commands
{
    // ---------

    #region Delegates

    /// <summary>
    /// EVENTS ---
    /// This delegate it the common type of all event handlers in the solution.
    /// The parameter passed is the instance of the <see cref="CoEventArgs"/> class or the implemeting one.
    /// </summary>
    public delegate void CommonEventHandler(CoEventArgs iEventArgs);

    #endregion

    // ---------

    #region Public Enumerations & Types

    /// <summary>
    /// Reflects which properties of a command have changed.
    /// This enum is in [FlagsAttribute]
    /// </summary>
    [FlagsAttribute]
    public enum CoeCommandChangedFlags
    {
        /// <summary>
        /// Bits can be combined to report several changed properties at once, for example Text |
        /// Enabled is 0x03.
        /// </summary>
        Text = 0x01,
        Enabled = 0x02,
        Visible = 0x04,
        Image = 0x08,
        ToggleState = 0x10,
        Values = 0x20,
        /// <summary>
        /// Every property at once, for a view that takes over the whole state of a command.
        /// </summary>
        All = Text | Enabled | Visible | Image | ToggleState | Values,
        Readonly = 0x40,
        VisibleInContextMenu = 0x80
    }

    /// <summary>
    /// Reflects the locations where an element can be pasted.
    /// This enum is in [FlagsAttribute]
    /// </summary>
    [FlagsAttribute]
    public enum CoePasteLocation
    {
        /// <summary>
        /// Zero means no location; it cannot be tested with a bitwise AND.
        /// </summary>
        No = 0,
        Top = 1,
        Left = 2,
        Center = 4,
        Bottom = 8,
        Right = 16,
        Middle = 32,
        /// <summary>
        /// All six bits together equal 63.
        /// </summary>
        Anywhere = Left | Center | Right | Top | Middle | Bottom
    }

    /// <summary>
    /// Reflects the planning object types.
    /// </summary>
    [Serializable]
    public enum CoePlanningObjectType
    {
        /// <summary>
        /// Serializable enum with implicit values 0 to 4; reordering changes what stored values
        /// mean.
        /// </summary>
        Function, Sequence, Filter, ALVL, Model
    }

    /// <summary>
    /// Reflects the paste position relative to an element.
    /// </summary>
    public enum CoePastePosition
    {
        /// <summary>
        /// Plain values, not flags; Remove is a fourth position, not a combination.
        /// </summary>
        No = 0,
        Before = 1,
        OnElement = 2,
        After = 3,
        Remove = 4,
        BETWEEN = 5,
    }

    /// <summary>
    /// Nil (0) is the default of an uninitialized field, so it means not yet decided rather than
    /// No.
    /// </summary>
    public enum CoeCommandAllowed
    {
        Nil = 0,
        Yes = 1,
        No = 2
    }

    public enum CoeMessageType
    {
        /// <summary>
        /// Values rise as powers of two from Critical, while Nil stays at -1 outside that range.
        /// </summary>
        Nil = -1,         // Not valid but for dummy purposes only.
        Critical = 1,     // ERR message with icon Critical and long text.
        Error = 2,        // ERR message with icon Error and long text.
        Warning = 4,      // ERR message with icon Warning and long text.
        Success = 8,      // ERR message with icon Success and long text.
        CustomerDebug = 16// ERR message with icon Success and long text.
    }

    #endregion
}
