using System.Diagnostics.CodeAnalysis;

using DrameVel.Cof.Interfaces.Word;

using Microsoft.Office.Interop.Word;
using DrameVel.Cof.Core.Word;
using DrameVel.Cof.Core.Main.Interfaces;

namespace DrameVel.Cof.Core.Main.Factories
{
    /// <summary>This class is a factory class to create CofWordDocument objects</summary>
    public class CofWordDocumentFactory : ICofWordDocumentFactory
    {
        #region --- private or protected fields ---
        IPluginsTaskFactory _pluginsTaskFactory;
        #endregion

        #region --- public methods ---

        /// <summary>
        ///  Initializes a new instance of the <see cref="CofWordDocumentFactory"/> class.
        /// </summary>
        public CofWordDocumentFactory(IPluginsTaskFactory iPluginsTaskFactory)
        {
            this._pluginsTaskFactory = iPluginsTaskFactory;
        }

        /// <summary>Creates the cof word document.</summary>
        /// <param name="iDocument">The parameter is a word document COM object</param>
        /// <returns>Return CofWordDocument instance</returns>
        public ICofWordDocument CreateCofWordDocument(Document iDocument)
        {
            // Unlike the presentation factory, no deserialisation happens here.
            return new CofWordDocument(iDocument, this._pluginsTaskFactory);
        }
        #endregion
    }
}
