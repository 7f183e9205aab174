namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model
{
    /// <summary>
    /// The design time view of a key figure.
    /// </summary>
    public interface IDtKeyFigure
    {
    }
}
