/*
 * Exposes one GenericHelpParams built from the constructor arguments; every read returns that same
 * instance.
 */
namespace DrameVel.Cof.Core.Help
{
    public class GenericHelpParamsProvider : IHelpParamsProvider
    {
        public IHelpParams HelpParams { get; }

        public GenericHelpParamsProvider(string productId, string topicId)
        {
            HelpParams = new GenericHelpParams(productId, topicId);
        }
    }
}
