namespace dramevel.ip.bi.@base.service.localization
{
	/// <summary>
	/// A text that is resolved only when it is formatted for a locale; the id names it without
	/// resolving it.
	/// </summary>
	public interface ILocalizableText
	{
		string format(java.util.Locale locale);

		string getId();
	}
}
