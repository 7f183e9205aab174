namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    /// <summary>
    /// Interface for SystemInfo holder Class (used for Backup/Restore)
    /// </summary>
    public interface ISystemInfoHolder
    {
        /// <summary>
        /// Gets or sets SystemID
        /// </summary>
        string Name
        {
            // Name holds the system id the backed-up SystemInfo belongs to.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the SystemInfo object coupled with this Class
        /// </summary>
        ISystemInfo SystemInfo
        {
            // The holder couples the name with this object so it can be restored later.
            get;
            set;
        }
    }
}
