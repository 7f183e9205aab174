namespace java.awt
{
    /// <summary>
    /// Adds nothing to Component; Panel and Window both derive from it.
    /// </summary>
    public class Container : Component
    {
        /**
     * Initialize a new Container with no children.
     */

        public Container()
        {
        }
    }
}
