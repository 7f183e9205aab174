using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.ApplicationBuilder.Utilities
{
    /// <summary>
    /// Provides logging categories for the application builder module.
    /// </summary>
    internal class ApplicationBuilderLogCategory
    {
        /// <summary>
        /// Both categories are created lazily on first access, so LoggingGlobals.Factory must be
        /// ready before either property is read.
        /// </summary>
        private static ILogCategory _default;
        private static ILogCategory _dragDrop;

        /// <summary>
        /// gets the default logging category
        /// </summary>
        public static ILogCategory Default
        {
            get
            {
                if (_default == null)
                {
                    // Category names form a dotted hierarchy; DragDrop below uses
                    // "ApplicationBuilder." as its parent prefix.
                    _default = LoggingGlobals.Factory.GetCategory("ApplicationBuilder");
                }

                return _default;
            }
        }
        /// <summary>
        /// gets the drag'n'drop logging category
        /// </summary>
        public static ILogCategory DragDrop
        {
            get
            {
                if (_dragDrop == null)
                {
                    _dragDrop = LoggingGlobals.Factory.GetCategory("ApplicationBuilder.DragDrop");
                }

                return _dragDrop;
            }
        }

    }
}
