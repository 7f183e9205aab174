namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata
{
    /// <summary>
    /// The metadata of a key figure.
    /// </summary>
    public interface IMdKeyfigure
    {
        string getName();

        string getText();
    }
}
