/*
 * Names the replacement roles: none, source and target.
 */
namespace BiControls.SystemReplacement.Rules
{
    public enum ReplacementRoles
    {
        None,
        Source,
        Target
    }
}
