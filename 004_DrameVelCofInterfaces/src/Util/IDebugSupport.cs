namespace DrameVel.Cof.Interfaces.Util
{
    /// <summary>
    ///     This interface can be implemented by some class. This allows the reflection debugging helpers to use that
    ///     method to output a specific string on debug.
    /// </summary>
    public interface IDebugSupport
    {                                                      
		// ReSharper disable once InconsistentNaming
        string _Debug { get; }
        /// <summary>
        /// Returns the text the reflection debugging helpers print for this object.
        /// </summary>
        string GetDebugString();
    }
}
