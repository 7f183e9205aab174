/*
 * Stores application state as a single string and reads it back.
 */
namespace dramevel.ip.bi.pioneer.core.serializing
{
	public interface ICrApplicationPersistenceStorage
	{
		void Write(string data);

		string Read();
	}
}
