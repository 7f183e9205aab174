/*
 * Contract for ribbon elements exposing a readable and writable text title.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon {
    public interface ISupportTitleProperty {
        string Title {
            get;
            set;
        }
    }
}
