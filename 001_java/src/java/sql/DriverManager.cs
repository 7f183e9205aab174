/*
 * Keeps a single process-wide driver in a static field and opens connections through it.
 * registerDriver sets that field on its first call; getConnection hands the URL and properties to
 * the driver's connect. Registration must come first: the user/password overload throws
 * NullPointerException while no driver is set.
 */
using System;
using java.util;
using java.io;
using java.lang;
using Java.runtime;
using IKVM.Internal;

namespace java.sql
{
	public class DriverManager : java.lang.Object
	{
		/// <summary>
		/// Shared by all callers; only registerDriver assigns it.
		/// </summary>
		static Driver CurrentDriver;
		
		public static PrintWriter getLogWriter()
		{
			throw new MethodNotImplementedException();
		}

		public static void setLogWriter(PrintWriter @out)
		{
			throw new MethodNotImplementedException();
		}

		public static Connection getConnection(string url, Properties info)
		{
			return CurrentDriver.connect(url,info);
		}

		public static Connection getConnection(string url, string user, string password)
		{
			if (CurrentDriver==null)
			{
				throw new NullPointerException ();
			}
			
			// Packs the credentials under the keys "user" and "password" for the driver to read;
			// e.g. ("a","b") gives user=a, password=b.
			Properties lProperties=new Properties();
			
			lProperties.put("user",user);
			lProperties.put("password",password);
			
			return CurrentDriver.connect(url,lProperties);
		}

		public static Connection getConnection(string url)
		{
			throw new MethodNotImplementedException();
		}

		public static Driver getDriver(string url)
		{
			throw new MethodNotImplementedException();
		}

		public static void registerDriver(Driver driver)
		{
			if (CurrentDriver==null)
			{
				CurrentDriver=driver;
				return;
			}
			
			// Compares runtime types, so another instance of the same driver class is accepted
			// silently and the first one stays registered.
			if (!CurrentDriver.GetType().Equals(driver.GetType()))
			{
				throw new MethodPartiallyImplementedException (StringConstants.NAMESPACEPREFIX + ".sql.DriverManager","registerDriver","sorry, currently only one SQLDriver can be registered");
			}
		}

		public static void deregisterDriver(Driver driver)
		{
			throw new MethodNotImplementedException();
		}

		public static Enumeration getDrivers()
		{
			throw new MethodNotImplementedException();
		}

		public static void setLoginTimeout(int seconds)
		{
			throw new MethodNotImplementedException();
		}

		public static int getLoginTimeout()
		{
			throw new MethodNotImplementedException();
		}
		[Obsolete()]
		public static void setLogStream(PrintStream @out)
		{
			throw new MethodNotImplementedException();
		}
		[Obsolete]
		public static PrintStream getLogStream()
		{
			throw new MethodNotImplementedException();
		}

		public static void println(string message)
		{
			throw new MethodNotImplementedException();
		}

	}
}
