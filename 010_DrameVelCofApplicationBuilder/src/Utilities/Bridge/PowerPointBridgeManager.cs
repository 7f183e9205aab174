/*
 * PowerPoint bridge manager whose calls do nothing, so BridgeIsRegistered keeps its default of
 * false.
 */
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.ApplicationBuilder.Utilities.Bridge
{
    internal class PowerPointBridgeManager : BridgeManagerImpl
    {
        public override void RegisterBridge(ICofDocument cofDocument)
        {
        }

        public override void UnregisterBridge()
        {
        }
    }
}
