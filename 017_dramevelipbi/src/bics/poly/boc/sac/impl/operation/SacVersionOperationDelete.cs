/*
 * Deletes a SAC version over HTTP. The base operation carries the model and version and performs
 * the request in fetch, using the DELETE method and the SAC_VERSION_DELETE purpose supplied here;
 * execute turns the outcome into a result.
 */
using System;
using System.ComponentModel;
using java.lang;
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.poly.boc.sac.api;
using dramevel.ip.bi.bics.poly.boc.sac.impl.conn;
namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation
{
	public class SacVersionOperationDelete : AbstractSacVersionOperation
	{
		private const string PURPOSE = "SAC_VERSION_DELETE";

		public SacVersionOperationDelete(IHttpUrlModifier http, string model, string version) : base(http, model, version)
		{
		}

		public override IVersionOperationResult execute()
		{
			try
			{
				this.fetch();
				// A result with true is returned only when fetch completes without throwing.
				return new VersionOperationResult(null, true, null);
			}
			catch (System.Exception ex)
			{
				// Errors that map to java.lang.Exception become a result with false; any other
				// error is rethrown unchanged.
				if (Throwable.__map(ex, typeof(java.lang.Exception), true) == null)
				{
					throw;
				}
				return new VersionOperationResult(null, false, null);
			}
		}

		protected internal override HttpMethod getMethod()
		{
			return HttpMethod.DELETE;
		}

		protected internal override string getPurpose()
		{
			return SacVersionOperationDelete.PURPOSE;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override object __nd6a42f9bd5d97a2945157804()
		{
			return this.execute();
		}
	}
}
