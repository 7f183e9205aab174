namespace dramevel.ip.bi.analysis.api.main
{
    /// <summary>
    /// A script's handler for application events, registered through IApplication.AddHandler.
    /// </summary>
    public interface IApplicationEventHandler
    {
    }
}
