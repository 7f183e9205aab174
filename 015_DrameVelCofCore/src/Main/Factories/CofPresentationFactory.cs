using System.Diagnostics.CodeAnalysis;

using DrameVel.Cof.Interfaces.Ppt;

using Microsoft.Office.Interop.PowerPoint;
using DrameVel.Cof.Core.Ppt;
using DrameVel.Cof.Core.Main.Interfaces;

namespace DrameVel.Cof.Core.Main.Factories
{
    /// <summary>This class is a factory class to create CofPresentation objects</summary>
    public class CofPresentationFactory : ICofPresentationFactory
    {
        #region --- private or protected fields ---
        IPluginsTaskFactory _pluginsTaskFactory;
        #endregion

        #region --- public methods ---

        /// <summary>
        ///  Initializes a new instance of the <see cref="CofPresentationFactory"/> class.
        /// </summary>
        public CofPresentationFactory(IPluginsTaskFactory iPluginsTaskFactory)
        {
            this._pluginsTaskFactory = iPluginsTaskFactory;
        }

        /// <summary>Creates the cof presentation.</summary>
        /// <param name="iPptPresentation">The parameter is a powerpoint presentation COM object</param>
        /// <returns>Return CofPresentation instance</returns>
        public ICofPresentation CreateCofPresentation(Presentation iPptPresentation)
        {
            // The wrapper is deserialised at once, so callers receive a presentation with its
            // stored state loaded.
            CofPresentation cofPresentation = new CofPresentation(iPptPresentation, this._pluginsTaskFactory);
            cofPresentation.Deserialize();
            return cofPresentation;
        }
        #endregion
    }
}
