namespace dramevel.ip.bi.pioneer.common.commands
{
    #region Public Enumerations & Types

    /// <summary>
    /// Sent as the custom data parameter in the save/load handlers - specifies the format in which the data is serialized.
    /// </summary>
    public enum CommentStorage
    {
        /// <summary>
        /// Values are distinct bits, although this enum carries no Flags attribute.
        /// </summary>
        None = 0x00,
        BIP = 0x01,
        BW = 0x02
    }

    /// <summary>
    /// COMMAND - BASE ---
    /// Specifies the processor state.
    /// <i><b>NOTE -</b></i> we explicitly express the integer values to have no unexpected changes later on.
    /// </summary>
    public enum CoeCommandProcessorState
    {
        /// <summary>
        /// Explicit integers keep stored values stable if the members are reordered.
        /// </summary>
        Initialize = 0,
        Execute = 1,

        /// <summary>
        /// A new command processor: its commands are being added until EndInit.
        /// </summary>
        Uninitialized = Initialize,

        /// <summary>
        /// The command processor after EndInit: it executes commands.
        /// </summary>
        Ready = Execute
    }
    #endregion
}
