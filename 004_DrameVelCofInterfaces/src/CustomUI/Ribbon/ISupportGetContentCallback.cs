namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    /// <summary>
    /// Pairs a content event, whose handlers get the element, with a Fire method that raises it.
    /// </summary>
    public delegate void GetContentCallbackEventHandler(ICustomUiElement iControl);

    public interface ISupportGetContentCallback
    {
        event GetContentCallbackEventHandler GetContentCallback;

        void FireGetContentCallbackEvent();
    }
}
