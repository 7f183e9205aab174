namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    /// <summary>
    /// Pairs a pressed event, whose handlers get the element, with a Fire method that raises it.
    /// </summary>
    public delegate void GetPressedCallbackEventHandler(ICustomUiElement iControl);

    public interface ISupportGetPressedCallback
    {
        event GetPressedCallbackEventHandler GetPressedCallback;

        void FireGetPressedCallbackEvent();
    }
}
