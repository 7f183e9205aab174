using dramevel.ip.bi.@base.service.localization;

namespace dramevel.ip.bi.@base.service.logging
{
	/// <summary>
	/// A logging category: decides whether a severity is logged and writes through a location.
	/// </summary>
	public interface ICategory
	{
		bool isActivated(Severity severity, ILocation location);

		void log(Severity severity, ILocation location, ILocalizableText text);
	}
}
