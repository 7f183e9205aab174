namespace dramevel.ip.bi.pioneer.core.models.workspaces
{
    /// <summary>Defines if the value of a variable has to be read from the backend.</summary>
    public enum CreReadFromServer
    {
        /// <summary>Never read the value from the backend, return value from cache.</summary>
        NO,

        /// <summary>Read the value from the backend if it is not already in the cache.</summary>
        YES,

        /// <summary>Always read the value from the backend even if it is already in the cache.</summary>
        FORCE
    }
}
