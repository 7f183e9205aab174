using Microsoft.Office.Interop.PowerPoint;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.Interfaces.Ppt
{
    /// <summary>
    /// PowerPoint counterpart of ICofWorkbook.
    /// </summary>
    public interface ICofPresentation : ICofDocument
    {
        // Returns presentation object of the current cof presentation 
        Presentation Presentation { get; }

        // Serializes CofPresentation  object and writes base64 data to 
        // dramevel.synapsis.workbook.configuration custom property.
        void SerializeCofPresentationAndWriteItToPresentation();
    }
}
