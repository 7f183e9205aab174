namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    /// <summary>
    /// Pairs an image event, whose handlers get the element, with a Fire method that raises it.
    /// </summary>
    public delegate void GetImageCallbackEventHandler(ICustomUiElement iControl);

    public interface ISupportGetImageCallback
    {
        event GetImageCallbackEventHandler GetImageCallback;

        void FireGetImageCallbackEvent();
    }
}
