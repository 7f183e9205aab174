using DrameVel.Cof.Core.Ppt;

namespace DrameVel.Cof.Core.Serializing
{
    /// <summary>
    /// Persistence that reads and writes the custom XML of one presentation
    /// </summary>
    public interface IPresentationPersistence
    {
        /// <summary>
        /// The presentation whose custom XML parts are read and written
        /// </summary>
        CofPresentation Presentation { get; set; }
    }
}
