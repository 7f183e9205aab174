using dramevel.ip.bi.@base.service.localization;

namespace dramevel.ip.bi.@base.service.logging
{
	/// <summary>
	/// A category that returns the id of each message it writes.
	/// </summary>
	public interface ICategoryWithLogId : ICategory
	{
		string logWithId(Severity severity, ILocation location, ILocalizableText text);
	}
}
