namespace dramevel.ip.bi.pioneer.core.boe
{
    using DrameVel.Cof.ConnectionService.Security;
    using System.Collections.Generic;

    /// <summary>
    /// Outcome of validating a connection URL, covering security, validation and supported
    /// authentications.
    /// </summary>
    public interface ICrUrlValidatedResult
    {
        /// <summary>
        /// The status of the connection security of the connection.
        /// </summary>
        ConnectionSecurityStatus ConnectionSecurityStatus { get; }

        ConnectionValidationStatus ConnectionValidationStatus { get; }

        /// <summary>
        /// Gets the error message of the validation result.
        /// </summary>
        string ErrorMessage { get; }

        /// <summary>
        /// Read-only collection, so callers cannot change the reported authentications.
        /// </summary>
        IReadOnlyCollection<CrAuthItem> SupportedAuthentications { get; }
    }
}
