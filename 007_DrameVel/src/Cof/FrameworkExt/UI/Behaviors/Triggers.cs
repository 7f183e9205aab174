/*
 * A non-generic list of interactivity triggers with a public parameterless constructor, which XAML
 * can create and fill directly.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interactivity;
using TriggerBase = System.Windows.Interactivity.TriggerBase;

namespace DrameVel.Cof.FrameworkExt.UI.Behaviors
{
    public class Triggers : List<TriggerBase>
    {
        public Triggers()
        {
        }
    }
}
