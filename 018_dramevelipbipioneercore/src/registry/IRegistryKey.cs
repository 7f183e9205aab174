/*
 * Minimal registry key view that opens a named subkey or reads a named value.
 */
namespace dramevel.ip.bi.pioneer.core.registry
{
	public interface IRegistryKey
	{
		IRegistryKey OpenSubKey(string name);

		object GetValue(string name);
	}
}
