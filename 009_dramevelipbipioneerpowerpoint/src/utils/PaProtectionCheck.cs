using System.Windows.Forms;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.powerpoint.main;

namespace dramevel.ip.bi.pioneer.powerpoint.utils
{
    /// <summary>
    /// specialization for powerpoint - sets the powerpoint specific instance as a static instance
    /// </summary>
    public class PaProtectionCheck : ProtectionCheck
    {
        /// <summary>
        /// the private contructor, sets the local instance
        /// </summary>
        private PaProtectionCheck()
        {
        }

        /// <summary>
        /// the initialization method, sets the static instance
        /// </summary>
        public static void Initialize()
        {
            // The instance is registered through the base class, so callers reach it only through
            // ProtectionCheck after Initialize has run; the private constructor blocks any other
            // way of creating it.
            ProtectionCheck.SetInstance(new PaProtectionCheck());
        }

        /// <summary>
        /// gets the current protection mode
        /// </summary>
        /// <returns></returns>
        public override ProtectionMode GetCurrentProtectionMode()
        {
            // This add-in does not depend on a protection mode, and every action is allowed.
            return ProtectionMode.NoProtection;
        }

        /// <summary>
        /// checks if the action is allowed
        /// </summary>
        /// <returns></returns>
        public override bool IsActionAllowed()
        {
            return true;
        }
    }
}
