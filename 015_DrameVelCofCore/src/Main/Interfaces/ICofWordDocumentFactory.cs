using DrameVel.Cof.Interfaces.Word;
using Microsoft.Office.Interop.Word;

namespace DrameVel.Cof.Core.Main.Interfaces
{
    /// <summary>
    /// CofWordDocumentFactory
    /// </summary>
    public interface ICofWordDocumentFactory   {

        /// <summary>
        /// Creates ICofWordDocument
        /// </summary>
        /// <param name="iDocument">iDocument</param>
        /// <returns>ICofWordDocument</returns>
        ICofWordDocument CreateCofWordDocument(Document iDocument);
    }
}
