namespace dramevel.ip.bi.pioneer.core.utils
{
	/// <summary>
	/// Sheet protection the application applies.
	/// </summary>
	public enum ProtectionMode
	{
		// No sheet protection at all by the app
		NoProtection,
		// Only sheets where the application is not the owner are protected
		// (pre-existing user sheets)
		OnlyNotOwnedSheetsProtected,
		// Only pre-existing user sheets and owned sheets are protected
		OwnedSheetsProtected
	}
}
