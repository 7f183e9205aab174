namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    /// <summary>
    /// Pairs a label event, whose handlers get the element, with a Fire method that raises it.
    /// </summary>
    public delegate void GetLabelCallbackEventHandler(ICustomUiElement iControl);

    public interface ISupportGetLabelCallback
    {
        event GetLabelCallbackEventHandler GetLabelCallback;

        void FireGetLabelCallbackEvent();
    }
}
