using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.Plugin
{
    /// <summary>
    /// Context-menu states that a plugin exposes and matches against required ids.
    /// </summary>
    public interface IPluginActivationState
    {
        List<ICofActivationState> ContextMenuStates { get; }

        /// <summary>
        /// Returns if they are able to match the passed list of required state ids.
        /// </summary>
        /// <param name="requiredActivationStates"></param>
        /// <returns></returns>
        bool MatchesRequiredStates(List<string> requiredActivationStates);
    }
}
