/*
 * Keeps usage statistics per named region behind one class-wide lock and an on/off switch. init
 * sets the switch to 0 or 1, and while it is 0 every register method returns without recording
 * anything. Each register call finds or lazily creates its region's GenericStatisticList through
 * getRegion. It then passes a set, get, remove or clean-up notice to the key's entry or to the
 * whole region. clean and writeHtml walk every region whatever the switch says, and writeHtml
 * joins each region's HTML into one string.
 */
using System;
using ikvm.runtime;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.statistics;
using dramevel.ip.bi.util.builder.bi;
namespace dramevel.ip.bi.@base.application.statistics
{
	public class GenericStatisticContainer : java.lang.Object
	{
		/// <summary>
		/// Maps each region name to its GenericStatisticList; every access in this class happens
		/// while holding the class lock.
		/// </summary>
		private static HashMap statistics;

		/// <summary>
		/// 1 means register calls are recorded and 0 means they are ignored; init keeps it to these
		/// two values.
		/// </summary>
		private static int statisticsActive;

		/// <summary>
		/// Returns the list for statRegion, creating and storing an empty one the first time it is
		/// asked for, so any region named by a register call while active later shows up in
		/// writeHtml. Callers already hold the same lock, and Monitor locks are reentrant, so
		/// entering it again here does not block.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static GenericStatisticList getRegion(string statRegion)
		{
			object lockObject;
			System.Threading.Monitor.Enter(lockObject = Util.getClassFromTypeHandle(typeof(GenericStatisticContainer).TypeHandle));
			GenericStatisticList result;
			try
			{
				GenericStatisticList dt = (GenericStatisticList)GenericStatisticContainer.statistics.get(statRegion);
				if (dt == null)
				{
					dt = new GenericStatisticList(statRegion);
					GenericStatisticContainer.statistics.put(statRegion, dt);
				}
				result = dt;
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObject);
			}
			return result;
		}

		static GenericStatisticContainer()
		{
			GenericStatisticContainer.statistics = new HashMap();
			GenericStatisticContainer.statisticsActive = 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GenericStatisticContainer()
		{
		}

		/// <summary>
		/// Only a set can create an entry: the provider is consulted only when the key is new to
		/// the region, and later sets of that key just notify the existing entry.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void registerSet(string statRegion, string key, IGenericStatisticEntryProvider statisticEntryProvider)
		{
			object lockObject;
			System.Threading.Monitor.Enter(lockObject = Util.getClassFromTypeHandle(typeof(GenericStatisticContainer).TypeHandle));
			try
			{
				if (GenericStatisticContainer.statisticsActive != 0)
				{
					GenericStatisticList region = GenericStatisticContainer.getRegion(statRegion);
					bool known = region.containsEntry(key);
					if (known)
					{
						GenericStatisticEntry entry = region.getEntry(key);
						entry.notifySet();
					}
					else
					{
						region.addEntry(key, statisticEntryProvider.getStatisticEntry());
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObject);
			}
		}

		/// <summary>
		/// A get for a key that was never set is dropped, though getRegion still creates the region
		/// if it is new.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void registerGet(string statRegion, string key)
		{
			object lockObject;
			System.Threading.Monitor.Enter(lockObject = Util.getClassFromTypeHandle(typeof(GenericStatisticContainer).TypeHandle));
			try
			{
				if (GenericStatisticContainer.statisticsActive != 0)
				{
					GenericStatisticList region = GenericStatisticContainer.getRegion(statRegion);
					bool known = region.containsEntry(key);
					if (known)
					{
						GenericStatisticEntry entry = region.getEntry(key);
						entry.notifyGet();
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObject);
			}
		}

		/// <summary>
		/// As with registerGet, a remove of an unknown key does nothing beyond creating the region.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void registerRemove(string statRegion, string key)
		{
			object lockObject;
			System.Threading.Monitor.Enter(lockObject = Util.getClassFromTypeHandle(typeof(GenericStatisticContainer).TypeHandle));
			try
			{
				if (GenericStatisticContainer.statisticsActive != 0)
				{
					GenericStatisticList region = GenericStatisticContainer.getRegion(statRegion);
					bool known = region.containsEntry(key);
					if (known)
					{
						GenericStatisticEntry entry = region.getEntry(key);
						entry.notifyRemove();
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObject);
			}
		}

		/// <summary>
		/// Passes the clean-up notice to the whole region rather than to a single key, creating the
		/// region first if needed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void registerCelanUp(string statRegion)
		{
			object lockObject;
			System.Threading.Monitor.Enter(lockObject = Util.getClassFromTypeHandle(typeof(GenericStatisticContainer).TypeHandle));
			try
			{
				if (GenericStatisticContainer.statisticsActive != 0)
				{
					GenericStatisticList region = GenericStatisticContainer.getRegion(statRegion);
					region.notifyCleanUp();
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObject);
			}
		}

		/// <summary>
		/// Runs even while statistics are off; the regions stay in the map after each one's clean.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void clean()
		{
			object lockObject;
			System.Threading.Monitor.Enter(lockObject = Util.getClassFromTypeHandle(typeof(GenericStatisticContainer).TypeHandle));
			try
			{
				Iterator iterator = GenericStatisticContainer.statistics.values().iterator();
				while (iterator.hasNext())
				{
					GenericStatisticList dt = (GenericStatisticList)iterator.next();
					dt.clean();
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObject);
			}
		}

		/// <summary>
		/// Appends each region's HTML in the HashMap's iteration order, which has no fixed
		/// sequence, and puts three line breaks after every region, the last one included.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string writeHtml()
		{
			object lockObject;
			System.Threading.Monitor.Enter(lockObject = Util.getClassFromTypeHandle(typeof(GenericStatisticContainer).TypeHandle));
			string result;
			try
			{
				// The builder comes from BiStringBuilderFactory, keyed by this class, and is
				// turned into the result string by resolveAndRelease once all regions are written.
				BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(GenericStatisticContainer).TypeHandle));
				Iterator iterator = GenericStatisticContainer.statistics.values().iterator();
				while (iterator.hasNext())
				{
					GenericStatisticList dt = (GenericStatisticList)iterator.next();
					dt.writeHtml(nextAvailable);
					nextAvailable.append("<br/>");
					nextAvailable.append("<br/>");
					nextAvailable.append("<br/>");
				}
				result = nextAvailable.resolveAndRelease();
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObject);
			}
			return result;
		}

		/// <summary>
		/// Any value other than 0 or 1 turns statistics off: init(2) and init(-1) both store 0, and
		/// init(1) stores 1.
		/// </summary>
		public static void init(int genericStatisticsActive)
		{
			object lockObject;
			System.Threading.Monitor.Enter(lockObject = Util.getClassFromTypeHandle(typeof(GenericStatisticContainer).TypeHandle));
			try
			{
				bool outOfRange = genericStatisticsActive != 0 && genericStatisticsActive != 1;
				if (outOfRange)
				{
					genericStatisticsActive = 0;
				}
				GenericStatisticContainer.statisticsActive = genericStatisticsActive;
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObject);
			}
		}

		/// <summary>
		/// Reads the flag without the lock; since init stores only 0 or 1, this is true exactly
		/// when the last init call passed 1.
		/// </summary>
		public static bool isActive()
		{
			return GenericStatisticContainer.statisticsActive > 0;
		}
	}
}
