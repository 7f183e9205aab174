namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.authorization
{
    /// <summary>
    /// The description of the authorization service.
    /// </summary>
    public interface IAuthorizationServiceDescription
    {
    }
}
