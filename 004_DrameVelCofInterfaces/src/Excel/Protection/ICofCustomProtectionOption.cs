/*
 * Describes one selectable protection option: its caption, its id, and whether it is the default.
 */
namespace DrameVel.Cof.Interfaces.Excel.Protection
{
    public interface ICofCustomProtectionOption
    {
        string Caption { get; }

        string Id { get; }

        bool IsDefault { get; }
    }
}
