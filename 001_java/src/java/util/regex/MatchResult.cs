/*
 * Offsets and text of a match and its numbered groups.
 */
namespace java.util.regex
{
	public interface MatchResult
	{
		int end();

		int end(int i);

		string group();

		string group(int i);

		int groupCount();

		int start();

		int start(int i);

	}

}
