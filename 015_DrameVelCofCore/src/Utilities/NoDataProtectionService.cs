/*
 * Implements IDataProtectionService as a pass-through: Protect and Unprotect each return the same
 * array they receive, unchanged.
 */
using DrameVel.Cof.Core.Interfaces;

namespace DrameVel.Cof.Core.Utilities
{
    public class NoDataProtectionService : IDataProtectionService
    {
        public byte[] Protect(byte[] unprotectedData)
        {
            return unprotectedData;
        }

        public byte[] Unprotect(byte[] protectedData)
        {
            return protectedData;
        }
    }
}
