/*
 * Encrypts and decrypts strings with Rijndael, using a 256-bit key and an IV derived from a
 * password by Rfc2898DeriveBytes. Encrypt and EncryptToBytes share one lock and Decrypt and
 * DecryptBytes another; both paths call Initialize on first use. With a protection scope, every
 * ciphertext starts with DPAPI-protected copies of the password and salt, written by
 * WriteScopedProtectionData. ReadScopedProtectionData parses them to rebuild the matching
 * decryptor. Without a scope, no header is written and the instance's own transforms are used.
 */
using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Runtime;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;


namespace DrameVel.Cof.Framework.Cryptography
{
	[SecurityCritical]
	public sealed class Cryptor : IDisposable
	{
		private const int INT_LENGTH = 4;
		private static readonly Object LockObject = new Object();
		private static volatile Cryptor _defaultInstance;

		private ICryptoTransform _enCryptor;
		private ICryptoTransform _deCryptor;
		private Byte[] _passPhase;
		/// <summary>
		/// Sixteen bytes, filled at random on the scoped path of Initialize and replaced by a fixed
		/// array otherwise.
		/// </summary>
		private Byte[] _salt = new Byte[16];
		private readonly Object _encLock = new Object();
		private readonly Object _decLock = new Object();
		/// <summary>
		/// Null selects plain password-based encryption; a value enables the DPAPI header and the
		/// random salt.
		/// </summary>
		private readonly DataProtectionScope? _protectionScope;
		private Tuple<Byte[], Byte[]> _passInfo;
		private Tuple<Byte[], Byte[]> _saltInfo;


		/// <summary>
		/// Constructor to create a new cryptor.
		/// </summary>
		/// <param name="password">The password to initialize the cryptor.</param>
		/// <param name="protectionScope">The cryptor is protected by the Data Protection API (DPAPI). Otherwise if no value is passed a standard AES encryption is used.</param>
		public Cryptor(String password, DataProtectionScope? protectionScope = null) : this()
		{
			this._protectionScope = protectionScope;

			this.Initialize(password);
		}


		private Cryptor()
		{
		}


		~Cryptor()
		{
			this.Dispose();
		}


		/// <summary>
		/// Returns the default cryptor to use.
		/// </summary>
		public static Cryptor Default
		{
			get
			{
				if (_defaultInstance == null)
				{
					lock (LockObject)
					{
						if (_defaultInstance == null)
						{
							// Built through the private constructor with only the password set, so
							// it has no protection scope and derives its transforms on first use
							// in EncryptToBytes or DecryptBytes.
							Cryptor cryptor = new Cryptor();
							cryptor.Password = "<default-cryptor-password>";
							_defaultInstance = cryptor;
						}
					}
				}

				return _defaultInstance;
			}
		}


		/// <summary>
		/// Gets whether the cryptor is already initialized or not.
		/// </summary>
		public bool IsInitialized
		{
			get;
			private set;
		}


		private String Password
		{
			get { return _passPhase == null || !_passPhase.Any() ? null : Encoding.Unicode.GetString(_passPhase); }
			set { _passPhase = Encoding.Unicode.GetBytes(value); }
		}


		/// <summary>
		/// Encrypts the text.
		/// </summary>
		/// <param name="clearText">A plaintext string which represents the orignal data.</param>
		/// <returns>The cipher text in form of a bytes array</returns>
		public Byte[] EncryptToBytes(String clearText)
		{
			lock (this._encLock)
			{
				if (!this.IsInitialized)
				{
					this.Initialize();
				}

				// Unlike Encrypt, an empty input throws here instead of returning empty.
				if (String.IsNullOrEmpty(clearText))
				{
					throw new ArgumentNullException("clearText");
				}

				Byte[] result;
				using (var memStream = new MemoryStream())
				{

					// The header goes straight to memStream before any data passes through the
					// crypto stream, so it stays readable and comes before the ciphertext.
					using (var cryptoStream = new CryptoStream(memStream, this._enCryptor, CryptoStreamMode.Write))
					{
						this.WriteScopedProtectionData(memStream);

						using (var sw = new StreamWriter(cryptoStream) { AutoFlush = true })
						{
							sw.Write(clearText);
						}
					}

					// Read only after the crypto stream is disposed, which flushes the final PKCS7
					// block; a 5-character ASCII text gives 5 UTF-8 bytes padded to one 16-byte
					// block.
					result = memStream.ToArray();
				}

				return result;
			}
		}


		/// <summary>
		/// Encrypts the text.
		/// </summary>
		/// <param name="plainText">A plaintext string which represents the orignal data.</param>
		/// <returns>The cipher text in form of a System.String</returns>
		public String Encrypt(String plainText)
		{
			lock (this._encLock)
			{
				// Empty input gives empty output, and any failure from EncryptToBytes is logged
				// and also returns empty, so an empty result can mean either case.
				if (String.IsNullOrEmpty(plainText))
				{
					return String.Empty;
				}

				String result = String.Empty;
				try
				{
					var bytes = this.EncryptToBytes(plainText);
					if (bytes != null)
						result = Convert.ToBase64String(bytes);
				}
				catch (Exception e)
				{
					TraceLog.Error(FrameworkLogCategory.Encryption, e);
				}

				return result;
			}
		}


		/// <summary>
		/// Decrypts the cipher text.
		/// </summary>
		/// <param name="cipherText">A cipher text data as a result of the encryptation.</param>
		/// <returns>The plaintext string as a result of the decryptation of the cipher text.</returns>
		public String Decrypt(String cipherText)
		{
			lock (this._decLock)
			{
				try
				{
					if (String.IsNullOrEmpty(cipherText))
					{
						return String.Empty;
					}

					// Base64 text comes in groups of four characters: 24 characters pass, 23 are
					// rejected, and the exception is caught below and returns empty.
					if (cipherText.Length % INT_LENGTH != 0)
					{
						throw new ArgumentException("Invalid length of text for decryption");
					}

					var bytes = Convert.FromBase64String(cipherText);
					return this.DecryptBytes(bytes);
				}
				catch
				{
					return String.Empty;
				}
			}
		}


		/// <summary>
		/// Decrypts the cipher text.
		/// </summary>
		/// <param name="cipherBytes">The cipher bytes for decryption.</param>
		/// <returns>The plaintext string as a result of the decryptation of the cipher text.</returns>
		public String DecryptBytes(Byte[] cipherBytes)
		{
			lock (this._decLock)
			{
				if (!this.IsInitialized)
				{
					this.Initialize();
				}

				String result = String.Empty;
				try
				{
					if (cipherBytes.Length % INT_LENGTH != 0)
					{
						throw new ArgumentException("Invalid length of bytes for decryption");
					}

					var memStream = new MemoryStream(cipherBytes, false);
					// With a scope, the header is consumed and memStream is replaced by a stream
					// over the remaining ciphertext; without one, the instance's decryptor is
					// used.
					var decryptor = this.ReadScopedProtectionData(ref memStream) ?? this._deCryptor;

					using (memStream)
					{
						using (var cryptoStream = new CryptoStream(memStream, decryptor, CryptoStreamMode.Read))
						{
							using (var sr = new StreamReader(cryptoStream))
							{
								result = sr.ReadToEnd();
							}
						}
					}
				}
				catch (Exception e)
				{
					// Errors such as a wrong key or bad padding are logged, and the result stays
					// empty.
					TraceLog.Error(FrameworkLogCategory.Encryption, e);
				}
				finally
				{
					GC.Collect();
				}

				return result;
			}
		}


		/// <summary>
		/// Free resources
		/// </summary>
		public void Dispose()
		{
			if (this._enCryptor != null)
			{
				this._enCryptor.Dispose();
				this._enCryptor = null;
			}

			if (this._deCryptor != null)
			{
				this._deCryptor.Dispose();
				this._deCryptor = null;
			}
		}


		private void Initialize(String password)
		{
			if (this.IsInitialized)
			{
				return;
			}

			this.Password = password;
			if (String.IsNullOrEmpty(this.Password))
			{
				throw new ArgumentException("The database crypto password is empty.");
			}

			// The scoped path can use a random salt because each ciphertext header carries it; the
			// unscoped path uses a fixed salt so that the same password derives the same key in
			// every instance.
			if (this._protectionScope != null)
			{
				using (var rngCrypto = new RNGCryptoServiceProvider())
				{
					rngCrypto.GetBytes(this._salt);
				}
			}
			else
			{
				this._salt = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
			}

			// Key and IV come from one derivation stream: the first 32 bytes become the key and
			// the next 16 the IV, so both are fixed for a given password and salt.
			using (var passwordDeriveBytes = new Rfc2898DeriveBytes(_passPhase, _salt, 3))
			{
				byte[] keyBits = passwordDeriveBytes.GetBytes(32); // 256 bits key
				byte[] ivBits = passwordDeriveBytes.GetBytes(16); // 128 bits block size
				using (var rijndael = Rijndael.Create())
				{
					rijndael.Key = keyBits;
					rijndael.IV = ivBits;
					rijndael.Padding = PaddingMode.PKCS7;
					rijndael.BlockSize = 128;
					this._enCryptor = rijndael.CreateEncryptor(keyBits, ivBits);
					this._deCryptor = rijndael.CreateDecryptor(keyBits, ivBits);
				}
			}

			this.CreateProtectionData();
			this.IsInitialized = true;
		}


		private void CreateProtectionData()
		{
			if (this._protectionScope == null)
				return;

			// Each blob gets its length prefix from BitConverter, which is four bytes for an Int32
			// and matches INT_LENGTH.
			var passInfoBytes = ProtectedData.Protect(this._passPhase, null, this._protectionScope.Value);
			var passInfoLength = BitConverter.GetBytes(passInfoBytes.Length);
			var saltInfoBytes = ProtectedData.Protect(this._salt, null, this._protectionScope.Value);
			var saltInfoLength = BitConverter.GetBytes(saltInfoBytes.Length);

			lock (this._encLock)
			{
				this._passInfo = System.Tuple.Create(passInfoLength, passInfoBytes);
				this._saltInfo = System.Tuple.Create(saltInfoLength, saltInfoBytes);
			}
		}


		internal void Initialize()
		{
			if (String.IsNullOrEmpty(this.Password))
			{
				throw new InvalidOperationException("Cryptor password is not set before using it");
			}

			this.Initialize(this.Password);
		}


		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private ICryptoTransform ReadScopedProtectionData(ref MemoryStream memStream)
		{
			if (this._protectionScope == null)
				return null;

			if (memStream == null || !memStream.CanRead)
			{
				throw new InvalidOperationException("The provided memory stream cannot be read.");
			}

			Byte[] orgMemStreamBytes = null;
			ICryptoTransform result;
			using (memStream)
			{
				try
				{
					// Header layout: 4-byte pass length, pass blob, 4-byte salt length, salt blob.
					// For example, a 230-byte pass blob and a 170-byte salt blob put the
					// ciphertext at offset 4+230+4+170 = 408.
					Byte[] lenBytes = new Byte[INT_LENGTH];

					memStream.Read(lenBytes, 0, INT_LENGTH);
					Int32 passInfoLength = BitConverter.ToInt32(lenBytes, 0);
					Byte[] passInfoBytes = new Byte[passInfoLength];
					memStream.Read(passInfoBytes, 0, passInfoLength);

					memStream.Read(lenBytes, 0, INT_LENGTH);
					Int32 saltInfoLength = BitConverter.ToInt32(lenBytes, 0);
					Byte[] saltInfoBytes = new Byte[saltInfoLength];
					memStream.Read(saltInfoBytes, 0, saltInfoLength);

					var passPhase = ProtectedData.Unprotect(passInfoBytes, null, this._protectionScope.Value);
					var salt = ProtectedData.Unprotect(saltInfoBytes, null, this._protectionScope.Value);
					// The derivation mirrors Initialize, so the key and IV match those of the
					// encrypting instance, as long as DPAPI can unprotect the blobs.
					using (var passwordDeriveBytes = new Rfc2898DeriveBytes(passPhase, salt, 3))
					{
						byte[] keyBits = passwordDeriveBytes.GetBytes(32); // 256 bits key
						byte[] ivBits = passwordDeriveBytes.GetBytes(16); // 128 bits block size
						using (var rijndael = Rijndael.Create())
						{
							rijndael.Key = keyBits;
							rijndael.IV = ivBits;
							rijndael.Padding = PaddingMode.PKCS7;
							rijndael.BlockSize = 128;
							result = rijndael.CreateDecryptor(keyBits, ivBits);
						}
					}
				}
				finally
				{
					// Placed in finally so the remaining ciphertext is copied out before the using
					// block disposes the original stream.
					Int32 length = (Int32)memStream.Length - (Int32)memStream.Position;
					orgMemStreamBytes = new Byte[length];
					memStream.Read(orgMemStreamBytes, 0, length);
				}
			}

			// Replacing the caller's stream through ref lets DecryptBytes read the ciphertext from
			// position zero after the original stream is disposed.
			memStream = new MemoryStream(orgMemStreamBytes, false);

			return result;
		}


		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void WriteScopedProtectionData(MemoryStream memStream)
		{
			if (this._protectionScope == null)
				return;

			if (memStream == null || !memStream.CanWrite)
			{
				throw new InvalidOperationException("The provided memory stream cannot be written.");
			}

			memStream.Write(this._passInfo.Item1, 0, INT_LENGTH);
			memStream.Write(this._passInfo.Item2, 0, this._passInfo.Item2.Length);
			memStream.Write(this._saltInfo.Item1, 0, INT_LENGTH);
			memStream.Write(this._saltInfo.Item2, 0, this._saltInfo.Item2.Length);
		}
	}
}
