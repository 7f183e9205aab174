/*
 * Declares one settable boolean flag, VisibilityDependsOnEnablement, for ribbon elements.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon {
    public interface ISupportVisibilityDependencies {
        bool VisibilityDependsOnEnablement {
            get;
            set;
        }
    }
}
