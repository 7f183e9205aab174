using DrameVel.Cof.Core.Interfaces;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.IO;
using System.Security.Cryptography;

namespace DrameVel.Cof.Core.Utilities
{
    /// <summary>
    /// Output layout is: 4-byte length, DPAPI-encrypted password, 4-byte length, DPAPI-encrypted
    /// salt, 16-byte IV, then AES-CBC ciphertext. Protect and Unprotect must agree on this order.
    /// </summary>
    public class DataProtectionService : IDataProtectionService
    {
        private const int Iterations = 3;
        private const int HashLength = 32;
        private const int SaltLength = 16;
        private const int IvLength = 16;
        private const int PwLength = 32;
        private const int IntLength = 4;

        /// <summary>
        /// Fills a new array of the given length with cryptographically random bytes.
        /// </summary>
        private static byte[] GetRandomBytes(int length)
        {
            byte[] bytes = new byte[length];

            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }

            return bytes;
        }

        private static byte[] CreateSalt()
        {
            return GetRandomBytes(SaltLength);
        }

        private static byte[] CreateInitializationVector()
        {
            return GetRandomBytes(IvLength);
        }

        private static byte[] CreatePassword()
        {
            return GetRandomBytes(PwLength);
        }

        /// <summary>
        /// Derives a 32-byte AES key from the random password and salt with PBKDF2; Protect and
        /// Unprotect must use the same iteration count and length or decryption fails.
        /// </summary>
        private static byte[] GetHash(byte[] password, byte[] salt)
        {
            var pbkdf2 = new Rfc2898DeriveBytes(password, salt, Iterations);
            return pbkdf2.GetBytes(HashLength);
        }

        /// <summary>
        /// A fresh password, salt and IV are made on every call, so protecting the same input twice
        /// gives different output.
        /// </summary>
        public byte[] Protect(byte[] unprotectedData)
        {
            TraceLog.Debug(FrameworkLogCategory.Encryption, $"Protect");

            // generate password
            var password = CreatePassword();

            // encrypt password for current user
            byte[] encryptedPassword = ProtectedData.Protect(password, null, DataProtectionScope.CurrentUser);
            TraceLog.Debug(FrameworkLogCategory.Encryption, $"part0");

            // retrieve the encrypted password's length, in bytes
            byte[] passwordLength = BitConverter.GetBytes(encryptedPassword.GetLength(0));

            // generate salt
            var salt = CreateSalt();

            // encrypt salt for current user
            var encryptedSalt = ProtectedData.Protect(salt, null, DataProtectionScope.CurrentUser);
            TraceLog.Debug(FrameworkLogCategory.Encryption, $"part1");

            // retrieve the encrypted salt's length, in bytes
            byte[] saltLength = BitConverter.GetBytes(encryptedSalt.GetLength(0));

            // generate initialization vector
            var initVector = CreateInitializationVector();

            // prepare key and encryption algorithm
            var key = GetHash(password, salt);
            // The header is written to the memory stream directly, before any bytes go through the
            // crypto stream, so it stays unencrypted and precedes the ciphertext.
            using (var aes = new AesCryptoServiceProvider { Mode = CipherMode.CBC })
            using (var cryptoTransform = aes.CreateEncryptor(key, initVector))
            using (var ms = new MemoryStream())
            using (var cs = new CryptoStream(ms, cryptoTransform, CryptoStreamMode.Write))
            {
                // write encrypted password's length, in bytes
                ms.Write(passwordLength, 0, IntLength);
                TraceLog.Debug(FrameworkLogCategory.Encryption, $"part2");

                // write encrypted password itself
                // since we know its length already, we can write it as is
                ms.Write(encryptedPassword, 0, encryptedPassword.GetLength(0));
                TraceLog.Debug(FrameworkLogCategory.Encryption, $"part3");

                // write encrypted salt's length, in bytes
                ms.Write(saltLength, 0, IntLength);
                TraceLog.Debug(FrameworkLogCategory.Encryption, $"part4");

                // write encrypted salt itself, without prefix, as we know its length already
                // order here is important: we must follow the way unprotect() procedings
                ms.Write(encryptedSalt, 0, encryptedSalt.GetLength(0));
                TraceLog.Debug(FrameworkLogCategory.Encryption, $"part5");

                // write initialization vector itself, without prefix, as we know its length already
                // order here is important: we must follow the way unprotect() procedings
                ms.Write(initVector, 0, IvLength);
                TraceLog.Debug(FrameworkLogCategory.Encryption, $"part6");

                // write protected data
                cs.Write(unprotectedData, 0, unprotectedData.Length);
                // Without this the last padded block stays in the transform and the ciphertext is
                // cut short.
                cs.FlushFinalBlock();
                TraceLog.Debug(FrameworkLogCategory.Encryption, $"part7");


                // retrieve protected block
                byte[] protectedData = ms.ToArray();
                TraceLog.Debug(FrameworkLogCategory.Encryption, $"done");
                return protectedData;
            }
        }

        /// <summary>
        /// Reverses Protect; only the same Windows user can decrypt the password and salt, so data
        /// from another user fails in ProtectedData.Unprotect.
        /// </summary>
        public byte[] Unprotect(byte[] protectedData)
        {
            TraceLog.Debug(FrameworkLogCategory.Encryption, $"Unprotect");

            byte[] unprotectedData;

            using (var ms = new MemoryStream(protectedData))
            {
                // retrieve encrypted password size
                byte[] buffer = new byte[IntLength];
                ms.Read(buffer, 0, IntLength);
                // Lengths are read with the machine's byte order, matching BitConverter.GetBytes
                // in Protect.
                int cryptedPasswordLength = BitConverter.ToInt32(buffer, 0);
                TraceLog.Debug(FrameworkLogCategory.Encryption, $"part0");

                // retrieve encrypted password's
                byte[] cryptedPassword = new byte[cryptedPasswordLength];
                ms.Read(cryptedPassword, 0, cryptedPasswordLength);
                TraceLog.Debug(FrameworkLogCategory.Encryption, $"part1");

                // retrieve encrypted salt's size
                ms.Read(buffer, 0, IntLength);
                int encryptedSaltLength = BitConverter.ToInt32(buffer, 0);
                TraceLog.Debug(FrameworkLogCategory.Encryption, $"part2");

                // retrieve encrypted salt itself
                byte[] cryptedSalt = new byte[encryptedSaltLength];
                ms.Read(cryptedSalt, 0, encryptedSaltLength);
                TraceLog.Debug(FrameworkLogCategory.Encryption, $"part3");

                // retrieve initialization vector
                byte[] initVector = new byte[IvLength];
                ms.Read(initVector, 0, IvLength);
                TraceLog.Debug(FrameworkLogCategory.Encryption, $"part4");

                // decrypt password
                var password = ProtectedData.Unprotect(cryptedPassword, null, DataProtectionScope.CurrentUser);
                TraceLog.Debug(FrameworkLogCategory.Encryption, $"part5");

                // decrypt salt
                var salt = ProtectedData.Unprotect(cryptedSalt, null, DataProtectionScope.CurrentUser);
                TraceLog.Debug(FrameworkLogCategory.Encryption, $"part6");

                // build decryption algorithm & key
                var key = GetHash(password, salt);

                // The crypto stream reads from the current position of the memory stream, which is
                // now just past the IV, so only the ciphertext is decrypted.
                using (var aes = new AesCryptoServiceProvider { Mode = CipherMode.CBC })
                using (var cryptoTransform = aes.CreateDecryptor(key, initVector))
                using (var cs = new CryptoStream(ms, cryptoTransform, CryptoStreamMode.Read))
                {
                    // decrypt data
                    unprotectedData = new byte[protectedData.Length];
                    var bytesRead = cs.Read(unprotectedData, 0, unprotectedData.Length);
                    TraceLog.Debug(FrameworkLogCategory.Encryption, $"part7");

                    // remove array slack
                    Array.Resize(ref unprotectedData, bytesRead);

                    TraceLog.Debug(FrameworkLogCategory.Encryption, $"done");

                    return unprotectedData;
                }
            }
        }
    }
}
