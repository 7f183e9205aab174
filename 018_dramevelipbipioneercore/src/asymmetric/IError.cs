namespace dramevel.ip.bi.pioneer.core.asymmetric {
	/// <summary>
	/// Captures a data retrieval issue occurred while accessing data.
	/// </summary>
    public interface IError {
        /// <summary>
        /// Read-only; Gets the human-readable description of the error.
        /// </summary>
        string Message { get; }
    }
}
