namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation
{
    /// <summary>
    /// The description of the query service relation.
    /// </summary>
    public interface IQueryServiceRelationDescription : dramevel.ip.bi.@base.application.service.IServiceDescription
    {
    }
}
