using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.CustomUI.Backstage
{
    /// <summary>
    /// Backstage container
    /// </summary>
    public interface IBackstageContainer
    {
        /// <summary>
        /// Gets the controls.
        /// </summary>
        /// <returns></returns>
        IReadOnlyDictionary<string, IBackstageControl> Controls { get; }

        /// <summary>
        /// Gives the same controls as Controls, but as a list with no lookup by identifier.
        /// </summary>
        List<IBackstageControl> GetControls();
    }
}
