namespace DrameVel.Cof.Interfaces.Messaging
{
    // In this version, it is only necessary (or useful) to expose these methods publicly. The public
    // methods list "top level memebers" for each context.
    public interface IMessageContext
    {
        string Text { get; set; }

        /// <summary>
        /// Contexts form a tree; GetLevel gives the depth below the top-level contexts.
        /// </summary>
        IMessageContext Parent { get; }

        int GetLevel();
    }
}
