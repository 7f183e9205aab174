/*
 * Base of each custom UI element: id, owner, parent link and disposal.
 */
using System;

namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ICustomUiElement : IDisposable
    {
        ICustomUiElement GetParent();

        string Id { get; }
        string Owner { get; }
    }
}
