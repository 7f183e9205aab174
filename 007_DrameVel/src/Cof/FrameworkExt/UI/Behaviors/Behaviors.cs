using System.Collections.Generic;

using System.Windows.Interactivity;

namespace DrameVel.Cof.FrameworkExt.UI.Behaviors
{
    /// <summary>
    /// This class contains a collection of behaviors, this class is use in the style to be able to set behaviors to a component
    /// </summary>
    public class Behaviors : List<Behavior>
    {
    }
}
