/*
 * Immutable pair of product and help topic identifiers, set once in the constructor and stored
 * unchecked.
 */
namespace DrameVel.Cof.Core.Help
{
    public class GenericHelpParams : IHelpParams
    {
        public string TopicId { get; }
        public string ProductId { get; }

        public GenericHelpParams(string productId, string topicId)
        {
            ProductId = productId;
            TopicId = topicId;
        }
    }
}
