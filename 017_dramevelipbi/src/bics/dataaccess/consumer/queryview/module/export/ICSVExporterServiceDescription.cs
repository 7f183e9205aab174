namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export
{
    /// <summary>
    /// The description of the CSV export service.
    /// </summary>
    public interface ICSVExporterServiceDescription : dramevel.ip.bi.@base.application.service.IServiceDescription
    {
    }
}
