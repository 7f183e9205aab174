/*
 * A service that opens a session from a string and an IHttp object and returns an ISacSession; it
 * extends IPolyService.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.api
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Implements(new string[]{"dramevel.ip.bi.bics.poly.api.service.IPolyService"})]
	public interface ISacConnectionFactory : dramevel.ip.bi.bics.poly.api.service.IPolyService
	{
		dramevel.ip.bi.bics.poly.boc.sac.api.ISacSession newSacServiceSession(string s, dramevel.ip.bi.bics.http.api.IHttp ih);
	}

}
