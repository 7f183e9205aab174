/*
 * Offers two static factory overloads for a standalone connection pool, one taking a connection
 * factory and one taking an object factory. Neither builds a pool: each call throws
 * UnsupportedOperationException, whatever its argument.
 */
using System;

namespace dramevel.ip.bi.@base.service.connection.impl
{
	public class StandaloneConnectionPoolFactory : java.lang.Object
	{
		/// <summary>
		/// Instances hold no state; every member is static.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable((ushort)14)]
		public StandaloneConnectionPoolFactory()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable((ushort)24)]
		public static dramevel.ip.bi.@base.service.connection.IStandaloneConnectionPool createConnectionPool(dramevel.ip.bi.@base.service.connection.IStandaloneConnectionFactory connectionFactory)
		{
			// Throws even for a null argument, since the argument is never read.
			throw java.lang.Throwable.__unmap((System.Exception) new java.lang.UnsupportedOperationException());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable((ushort)29)]
		public static dramevel.ip.bi.@base.service.connection.IStandaloneConnectionPool createConnectionPool(dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory)
		{
			throw java.lang.Throwable.__unmap((System.Exception) new java.lang.UnsupportedOperationException());
		}
	}
}
