/*
 * Adds VisibleByApi on top of the inherited ApiEnabled flag.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportApiVisibleProperty : ISupportApiProperties
    {
        bool VisibleByApi { get; set; }
    }
}
