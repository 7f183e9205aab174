using DrameVel.Cof.Interfaces.Ppt;
using Microsoft.Office.Interop.PowerPoint;

namespace DrameVel.Cof.Core.Main.Interfaces
{
    /// <summary>
    /// CofPresentationFactory
    /// </summary>
    public interface ICofPresentationFactory
    {
        /// <summary>
        /// Creates ICofPresentation
        /// </summary>
        /// <param name="iPptPresentation">iPptPresentation</param>
        /// <returns>ICofPresentation</returns>
        ICofPresentation CreateCofPresentation(Presentation iPptPresentation);
    }
}
