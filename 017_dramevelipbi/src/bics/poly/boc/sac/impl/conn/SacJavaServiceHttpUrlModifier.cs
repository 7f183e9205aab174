/*
 * HTTP URL modifier that hands the wrapped IHttp to its abstract base. It supplies a fixed
 * internal models API path as the URL prefix and no extra URL parameters.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.http.api;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.conn
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.boc.sac.impl.conn.IHttpUrlModifier"
	})]
	public class SacJavaServiceHttpUrlModifier : AbstractSacHttpUrlModifier, IHttpUrlModifier, IHttp
	{
		private const string JAVA_API_ROOT = "/api/v1/internal/models";

		[LineNumberTable(new byte[]
		{
			159,
			152,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SacJavaServiceHttpUrlModifier(IHttp http) : base(http)
		{
		}

		internal override string getUrlPrefix()
		{
			return "/api/v1/internal/models";
		}

		// Ignores the prefix and always returns an empty string.
		public virtual string newUrlParameters(string prefix)
		{
			return "";
		}
	}
}
