namespace BiExcelBase.models
{
    /// <summary>
    /// Interface for methods of class NamesManager, wich should decide,allows calling defined names or not
    /// </summary>
    public interface INamesAccessCheck
    {
        /// <summary>
        /// Should decide,allows calling defined names or not
        /// </summary>
        bool IsCallingNamesAllowed();
    }
}
