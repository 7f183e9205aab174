namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    /// <summary>
    /// Pairs an enabled event, whose handlers get the element, with a Fire method that raises it.
    /// </summary>
    public delegate void GetEnabledCallbackEventHandler(ICustomUiElement iControl);

    public interface ISupportGetEnabledCallback
    {
        event GetEnabledCallbackEventHandler GetEnabledCallback;

        void FireGetEnabledCallbackEvent();
    }
}
