/*
 * Pairs a protection helper, fixed at construction, with a settable flag recording whether unlock
 * was called.
 */
using DrameVel.Cof.Interfaces.Excel.Protection;
namespace dramevel.ip.bi.pioneer.excel.utils
{
	public class LockUnlockInfo : ILockUnlockInfo
	{
		public ICofProtectionHelper CofProtectionHelper { get; private set; }
		public bool IsUnlockCalled { get; set; }

		public LockUnlockInfo(ICofProtectionHelper iCofProtectinHelper)
		{
			CofProtectionHelper = iCofProtectinHelper;
		}
	}
}
