namespace DrameVel.Cof.Core.Interfaces
{
    /// <summary>
    /// this interface provides data protection and unprotection methods
    /// </summary>
    public interface IDataProtectionService
    {
        /// <summary>
        /// Protect method encrypts the data you provide
        /// </summary>
        /// <param name="unprotectedData">plain text as array of bytes</param>
        /// <returns>encrypted  array of bytes</returns>
        byte[] Protect(byte[] unprotectedData);

        /// <summary>
        /// Unprotect method decrypts and returns unprotected data
        /// </summary>
        /// <param name="protectedData">encrypted array of bytes</param>
        /// <returns>plain text as array of bytes</returns>
        byte[] Unprotect(byte[] protectedData);

    }
}
