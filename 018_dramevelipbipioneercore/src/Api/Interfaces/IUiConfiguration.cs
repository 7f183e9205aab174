namespace dramevel.ip.bi.analysis.api.ui
{
    /// <summary>
    /// The API's view of a part of the user interface (ribbon, context menu or task pane): ids
    /// hidden with Hide or Reset are taken over by Apply.
    /// </summary>
    public interface IUiConfiguration
    {
        void Hide(string id);

        void Reset();

        void Apply();
    }
}
