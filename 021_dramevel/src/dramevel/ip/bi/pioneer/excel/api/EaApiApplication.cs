using dramevel.ip.bi.pioneer.core.api;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.excel.api
{
	/// <summary>
	///     This class is a part of the Api '2.0' for OLAP services for Excel
	/// </summary>
	public class EaApiApplication : CrApiApplication
	{
		/// <summary>
		/// Makes the application hand out Excel-specific documents, which in turn create
		/// EaApiDataSource instances.
		/// </summary>
		protected override CrApiDocument CreateDocument(CrModelApplication iApplication)
		{
			return new EaApiDocument(iApplication);
		}
	}
}
