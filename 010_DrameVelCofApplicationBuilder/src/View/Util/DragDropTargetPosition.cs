/*
 * Where a dropped item lands relative to its target: nowhere, before it, after it, or as its
 * child.
 */
using System.Windows;
using System.Windows.Controls;
using DrameVel.Cof.ApplicationBuilder.ViewModel;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;

namespace DrameVel.Cof.ApplicationBuilder.View.Util
{
    enum DragDropTargetPosition { None, Before, After, Child };
}
