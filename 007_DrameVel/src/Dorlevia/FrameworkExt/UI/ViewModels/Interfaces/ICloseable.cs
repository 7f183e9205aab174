/*
 * Declares a single RequestClose event that carries plain EventArgs.
 */
using System;

namespace DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces
{
    public interface ICloseable
    {
        event EventHandler<EventArgs> RequestClose;
    }
}
