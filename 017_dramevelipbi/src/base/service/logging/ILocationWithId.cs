using dramevel.ip.bi.@base.service.localization;

namespace dramevel.ip.bi.@base.service.logging
{
	/// <summary>
	/// A location that returns the id of each message it writes.
	/// </summary>
	public interface ILocationWithId : ILocation
	{
		string logWithId(Severity severity, ICategory category, ILocalizableText text);
	}
}
