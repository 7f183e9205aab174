namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea.workstatus
{
    /// <summary>
    /// The work status of a planning data slice.
    /// </summary>
    public interface IWorkStatus
    {
        string getName();

        string getText();
    }
}
