/*
 * Concrete Control that adds no behaviour beyond a parameterless constructor.
 */
using DrameVel.Cof.ApplicationBuilder.Model.Enum;

namespace DrameVel.Cof.ApplicationBuilder.Model.Cof
{
    public class CofMenu : Control
    {
        public CofMenu()
        {
        }
    }
}
