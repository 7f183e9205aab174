/*
 * Identifies the kind of a property, as exposed through IProperty's read-only Type.
 */
namespace DrameVel.Cof.ApplicationBuilder.Model.Enum
{
    public enum PropertyType
    {
        Url,
        PlanningSequence,
        Id,
        Label,
        Macro,
        Size,
        Image,
        ImageData,
        MacroPressedState,
        IsDefinitive,
        HelperText,
        Description,
        ActivationState,
        VisibilityDependencies,
        InsertPosition
    }
}
