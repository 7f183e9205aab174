using System.Collections;

namespace DrameVel.Cof.Launcher.Officewrap
{
    /// <summary>
    /// The COM add-ins of the office program; enumerating yields <see cref="ICOMAddIn"/> items.
    /// </summary>
    public interface ICOMAddIns : IEnumerable
    {
        /// <summary>
        /// Re-reads the add-ins from the registry.
        /// </summary>
        void Update();
    }
}
