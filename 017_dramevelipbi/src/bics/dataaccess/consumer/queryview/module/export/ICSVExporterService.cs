/*
 * Defines a session-bound CSV export service that is also an event source. Its service type ties
 * this interface to a description interface and a description class. Configuration objects come
 * from the two create methods and go to the export call whose parameter type matches, one for a
 * query view and one for a hierarchy, and each export call returns an IExportResult.
 */
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export
{
	
	/// <summary> Service interface for CSV Exporter.</summary>
	public interface ICSVExporterService : IService, ISessionBoundObject, IEventSource
	{
		/// <summary> Service type of CSVExporter.</summary>
		public static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("CSV_EXPORTER", ikvm.runtime.Util.getClassFromTypeHandle(typeof(ICSVExporterService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ICSVExporterServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(CSVExporterServiceDescription).TypeHandle));
		
		/// <summary>
		/// The two event types below are built as children of this one. Static readonly fields
		/// initialise in textual order, so this line must stay above them.
		/// </summary>
		public static readonly EventType CSV_EXPORTER_EVENT = EventType.create("CSV_EXPORTER_EVENT");
		
		public static readonly EventType BEFORE_FILE_CREATION = CSV_EXPORTER_EVENT.createChild("BEFORE_FILE_CREATION");
		
		public static readonly EventType AFTER_FILE_EXPORT = CSV_EXPORTER_EVENT.createChild("AFTER_FILE_EXPORT");
		
		bool supportsExport(IQueryView queryView, ICSVQueryViewExportConfiguration configuration);
		
		/// <summary>
		/// Overload of the check above that adds a strict flag chosen by the caller.
		/// </summary>
		bool supportsExport(IQueryView queryView, ICSVQueryViewExportConfiguration configuration, bool strict);
		
		IExportResult exportQuery(IQueryView queryView, ICSVQueryViewExportConfiguration configuration);
		
		IExportResult exportHierarchy(IHierarchy hierarchy, ICSVHierarchyExportConfiguration configuration);
		
		ICSVQueryViewExportConfiguration createQueryViewExportConfiguration();
		
		ICSVHierarchyExportConfiguration createHierarchyExportConfiguration();
	}
}
