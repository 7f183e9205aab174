using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.objectservices.search;
using dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes;
using dramevel.ip.bi.bics.objectservices.generic;


using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using java;
namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes
{
    /// <summary>
    /// Represents top level search node of a OS hierarchy.
    /// </summary>
    public class BWOsProviderSearch : BWOsProviderTopLevel, IOsProviderSearch
    {
        /// <summary>
        /// Instantiate. Should not be created directly but via factory.
        /// </summary>
        /// <param name="application">  The current application </param>
        /// <param name="rfcProxy">  The RFC proxy </param>
        public BWOsProviderSearch(IApplicationBase application, IRfcProxy rfcProxy)
            : base(application, rfcProxy)
        {
        }

        /// <summary>
        /// Identifies this node as the search top level rather than a regular hierarchy root.
        /// </summary>
        public override OsNodeType getType()
        {
            return OsNodeTypeTopLevel.SYS_SEARCH_TOPLEVEL;
        }

        public override OsMasterView getMasterView()
        {
            return OsMasterView.SEARCH;
        }

        /// <summary>
        /// Always throws, so callers recording history must not pass the search node.
        /// </summary>
        public override void addToHistory()
        {
            // there cannot be more than two levels in master view, history is only for 'full' start screen
            throw new java.lang.IllegalAccessError();
        }

        /// <summary>
        /// The search node has no root node to fetch by an initial call, so false is returned.
        /// </summary>
        protected internal override bool hasRootNodeWithInitialCall()
        {
            return false;
        }
    }

}
