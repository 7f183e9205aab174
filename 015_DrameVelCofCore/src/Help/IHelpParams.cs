namespace DrameVel.Cof.Core.Help
{
    /// <summary>
    /// Interface must be used with IHelpParamsProvider
    /// It provides help parameter.
    /// </summary>
    public interface IHelpParams {

        /// <summary>
        /// Gets the TopicId.
        /// </summary>
        string TopicId { get; }

        /// <summary>
        /// Gets the ProductId.
        /// </summary>
        string ProductId { get; }

    }
}
