/*
 * Credentials returns null as its default native credentials, and Config gets the Windows
 * directory from the SystemRoot environment variable.
 */
using System;
using String = System.String;
using java.lang;

namespace IKVM.NativeCode.sun.security.krb5
{
	public sealed class Credentials
	{
		public static object acquireDefaultNativeCreds()
		{
			return null;
		}
	}
	public sealed class Config
	{
		public static String getWindowsDirectory()
		{
			// The result is null when SystemRoot is not set.
			return Environment.GetEnvironmentVariable("SystemRoot");
		}
	}
}
