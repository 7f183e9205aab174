namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    /// <summary>
    /// Pairs a screen tip event, whose handlers get the element, with a Fire method that raises it.
    /// </summary>
    public delegate void GetScreenTipCallbackEventHandler(ICustomUiElement iControl);

    public interface ISupportGetScreenTipCallback
    {
        event GetScreenTipCallbackEventHandler GetScreenTipCallback;

        void FireGetScreenTipCallbackEvent();
    }
}
