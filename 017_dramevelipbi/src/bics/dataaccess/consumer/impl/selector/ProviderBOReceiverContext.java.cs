
/*
 * Adapts a consumer-side business object receiver context to the provider-side receiver context
 * interface by holding the wrapped context and forwarding every getter to it unchanged. Provider
 * code therefore sees the same selection, names, namespaces, CCTS names and navigation alias.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    internal sealed class ProviderBOReceiverContext : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderBOReceiverContext
    {
        /// <summary>
        /// Set once in the constructor and dereferenced by each getter, so a null argument only
        /// surfaces as a NullReferenceException when a getter is first called.
        /// </summary>
        private readonly dramevel.ip.bi.bics.dataaccess.consumer.selector.IBOReceiverContext context;

        internal ProviderBOReceiverContext(dramevel.ip.bi.bics.dataaccess.consumer.selector.IBOReceiverContext context)
            :
            base()
        {
            this.context = context;
        }

        public java.util.List getSelection()
        {
            return context.getSelection();
        }

        public string getName()
        {
            return context.getName();
        }

        public string getNamespace()
        {
            return context.getNamespace();
        }

        public string getNodeName()
        {
            return context.getNodeName();
        }

        public string getNodeNamespace()
        {
            return context.getNodeNamespace();
        }

        public string getCCTSName()
        {
            return context.getCCTSName();
        }

        public string getCCTSNamespace()
        {
            return context.getCCTSNamespace();
        }

        public string getObjectBasedNavigationSystemAlias()
        {
            return context.getObjectBasedNavigationSystemAlias();
        }
    }
}
