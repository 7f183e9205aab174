/*
 * Adds a settable InsertPosition to a control.
 */
namespace DrameVel.Cof.Interfaces.CustomUI.Ribbon
{
    public interface ISupportInsertPositionProperty
    {
        InsertPosition InsertPosition { get; set; }
    }
}
