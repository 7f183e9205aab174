/*
 * Base for help providers whose parameters are fixed at construction: the constructor wraps the
 * product and topic identifiers in a private read-only implementation, so subclasses and callers
 * reach them only through IHelpParams.
 */
namespace DrameVel.Cof.Core.Help
{
    public abstract class HelpParamsProviderBase : IHelpParamsProvider
    {
        public HelpParamsProviderBase(string productId, string topicId)
        {
            HelpParams = new HelpParamsImpl(productId, topicId);
        }

        public IHelpParams HelpParams { get; }

        private class HelpParamsImpl : IHelpParams
        {
            public HelpParamsImpl(string productId, string topicId)
            {
                ProductId = productId;
                TopicId = topicId;
            }

            public string TopicId { get; }

            public string ProductId { get; }
        }
    }
}
