/*
 * Side panel element that acts as an activation-state container. Neither member is ever assigned,
 * so they stay null and false.
 */
using System.Collections.Generic;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.Interfaces.Plugin;

namespace DrameVel.Cof.ApplicationBuilder.Model
{
  public class SidePanel : CofElementBase, ICofActivationStateContainer
  {
    public IReadOnlyCollection<ICofActivationState> CofActivationStates { get; }

    public bool HasActivationStates { get; }

    public SidePanel()
    {
    }
  }
}
