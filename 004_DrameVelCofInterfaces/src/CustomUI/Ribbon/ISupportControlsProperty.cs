/*
 * Exposes a container's children as a read-only dictionary keyed by string.
 */
using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportControlsProperty
    {
        IReadOnlyDictionary<string, ICustomUiElement> Controls { get; }
    }
}
