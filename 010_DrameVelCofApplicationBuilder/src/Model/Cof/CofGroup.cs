/*
 * Concrete Group that adds no behaviour beyond a parameterless constructor.
 */
namespace DrameVel.Cof.ApplicationBuilder.Model.Cof
{
    public class CofGroup : Group
    {
        public CofGroup()
        {
        }
    }
}
