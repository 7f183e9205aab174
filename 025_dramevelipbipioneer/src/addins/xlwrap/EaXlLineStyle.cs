namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    /// <summary>
    /// The line style a border is cleared to. The value matches the native Excel constant, so it
    /// can be handed to a border as it is.
    /// </summary>
    public enum EaXlLineStyle
    {
        xlLineStyleNone = -4142,
    }
}
