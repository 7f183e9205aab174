namespace dramevel.ip.bi.pioneer.conversion_utils
{
	/// <summary>
	/// Summary description for BExApplication.
	/// </summary>
	public class BExApplicationProperties
	{
	public enum BExStyleUpdateMode
	{
		/// <summary>
		/// Style update choices; Always, Add and Never keep the default values 0, 1 and 2.
		/// </summary>
		Always,
		Add,
		Never
	}

	}
}
