/*
 * A nullable flag, so an unset value stays distinct from false.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportInvalidateContentOnDropProperty
    {
        bool? InvalidateContentOnDrop { get; set; }
    }
}
