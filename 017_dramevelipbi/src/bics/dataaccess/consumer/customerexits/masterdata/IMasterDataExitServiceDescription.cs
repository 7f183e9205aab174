namespace dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata
{
    /// <summary>
    /// The description of the master data exit service.
    /// </summary>
    public interface IMasterDataExitServiceDescription : dramevel.ip.bi.@base.application.service.IServiceDescription
    {
    }
}
