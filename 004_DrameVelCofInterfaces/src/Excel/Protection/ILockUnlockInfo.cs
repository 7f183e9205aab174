/*
 * Pairs a protection helper with a settable flag recording whether Unlock was called.
 */
namespace DrameVel.Cof.Interfaces.Excel.Protection
{
    public interface ILockUnlockInfo
    {

        bool IsUnlockCalled { get; set; }

        ICofProtectionHelper CofProtectionHelper { get; }
    }
}
