/*
 * Marks elements that carry a settable macro string for the pressed state.
 */
namespace DrameVel.Cof.ApplicationBuilder.Model.Interfaces
{
    public interface ISupportMacroPressedState
    {
        string MacroPressedState { get; set; }
    }
}
