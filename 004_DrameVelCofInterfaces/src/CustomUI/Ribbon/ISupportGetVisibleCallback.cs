namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    /// <summary>
    /// Pairs a visible event, whose handlers get the element, with a Fire method that raises it.
    /// </summary>
    public delegate void GetVisibleCallbackEventHandler(ICustomUiElement iControl);

    public interface ISupportGetVisibleCallback
    {
        event GetVisibleCallbackEventHandler GetVisibleCallback;

        void FireGetVisibleCallbackEvent();
    }
}
