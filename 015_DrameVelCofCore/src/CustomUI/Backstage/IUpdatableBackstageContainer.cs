using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using System.Collections.Generic;

namespace DrameVel.Cof.Core.CustomUI.Backstage
{
    /// <summary>
    /// Interface for backstage object. 
    /// </summary>
    public interface IUpdatableBackstageContainer    {
        /// <summary>
        /// this method need to be implemented and called.
        /// </summary>
        /// <param name="backstageControls">the list of backstagecontrols to create</param>
        void UpdateControls(List<IBackstageControl> backstageControls);

    }
}
