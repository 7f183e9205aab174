using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.models.workspaces;

namespace dramevel.ip.bi.pioneer.core.models.items
{
    /// <summary>
    /// Model item that can be released, with a stable description and restart preparation.
    /// </summary>
    public interface ICrModelItem
        : ICrModel, ICoModel, Interfaces.IReleasable
    {
        /// <summary>
        /// The model item description or "" is model item was not initialized yet.
        /// Implementers should override the virtual property Description too.
        /// This description may be partially referenced in to automation scripts and thus has to be stable over different PE/BIPC versions.
        /// To be able to stabilize the english descriptions over time CrModelItems provide description constants which not translated with
        /// the current locale, but can be stabilized. 
        /// </summary>
        new CoPropertyString Description
        { get; }

        /// <summary>
        /// Seems to be intended for initialy showing data provider/queries.
        /// Only read access is asked for.
        /// </summary>
        bool IsDisplayed
        {
            // Callers only read this flag.
            get;
            set;
        }

        /// <summary>
        /// Signals item that user created properties are restored to it's model.
        /// </summary>
        void ProcessFirstRefresh();

        /// <summary>
        /// Prepare this item for a restart of the application.
        /// Remove everything that slows down the disposal of this model item.
        /// </summary>
        void PrepareForRestart();
    }
}
