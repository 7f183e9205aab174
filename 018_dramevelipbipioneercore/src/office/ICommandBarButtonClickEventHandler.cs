namespace dramevel.ip.bi.pioneer.core.office
{
    /// <summary>
    /// Handler for the click event of a command bar button.
    /// </summary>
    public delegate void ICommandBarButtonClickEventHandler(ICrCommandBarButton commandBarButton, ref bool cancelDefault);
}
