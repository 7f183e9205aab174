namespace DrameVel.Cof.Interfaces.Office
{
    /// <summary>
    /// Common base for workbooks and presentations; Document holds the interop object as an object.
    /// </summary>
    public interface ICofDocument
    {
        object Document { get; }

        bool AutomaticRefreshAfterOpening { get; set; }

        /// <summary>
        /// The source id tells the refresh which caller triggered it.
        /// </summary>
        void RefreshAll(bool iWithPrompt, string iSourceId);

        /// <summary>
        /// Override if you want to determine if this document has content (e.g. a configuration, or not.
        /// </summary>
        /// <returns></returns>
        bool HasContent();
    }
}
