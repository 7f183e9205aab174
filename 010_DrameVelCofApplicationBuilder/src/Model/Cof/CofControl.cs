/*
 * A Control subclass with no members; the attribute silences the analyzer's empty-class rule.
 */
using System.Diagnostics.CodeAnalysis;

namespace DrameVel.Cof.ApplicationBuilder.Model.Cof
{
    [SuppressMessage("Major Code Smell", "S2094:Classes should not be empty", Justification = "CofControl derived from Control")]
    public class CofControl : Control
    {
    }
}
