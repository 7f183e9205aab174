namespace java.awt
{
    /// <summary>
    /// Adds nothing to Container; Frame derives from it.
    /// </summary>
    public class Window : Container
    {
        /**
   * Constructs a new Window that is initially invisible.
   */

        public Window()
        {
        }
    }
}
