/*
 * Exposes a BackstageGroupStyle that is read-only, since there is no setter.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportGroupStyleProperty
    {
        BackstageGroupStyle Style { get; }
    }
}
