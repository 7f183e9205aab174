using System.Security;
using System.Security.Cryptography;
using dramevel.bi.et.analyzer.addin;

namespace dramevel.ip.bi.pioneer.conversion_utils
{
	/// <summary>
	/// Summary description for BExUtil.
	/// </summary>
	public class BExUtil
	{
		public BExUtil()
		{
		}

		/// <summary>
		///   Activate The New Variable Messagegbox Management Or Not
		/// </summary>
		public static bool isActive700_ANA_01_VAR_MESS()
		{
			// Always true, so the new variable message handling is always active.
			return true; 
		}
	}
}
