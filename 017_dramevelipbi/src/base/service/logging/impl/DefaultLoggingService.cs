/*
 * Supplies the single shared logging object kept by LoggingService. A caller asks for it with a
 * locale and a debug level, and a DefaultLogging is built only when no instance is set yet.
 * release clears the shared instance under a class-wide lock, so the next request builds a new
 * one. The category, location and debug-level overrides do nothing and return null.
 */
using System.Threading;

namespace dramevel.ip.bi.@base.service.logging.impl
{
	public class DefaultLoggingService : dramevel.ip.bi.@base.service.logging.LoggingService
	{
		/// <summary>
		/// Lock for release, filled on its first call with the runtime class object of this type.
		/// </summary>
		private static object lck;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(32)]
		public static dramevel.ip.bi.@base.service.logging.ILogging init(java.util.Locale locale, int debugLevel)
		{
			// Plain alias for getInstanceWithDefault, with the same arguments and result.
			return getInstanceWithDefault(locale, debugLevel);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] { 159, 187, 102, 102, 141 })]
		public static dramevel.ip.bi.@base.service.logging.ILogging getInstanceWithDefault(java.util.Locale locale, int debugLevel)
		{
			// An instance that is already set wins, and locale and debugLevel are then ignored.
			dramevel.ip.bi.@base.service.logging.ILogging iLogging = dramevel.ip.bi.@base.service.logging.LoggingService.getInstance();
			if (iLogging == null)
			{
				// Returns what setInstanceIfNotSet hands back rather than the new object, so the
				// caller gets whichever instance the base class ends up holding.
				iLogging = dramevel.ip.bi.@base.service.logging.LoggingService.setInstanceIfNotSet(new dramevel.ip.bi.@base.service.logging.impl.DefaultLogging(locale, debugLevel));
			}
			return iLogging;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] { 159, 161, 134 })]
		private DefaultLoggingService() : base()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] { 159, 128, 95, 3, 102 }), IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synchronized)]
		public static void release()
		{
			if (lck == null)
			{
				lck = ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.service.logging.impl.DefaultLoggingService).TypeHandle);
			}
			object lockObject;
			Monitor.Enter(lockObject = lck);
			try
			{
				// After this, getInstanceWithDefault finds no instance and builds a new
				// DefaultLogging from its arguments.
				dramevel.ip.bi.@base.service.logging.LoggingService.setInstance(null);
			}
			finally
			{
				Monitor.Exit(lockObject);
			}
		}

		/// <summary>
		/// Returns null, so this service supplies no category objects.
		/// </summary>
		protected internal override dramevel.ip.bi.@base.service.logging.ICategory createCategory(dramevel.ip.bi.@base.service.logging.CategoryName categoryName, java.util.Locale locale)
		{
			return null;
		}

		/// <summary>
		/// Returns null, so this service supplies no location objects.
		/// </summary>
		protected internal override dramevel.ip.bi.@base.service.logging.ILocation createLocation(java.lang.Class classForLocation, java.util.Locale locale)
		{
			return null;
		}

		/// <summary>
		/// Does nothing; the level takes effect only when DefaultLogging is built in
		/// getInstanceWithDefault.
		/// </summary>
		public override void setDebugLevel(int debugLevel)
		{
		}
	}
}
