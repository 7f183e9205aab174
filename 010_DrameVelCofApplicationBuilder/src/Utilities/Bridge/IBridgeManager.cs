/*
 * Registers a bridge for a document, unregisters it without any argument, and reports whether a
 * bridge is registered.
 */
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.ApplicationBuilder.Utilities.Bridge
{
    internal interface IBridgeManager
    {
        void RegisterBridge(ICofDocument cofDocument);
        void UnregisterBridge();
        bool BridgeIsRegistered { get; }
    }
}
