/*
 * Extends the shared application contract for PowerPoint. It adds the host application, the active
 * presentation wrapper, and a read-only map from each raw presentation to its wrapper.
 */
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.Ppt;
using Powerpoint = Microsoft.Office.Interop.PowerPoint;


namespace DrameVel.Cof.Interfaces.Ppt
{
    public interface ICofPptApplication : ICofApplication
    {
        Powerpoint.Application PptApplication { get; }

        IReadOnlyDictionary<Powerpoint.Presentation, ICofPresentation> PresentationDictionary { get; }

        ICofPresentation ActivePresentation { get; }

        /// <summary>
        /// Looks up the wrapper for a raw presentation object.
        /// </summary>
        ICofPresentation GetCofPresentation(Microsoft.Office.Interop.PowerPoint.Presentation iPresentation);
    }
}
