namespace dramevel.ip.bi.analysis.api.main
{
    /// <summary>
    /// A script's handler, registered through IApplication.AddHandler, that is called before the
    /// first prompts of a document's data sources are shown.
    /// </summary>
    public interface IBeforeFirstPromptsDisplayEventHandler : IApplicationEventHandler
    {
        /// <summary>
        /// Called with the data sources' names; setting <paramref name="forcePrompts"/> decides
        /// whether the prompts are shown.
        /// </summary>
        void BeforeFirstPromptsDisplay(string[] dataSourceNames, ref bool forcePrompts);
    }
}
