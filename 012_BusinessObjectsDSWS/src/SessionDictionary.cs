/*
 * Two public static keys, each a fixed GUID string, named for locale settings.
 */
namespace BusinessObjects.DSWS
{
	public class SessionDictionary
	{
        public static string KeyUseLocale = "E6E78FCD-5F08-49a5-ABBF-A8AF53B148D2";
        public static string KeyLocale = "0462C074-BAB0-45a1-B568-141101522B1D";
	}
}
