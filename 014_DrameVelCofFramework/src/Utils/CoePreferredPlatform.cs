/*
 * Platform choices; None is zero and therefore the default value.
 */
namespace DrameVel.Cof.Framework.Utils
{
	public enum CoePreferredPlatform
	{
		None = 0,
		BIP = 1,
		BW = 2,
		BIPLegacy = 3,
		Photon = 4
	}
}
