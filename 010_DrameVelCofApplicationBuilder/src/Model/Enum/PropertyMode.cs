/*
 * Three modes of property handling: editing, creating and validating.
 */
namespace DrameVel.Cof.ApplicationBuilder.Model.Enum
{
    public enum PropertyMode
    {
        Edition,
        Creation,
        Validation
    }
}
