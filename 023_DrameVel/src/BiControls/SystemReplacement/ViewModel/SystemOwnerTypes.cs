namespace BiControls.SystemReplacement.ViewModel
{
    public enum SystemOwnerTypes
    {
        /// <summary>
        /// All is the first member and therefore the default owner type.
        /// </summary>
        All,
        DataSource,
        Planning,
        /// <summary>
        /// The owner of the system is not known.
        /// </summary>
        Unknown
    }
}
