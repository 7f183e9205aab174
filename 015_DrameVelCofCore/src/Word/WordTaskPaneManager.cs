using DrameVel.Cof.Core.Office;

namespace DrameVel.Cof.Core.Word
{
    /// <summary>
    /// Adds nothing to the Office task pane manager; exists as the Word-specific type.
    /// </summary>
    public class WordTaskPaneManager : OfficeTaskPaneManager
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WordTaskPaneManager"/> class.
        /// </summary>
        public WordTaskPaneManager()
        {
        }
    }
}
