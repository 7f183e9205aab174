/*
 * Extends two API interfaces with two settable boolean flags, Visible and Hide.
 */
using DrameVel.Cof.Interfaces.CustomUI;
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon {
    public interface ISupportVisibleProperty : ISupportApiVisibleProperty, ISupportApiProperties {
        bool Visible {
            get;
            set;
        }
        /// <summary>
        /// Declared separately from Visible; this interface sets no rule tying the two together.
        /// </summary>
        bool Hide {
            get;
            set;
        }
    }
}
