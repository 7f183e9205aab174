using System;
using System.Windows;

namespace DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi
{
    /// <summary>
    /// Handler to update the WPF User Controls when the DPI of the user changes their remote desktop screen
    /// </summary>
    internal interface IChildControlDpiHandler : IDisposable
    {
        /// <summary>
        /// Called when a child visual is added to the tree, so that it can be handled for DPI
        /// changes.
        /// </summary>
        void VisualAdded(DependencyObject addedChild);
        void VisualRemoved(DependencyObject visualRemoved);
    }
}
