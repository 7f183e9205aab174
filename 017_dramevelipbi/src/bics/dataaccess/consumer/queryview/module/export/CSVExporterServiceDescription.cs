/*
 * A service description for the CSV exporter service. It only hands the exporter's SERVICE_TYPE
 * constant to BaseServiceDescription, which holds it along with whatever else identifies the
 * service.
 */
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export
{
	[Signature("Lcom/sap/ip/bi/base/application/service/base/BaseServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/export/ICSVExporterService;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/export/ICSVExporterServiceDescription;")]
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVExporterServiceDescription" })]
	public class CSVExporterServiceDescription : BaseServiceDescription, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVExporterServiceDescription, IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// The same constant goes to the base every time, so all instances describe one service
		// type and carry no further state.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 159, 107 })]
		public CSVExporterServiceDescription()
			: base(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVExporterService.SERVICE_TYPE)
		{
		}
	}
}
