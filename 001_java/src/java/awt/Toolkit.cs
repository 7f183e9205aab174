namespace java.awt
{
    /// <summary>
    /// Only a protected constructor exists, so instances come only from subclasses.
    /// </summary>
    public abstract class Toolkit : lang.Object
    {
        /**
   * Sole constructor. (For invocation by subclass constructors, typically
   * implicit.)
   */

        protected Toolkit()
        {
        }
    }
}
