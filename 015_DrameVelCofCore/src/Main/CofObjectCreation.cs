namespace DrameVel.Cof.Core.Main
{
    /// <summary>
    /// No members beyond a parameterless constructor.
    /// </summary>
    public class CofObjectCreation
    {
        /// <summary>
        /// Create Instance CofObjectCreation
        /// </summary>
        public CofObjectCreation()
        { }
    }
}
