/*
 * Computes MD5 digests and renders them as uppercase hex strings. The hashing overloads share one
 * static MessageDigest created in the static constructor. Each of them locks the MD5Utils class
 * object, resets the digest and then digests, so concurrent callers do not mix their input. If MD5
 * is not available, class initialization fails with BIBaseRuntimeException.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using java.security;
using java.util;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.util
{
	/// <summary>
	/// utility class for computing MD5 of strings.
	/// </summary>
	public class MD5Utils : java.lang.Object
	{
		internal static string[] hexDigits;

		private static MessageDigest MESSAGE_DIGEST;

		static MD5Utils()
		{
			MD5Utils.hexDigits = new string[]{
				"0",
				"1",
				"2",
				"3",
				"4",
				"5",
				"6",
				"7",
				"8",
				"9",
				"A",
				"B",
				"C",
				"D",
				"E",
				"F"
				};
			try
			{
				MD5Utils.MESSAGE_DIGEST = MessageDigest.getInstance("MD5");
			}
			catch (NoSuchAlgorithmException ex)
			{
				throw new BIBaseRuntimeException(ex);
			}
		}

		public MD5Utils()
		{
		}

		/// <summary>
		/// Wraps the object in a one-element list. A byte array is therefore hashed as raw bytes,
		/// and anything else as the UTF-8 text of String.valueOf.
		/// </summary>
		public static string md5(object obj)
		{
			ArrayList arrayList = new ArrayList();
			arrayList.add(obj);
			return MD5Utils.md5(arrayList);
		}

		public static string md5(string value)
		{
			object classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(MD5Utils).TypeHandle);
			Monitor.Enter(classLock);
			try
			{
				MD5Utils.MESSAGE_DIGEST.reset();
				return MD5Utils.byteArrayToHexString(MD5Utils.MESSAGE_DIGEST.digest(java.lang.String.instancehelper_getBytes(value, "UTF-8")));
			}
			finally
			{
				Monitor.Exit(classLock);
			}
		}

		public static string md5(byte[] value)
		{
			object classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(MD5Utils).TypeHandle);
			Monitor.Enter(classLock);
			try
			{
				MD5Utils.MESSAGE_DIGEST.reset();
				return MD5Utils.byteArrayToHexString(MD5Utils.MESSAGE_DIGEST.digest(value));
			}
			finally
			{
				Monitor.Exit(classLock);
			}
		}

		/// <summary>
		/// Items are fed in order with no separator, so the list "ab","c" hashes the same as "abc".
		/// Byte arrays go in raw, and everything else as the UTF-8 text of String.valueOf.
		/// </summary>
		public static string md5(List objects)
		{
			object classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(MD5Utils).TypeHandle);
			Monitor.Enter(classLock);
			try
			{
				MD5Utils.MESSAGE_DIGEST.reset();
				Iterator iterator = objects.iterator();
				while (iterator.hasNext())
				{
					object item = iterator.next();
					MD5Utils.MESSAGE_DIGEST.update(item as byte[] ?? java.lang.String.instancehelper_getBytes(java.lang.String.valueOf(item), "UTF-8"));
				}
				return MD5Utils.byteArrayToHexString(MD5Utils.MESSAGE_DIGEST.digest());
			}
			finally
			{
				Monitor.Exit(classLock);
			}
		}

		/// <summary>
		/// Null and empty input both return null. Each byte becomes two characters, high nibble
		/// first; e.g. byte 0xA5 gives "A5".
		/// </summary>
		public static string byteArrayToHexString(byte[] @in)
		{
			if (@in == null)
			{
				return null;
			}
			if (@in.Length > 0)
			{
				// The builder is sized for two characters per byte and handed back by
				// resolveAndRelease.
				BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MD5Utils).TypeHandle), @in.Length * 2);
				for (int index = 0; index < @in.Length; index++)
				{
					// Masking after the shift keeps the index within 0 to 15 despite sign
					// extension of the signed byte.
					int digit = (int)((sbyte)(((sbyte)@in[index] & 240) >> 4)) & 15;
					nextAvailable.append(MD5Utils.hexDigits[digit]);
					digit = (int)((sbyte)@in[index] & 15);
					nextAvailable.append(MD5Utils.hexDigits[digit]);
				}
				return nextAvailable.resolveAndRelease();
			}
			return null;
		}
	}
}
