/*
 * Common base for selector entries, giving a name, a caption and the owning characteristic.
 */
namespace dramevel.ip.bi.pioneer.core.selector
{
	public interface ICrSelectorMemberBase
	{
		string Name { get; }

		string Caption { get; }

		ICrSelectorCharacteristic Characteristic { get; }
	}
}
