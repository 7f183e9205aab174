namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter
{
    /// <summary>
    /// The description of the view state converter service.
    /// </summary>
    public interface IViewStateConverterServiceDescription
    {
    }
}
