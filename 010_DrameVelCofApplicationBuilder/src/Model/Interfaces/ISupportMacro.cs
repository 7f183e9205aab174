/*
 * Marks elements that carry a settable Macro string.
 */
using DrameVel.Cof.ApplicationBuilder.Model.Properties;

namespace DrameVel.Cof.ApplicationBuilder.Model.Interfaces
{
    public interface ISupportMacro
    {
        string Macro { get; set; }
    }
}
