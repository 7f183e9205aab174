namespace dramevel.ip.bi.@base.service.localization
{
	/// <summary>
	/// Hands out the localization for a locale.
	/// </summary>
	public interface ILocalizationServiceFactory : dramevel.ip.bi.@base.service.ICoreService
	{
		ILocalization getLocalization(java.util.Locale locale);
	}
}
