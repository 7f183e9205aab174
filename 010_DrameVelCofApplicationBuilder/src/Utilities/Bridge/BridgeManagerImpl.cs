/*
 * Shared base for the per-host bridge managers: it keeps the registration flag and the bridge
 * name, and leaves registering and unregistering to each subclass.
 */
using DrameVel.Cof.ApplicationBuilder.COM;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using AlviRia;
namespace DrameVel.Cof.ApplicationBuilder.Utilities.Bridge
{
    internal abstract class BridgeManagerImpl : IBridgeManager
    {
        protected string BridgeName
        {
            // The full type name of EmbeddedProfileCallbacks, so moving or renaming that type
            // changes this name.
            get { return typeof(EmbeddedProfileCallbacks).FullName; }
        }

        public bool BridgeIsRegistered { get; set; }

        public abstract void RegisterBridge(ICofDocument cofDocument);
        public abstract void UnregisterBridge();
    }
}
