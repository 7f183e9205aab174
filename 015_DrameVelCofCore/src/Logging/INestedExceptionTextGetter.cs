using System;

namespace DrameVel.Cof.Core.Logging
{
    /// <summary>
    /// Interface for Nested Exception-Text
    /// </summary>
    public interface INestedExceptionTextGetter    {
        /// <summary>
        /// Its implementation returns so called detail-text of an exception chain.
        /// The detail-text contains innermost-exceptions and additional information. 
        /// </summary>
        string GetNestedDetailText(Exception iEx);
    }
}
