namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    /// <summary>
    /// Data type of a provider column; KF values are key figures, NOKF values are not.
    /// </summary>
    public enum CreColumnType
    {
        INITIAL, // No connection to BW system => Type not determined.
        NOKF_TIMS, // Time characteristic
        NOKF_DATS, // Date characteristic
        /// <summary>
        /// Characteristic given by an info object.
        /// </summary>
        NOKF_INFO_OBJ,
        NOKF_CHAR, // Characteristic
        NOKF_CHAR_INCL_0S, // Characteristic display with inner conversion
        /// <summary>
        /// Integer key figure.
        /// </summary>
        KF_INTEGER,
        /// <summary>
        /// Decimal key figure.
        /// </summary>
        KF_DECIMAL,
        /// <summary>
        /// Floating point key figure.
        /// </summary>
        KF_FLOATING_PT,
        /// <summary>
        /// Key figure given by an info object.
        /// </summary>
        KF_INFO_OBJECT,
        Value_Help_Attr_ID,
        Other_Attr_ID
    }
}
