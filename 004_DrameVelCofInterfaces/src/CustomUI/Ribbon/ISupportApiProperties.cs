/*
 * Adds a single ApiEnabled flag that many control interfaces share.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportApiProperties
    {
        bool ApiEnabled { get; set; }
    }
}
