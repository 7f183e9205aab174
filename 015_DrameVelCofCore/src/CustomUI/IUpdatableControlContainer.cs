using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System.Collections.Generic;

namespace DrameVel.Cof.Core.CustomUI
{
    /// <summary>
    /// Interface for all CustomUI Containers. 
    /// Enables the updating of Controls from interfaces.
    /// </summary>
    public interface IUpdatableControlContainer    {

        /// <summary>
        /// IUpdataableControlContainer has to implement a method in which custom controls can be created and updated 
        /// from Interface-Definitions.
        /// </summary>
        /// <param name="enumerator">enumerator over the custom ui elements</param>
        void UpdateControls(IEnumerator<KeyValuePair<string, ICustomUiElement>> enumerator);

    }
}
