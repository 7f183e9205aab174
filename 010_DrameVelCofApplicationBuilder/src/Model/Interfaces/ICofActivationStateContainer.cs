/*
 * Exposes an element's activation states as a read-only collection, with a flag that tells whether
 * it has any.
 */
using System.Collections.Generic;

namespace DrameVel.Cof.ApplicationBuilder.Model.Interfaces
{
    internal interface ICofActivationStateContainer
    {
        IReadOnlyCollection<DrameVel.Cof.Interfaces.Plugin.ICofActivationState> CofActivationStates { get; }

        bool HasActivationStates { get; }
    }
}
