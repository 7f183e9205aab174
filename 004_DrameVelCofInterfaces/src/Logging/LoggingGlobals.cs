namespace DrameVel.Cof.Interfaces.Logging
{
    /// <summary>
    /// Global singletons that work the same for all assemblies.
    /// The default log category is located in this assembly to be accessible for all assemblies.
    /// </summary>
    public class LoggingGlobals
    {
        public const string DefaultLogCategory = "Cof";

        /// <summary>
        /// Null while Factory is unassigned; a new lookup is made on each read.
        /// </summary>
        internal static ILogCategory DefaultCategory => Factory?.GetCategory(DefaultLogCategory);

        public static ILogCategoryFactory Factory { get; set; }

        public static ISpecialExceptionToTextResolutionManager SpecialExceptionToTextResolutionManager { get; set; }
    }
}
