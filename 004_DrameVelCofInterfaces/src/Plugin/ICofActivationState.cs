/*
 * Describes an activation state by caption and id, plus a string array of incompatible states.
 */
using System;
using DrameVel.Cof.Interfaces.Plugin;

namespace DrameVel.Cof.Interfaces.Plugin
{
    public interface ICofActivationState
    {
        String Caption { get; }
        String Id { get; }
        String[] IncompatibleStates { get; }
    }
}
