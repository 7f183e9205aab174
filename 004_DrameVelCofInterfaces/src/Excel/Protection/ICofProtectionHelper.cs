/*
 * Locks or unlocks protection, either in its own scope or for a given worksheet, and can swap in a
 * new protection configuration.
 */
using DrameVel.Cof.Interfaces.Excel.Protection;
using DrameVel.Cof.Interfaces.Excel;
namespace DrameVel.Cof.Interfaces.Excel.Protection
{
    public interface ICofProtectionHelper
    {
        void Unlock();

        void Unlock(ICofWorksheet sheet);

        void Lock();

        void Lock(ICofWorksheet sheet);

        void SetNewConfiguration(ICofProtectionConfiguration newConfig);
    }
}
