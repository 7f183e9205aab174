/*
 * An IHttp that also builds URL parameters from a string and returns them as a string.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.impl.conn
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Implements(new string[]{"dramevel.ip.bi.bics.http.api.IHttp"})]
	public interface IHttpUrlModifier : dramevel.ip.bi.bics.http.api.IHttp
	{
		string newUrlParameters(string s);
	}

}
