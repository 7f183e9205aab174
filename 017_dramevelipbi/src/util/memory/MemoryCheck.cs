/*
 * Samples JVM heap usage into a rolling window of percentage samples and turns a chosen statistic
 * of that window (minimum, smoothed average or maximum) into an alert level from 0 to 3 against
 * configured thresholds. Callers at numbered checkpoints call assureCheckPoint or the availability
 * methods, which compare the latest sample with their needs and throw NotEnoughMemoryException
 * when the checkpoint's bits are set in the mask for the current level. All state is static.
 * Sample data is guarded by MONITOR_LOCK, while init and setNodeId lock the class object. Nothing
 * is active until init is given a nonzero checkActive mask, because GLOBAL_OFF starts true.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.@base;
using dramevel.ip.bi.@base.exception;

namespace dramevel.ip.bi.util.memory
{
	public class MemoryCheck : Object, IMemoryCheck
	{
		/// <summary>
		/// Every ratio is capped at 100, so these default thresholds of 101 are never reached and
		/// keep the alert level at 0.
		/// </summary>
		private static int[] DEF_ALERT_LEVELS;

		/// <summary>
		/// A window's spread (max minus min of ratios between 0 and 100) is at most 100, so with
		/// these defaults any nonzero alert level meets the delta test in assureCheckPoint and
		/// throws.
		/// </summary>
		private static int[] DEF_MINIMUM_DELTA;

		/// <summary>
		/// Starts true, so every check is a no-op until init. init clears it only when the
		/// checkActive mask is above 0, and setOff forces it back on.
		/// </summary>
		public static bool GLOBAL_OFF;

		/// <summary>
		/// Guards lastCheckResult, lastStats, startTime and the ratio aggregates. This is a
		/// different lock from the class object used by init, so configuration and sampling do not
		/// exclude each other.
		/// </summary>
		private static object MONITOR_LOCK;

		/// <summary>
		/// With 1, the retry paths wait one second and try once more before giving up.
		/// </summary>
		private static int MAX_TRIES;

		/// <summary>
		/// Layout after a sample: 0 potential bytes, 1 current ratio, 2 free, 3 total, 4 max, 5
		/// used, 6 min ratio, 7 max ratio, 8 smoothed ratio, 9 recent min, 10 recent max, 11 recent
		/// smoothed. It starts as 15 zeros, so index reads are in range before the first sample.
		/// </summary>
		private static long[] lastCheckResult;

		/// <summary>
		/// Window size. When lastStats reaches it, the oldest sample is recycled.
		/// </summary>
		private static int timePointNumber;

		/// <summary>
		/// Window indexes up to this bound are searched for entries equal to the previous min and
		/// max, which are then dropped. The default of 20 gives 10.
		/// </summary>
		private static int timePointNumberPercent;

		/// <summary>
		/// Window indexes from this one on form the recent part that feeds the *Last aggregates.
		/// The default of 20 gives 20 - 4 = 16.
		/// </summary>
		private static int timePointNumberLastPercent;

		/// <summary>
		/// Chooses which statistic drives the alert level: 0 reads the min (index 6), 1 the
		/// smoothed ratio (8) and 2 the max (7).
		/// </summary>
		private static int timePointType;

		/// <summary>
		/// Minimum gap between accepted samples, measured from startTime. Calls that arrive sooner
		/// leave lastCheckResult as it is.
		/// </summary>
		private static int timePointMinMiliSeconds;

		/// <summary>
		/// Margin above the level 3 threshold that the recent max must exceed before the smoothed
		/// ratio is raised to it.
		/// </summary>
		private static int timePointMaxLevel;

		/// <summary>
		/// Holds MemoryStats samples, oldest first. The object removed at the front is reused
		/// rather than reallocated.
		/// </summary>
		private static ArrayList /* ArrayList<MemoryStats> */ lastStats;

		/// <summary>
		/// Bitmask parsed from a binary string. It is the master switch and also the checkpoint
		/// mask used at alert level 0.
		/// </summary>
		private static int checkActive;

		/// <summary>
		/// Bytes subtracted from the maximum heap before free space and the usage ratio are
		/// computed.
		/// </summary>
		private static long reservedMemory;

		private static int[] alertLevels;

		private static int[] minimumDelta;

		/// <summary>
		/// The actionsLevel fields are checkpoint bitmasks, one per alert level, that decide which
		/// checkpoints react at that level.
		/// </summary>
		private static int actionsLevel1;

		private static int actionsLevel2;

		private static int actionsLevel3;

		private static long initTime;

		/// <summary>
		/// Time of the last accepted sample. Only updateLongRunningStats advances it, inside
		/// MONITOR_LOCK.
		/// </summary>
		private static long startTime;

		/// <summary>
		/// These aggregates are rebuilt from scratch on each accepted sample and copied into
		/// lastCheckResult.
		/// </summary>
		internal static int maxRatio;

		internal static int minRatio;

		internal static int medRatio;

		internal static int maxRatioLast;

		internal static int minRatioLast;

		internal static int medRatioLast;

		internal static int ratio;

		private const int DEF_RESERVED_MEMORY = 0;

		private static string serverNodeId;

		private const int MINIMUM_CHECK_TIME = 3000;

		/// <summary>
		/// The o_ fields keep the raw init arguments only so that printRunToString can echo them.
		/// </summary>
		private static string o_nodeId;

		private static string o_checkActive;

		private static string o_timePoints;

		private static string o_minimumDelta;

		private static int o_reservedMemoryMb;

		private static string o_alertLevels;

		private static string o_actionsLevel1;

		private static string o_actionsLevel2;

		private static string o_actionsLevel3;

		private const string STRING_COMA = ",";

		private const int LAST_CHECK_RATIO = 1;

		public static void setOff()
		{
			MemoryCheck.GLOBAL_OFF = true;
		}

		/// <summary>
		/// Filters on the checkpoint first, so inactive checkpoints skip the sampling and retry
		/// logic entirely.
		/// </summary>
		public static void assureCheckPoint(int memoryCheckPoint)
		{
			bool inactive = !MemoryCheck.isActive(memoryCheckPoint);
			if (!inactive)
			{
				MemoryCheck.assureCheckPoint(memoryCheckPoint, 0);
			}
		}

		/// <summary>
		/// A checkpoint is active only if all of its bits are set in the mask for the current alert
		/// level. Level 0 uses checkActive. For example, with mask "101" = 5, checkpoint 4 is
		/// active (5 &amp; 4 = 4) and checkpoint 2 is not. A checkpoint of 0 matches any mask.
		/// </summary>
		public static bool isActive(int memoryCheckPoint)
		{
			bool result;
			if (MemoryCheck.GLOBAL_OFF)
			{
				result = false;
			}
			else
			{
				int alertLevel = MemoryCheck.getAlertLevel();
				int actions;
				switch (alertLevel)
				{
				case 1:
					actions = MemoryCheck.actionsLevel1;
					break;
				case 2:
					actions = MemoryCheck.actionsLevel2;
					break;
				case 3:
					actions = MemoryCheck.actionsLevel3;
					break;
				default:
					if ((MemoryCheck.checkActive & memoryCheckPoint) == memoryCheckPoint)
					{
						return true;
					}
					return false;
				}
				if ((actions & memoryCheckPoint) == memoryCheckPoint)
				{
					return true;
				}
				result = false;
			}
			return result;
		}

		public static void activeCheck()
		{
			bool inactive = !MemoryCheck.isActive();
			if (!inactive)
			{
				MemoryCheck.activeCheckRun();
			}
		}

		/// <summary>
		/// Read without the class lock that setNodeId takes.
		/// </summary>
		public static string getNodeId()
		{
			return MemoryCheck.serverNodeId;
		}

		/// <summary>
		/// Returns the same statistic that decides the alert level, chosen by timePointType, as an
		/// int percentage.
		/// </summary>
		public static int getMeasuredValue()
		{
			int alertLevelIndex = MemoryCheck.getAlertLevelIndex();
			return MemoryCheck.getReportedPercentage(alertLevelIndex);
		}

		/// <summary>
		/// Reads the string right to left with place values 1, 2, 4 and so on. A '1' sets the bit,
		/// and any other character still uses up a place. For example, "101" gives 5 and "1x1" also
		/// gives 5. An empty string gives 0.
		/// </summary>
		private static int convertBinary(string binary)
		{
			int bitValue = 1;
			int value = 0;
			for (int position = binary.Length - 1; position >= 0; position--)
			{
				int character = binary[position];
				int bit = 0;
				switch (character)
				{
				case 48:
					bit = 0;
					break;
				case 49:
					bit = 1;
					break;
				}
				if (bit != 0)
				{
					value |= bitValue;
				}
				bitValue *= 2;
			}
			return value;
		}

		/// <summary>
		/// Reads the runtime figures and passes them on to updateLongRunningStats. This pre-check
		/// under the lock skips the sample if the last accepted one is younger than
		/// timePointMinMiliSeconds.
		/// </summary>
		private static void activeCheckRun()
		{
			long now = System2.currentTimeMillis();
			lock (MemoryCheck.MONITOR_LOCK)
			{
				if (now - MemoryCheck.startTime < (long)MemoryCheck.timePointMinMiliSeconds)
				{
					return;
				}
			}
			long freeMemory = Runtime.getRuntime().freeMemory();
			long maxMemory = Runtime.getRuntime().maxMemory();
			long totalMemory = Runtime.getRuntime().totalMemory();
			long usedMemory = totalMemory - freeMemory;
			// maxMemory is raised to at least totalMemory, so unallocated space is never computed
			// from a smaller maximum.
			if (maxMemory < totalMemory)
			{
				maxMemory = totalMemory;
			}
			// Example: max 1000 MB, total 600, free 200, reserved 100. Unallocated is 1000 - 600 -
			// 100 = 300, potential is 200 + 300 = 500 MB and used is 400, so the ratio is 100 *
			// 400 / 900 = 44.
			long unallocatedMemory = maxMemory - totalMemory - MemoryCheck.reservedMemory;
			if (unallocatedMemory < 0L)
			{
				unallocatedMemory = 0L;
			}
			long potentialMemory = freeMemory + unallocatedMemory;
			int usedRatio = (int)(100.0 * ((double)usedMemory / (double)(maxMemory - MemoryCheck.reservedMemory)));
			if (usedRatio > 100)
			{
				usedRatio = 100;
			}
			MemoryCheck.updateLongRunningStats(potentialMemory, usedRatio, freeMemory, totalMemory, maxMemory, usedMemory);
		}

		/// <summary>
		/// Classifies whichever statistic getAlertLevelIndex selects, reading the latest
		/// lastCheckResult.
		/// </summary>
		private static int getAlertLevel()
		{
			int alertLevelIndex = MemoryCheck.getAlertLevelIndex();
			return MemoryCheck.getAlertLevelForHeapPercentage(alertLevelIndex);
		}

		/// <summary>
		/// Tests the potential memory (index 0) from the last sample against the requested byte
		/// count. Retries take a fresh sample first, but that sample is still subject to the
		/// minimum interval. If the amount falls short and tries remain, it sleeps one second and
		/// recurses with currentTry + 1. Otherwise it hands over to processResult, which throws
		/// only when throwException is set.
		/// </summary>
		private static void assureAvailabilityInternal(int minimumFreeMemoryInBytes, bool throwException, int currentTry, int checkPoint)
		{
			bool inactive = !MemoryCheck.isActive(1);
			if (!inactive)
			{
				if (currentTry > 0)
				{
					MemoryCheck.activeCheckRun();
				}
				long[] lastResult = MemoryCheck.getLastResult();
				long stillFreeMemory = lastResult[0];
				if (stillFreeMemory < (long)minimumFreeMemoryInBytes)
				{
					if (currentTry < MemoryCheck.MAX_TRIES)
					{
						try
						{
							Thread.sleep(1000L);
						}
						catch (InterruptedException)
						{
							// If the sleep is interrupted, the shortfall is reported at once. In
							// the throwing mode this ends the call. In the non-throwing mode it
							// only prints, and the retry still follows.
							MemoryCheck.processResult(minimumFreeMemoryInBytes, throwException, stillFreeMemory, checkPoint);
						}
						MemoryCheck.assureAvailabilityInternal(minimumFreeMemoryInBytes, throwException, currentTry + 1, checkPoint);
					}
					else
					{
						MemoryCheck.processResult(minimumFreeMemoryInBytes, throwException, stillFreeMemory, checkPoint);
					}
				}
			}
		}

		/// <summary>
		/// Non-throwing variant: a shortfall is only printed.
		/// </summary>
		public static void checkAvailability(int minimumFreeMemoryInBytes, int checkPoint)
		{
			bool inactive = !MemoryCheck.isActive(1);
			if (!inactive)
			{
				MemoryCheck.assureAvailabilityInternal(minimumFreeMemoryInBytes, false, 0, checkPoint);
			}
		}

		/// <summary>
		/// Throwing variant: a shortfall after the retry ends in NotEnoughMemoryException.
		/// </summary>
		public static void assureAvailability(int minimumFreeMemoryInBytes, int checkPoint)
		{
			bool inactive = !MemoryCheck.isActive(1);
			if (!inactive)
			{
				MemoryCheck.assureAvailabilityInternal(minimumFreeMemoryInBytes, true, 0, checkPoint);
			}
		}

		/// <summary>
		/// Takes a fresh sample and classifies it. At level 0 it returns. At a nonzero level it
		/// throws if the window's spread (max minus min ratio) is at or below that level's
		/// minimumDelta, so steadily high usage fails fast. Otherwise, if the checkpoint is in the
		/// level's action mask, it either throws at once (checkpoint also in checkActive), waits a
		/// second and re-evaluates, or throws when the tries are used up.
		/// </summary>
		private static void assureCheckPoint(int chekpoint, int currentTry)
		{
			bool active = MemoryCheck.isActive(chekpoint);
			int alertLevel = MemoryCheck.getAlertLevel();
			if (!active)
			{
				return;
			}
			if (active)
			{
				MemoryCheck.activeCheckRun();
			}
			MemoryCheck.assureAvailabilityInternal(0, true, 0, chekpoint);
			alertLevel = MemoryCheck.getAlertLevel();
			int actions;
			switch (alertLevel)
			{
			case 1:
				actions = MemoryCheck.actionsLevel1;
				break;
			case 2:
				actions = MemoryCheck.actionsLevel2;
				break;
			case 3:
				actions = MemoryCheck.actionsLevel3;
				break;
			default:
				return;
			}
			if (alertLevel > 0)
			{
				// Example: min ratio 78 and max 85 give a delta of 7. At level 2 with minimumDelta
				// "10,10,10", 7 <= 10, so it throws.
				long delta = MemoryCheck.lastCheckResult[7] - MemoryCheck.lastCheckResult[6];
				switch (alertLevel)
				{
				case 1:
					if (delta <= (long)MemoryCheck.minimumDelta[0])
					{
						// Each throw here is preceded by a fresh sample and a printout, so the log
						// shows the memory state at failure.
						MemoryCheck.activeCheckRun();
						MemoryCheck.printMemory();
						NotEnoughMemoryException.initializeClass();
						throw new NotEnoughMemoryException(chekpoint, alertLevel);
					}
					break;
				case 2:
					if (delta <= (long)MemoryCheck.minimumDelta[1])
					{
						MemoryCheck.activeCheckRun();
						MemoryCheck.printMemory();
						NotEnoughMemoryException.initializeClass();
						throw new NotEnoughMemoryException(chekpoint, alertLevel);
					}
					break;
				case 3:
					if (delta <= (long)MemoryCheck.minimumDelta[2])
					{
						MemoryCheck.activeCheckRun();
						MemoryCheck.printMemory();
						NotEnoughMemoryException.initializeClass();
						throw new NotEnoughMemoryException(chekpoint, alertLevel);
					}
					break;
				}
			}
			if ((actions & chekpoint) == chekpoint)
			{
				if (currentTry < MemoryCheck.MAX_TRIES)
				{
					if ((MemoryCheck.checkActive & chekpoint) == chekpoint)
					{
						MemoryCheck.activeCheckRun();
						MemoryCheck.printMemory();
						NotEnoughMemoryException.initializeClass();
						throw new NotEnoughMemoryException(chekpoint, alertLevel);
					}
					try
					{
						Thread.sleep(1000L);
					}
					catch (InterruptedException)
					{
						MemoryCheck.activeCheckRun();
						MemoryCheck.printMemory();
						NotEnoughMemoryException.initializeClass();
						throw new NotEnoughMemoryException(chekpoint, alertLevel);
					}
					// The recursion re-enters with isActive, so a retry returns quietly if the
					// level has meanwhile dropped to 0 or the checkpoint is no longer in the mask.
					MemoryCheck.assureCheckPoint(chekpoint, currentTry + 1);
				}
				else
				{
					MemoryCheck.activeCheckRun();
					MemoryCheck.printMemory();
					NotEnoughMemoryException.initializeClass();
					throw new NotEnoughMemoryException(chekpoint, alertLevel);
				}
			}
		}

		private static void printMemory()
		{
			bool inactive = !MemoryCheck.isActive(1);
			if (!inactive)
			{
				MemoryCheck.printMemoryStats(MemoryCheck.getLastResult(), 0);
			}
		}

		/// <summary>
		/// Returns a 15-element copy under the lock, so callers can index it freely while sampling
		/// replaces the field. After a sample has been taken, only the first 12 entries carry data
		/// and the rest stay 0. When inactive it returns all zeros.
		/// </summary>
		public static long[] getLastResult()
		{
			bool inactive = !MemoryCheck.isActive(1);
			long[] result;
			if (inactive)
			{
				result = new long[15];
			}
			else
			{
				long[] copy = new long[15];
				lock (MemoryCheck.MONITOR_LOCK)
				{
					for (int i = 0; i < MemoryCheck.lastCheckResult.Length; i++)
					{
						copy[i] = MemoryCheck.lastCheckResult[i];
					}
				}
				result = copy;
			}
			return result;
		}

		/// <summary>
		/// Prints the required, free and remaining amounts in MB, truncated by integer division. It
		/// throws when asked to; otherwise it returns the remaining bytes, which are negative when
		/// short.
		/// </summary>
		private static long processResult(int minimumFreeMemoryInBytes, bool throwException, long stillFreeMemory, int checkPoint)
		{
			long leftAfter = stillFreeMemory - minimumFreeMemoryInBytes;
			BiConsole.@out.println(new StringBuilder("Estimation capacity required: ").append(minimumFreeMemoryInBytes / 1024 / 1024).append(" MB, still free ").append(stillFreeMemory / 1024L / 1024L).append(" MB, left after ").append((stillFreeMemory - minimumFreeMemoryInBytes) / 1024L / 1024L).append(" MB").ToString());
			if (throwException)
			{
				MemoryCheck.activeCheckRun();
				MemoryCheck.printMemory();
				NotEnoughMemoryException.initializeClass();
				throw new NotEnoughMemoryException(checkPoint, MemoryCheck.getAlertLevel());
			}
			return leftAfter;
		}

		/// <summary>
		/// Agrees with the GLOBAL_OFF setting that init makes, unless setOff was called afterwards.
		/// </summary>
		public static bool isActive()
		{
			bool result;
			if (MemoryCheck.GLOBAL_OFF)
			{
				result = false;
			}
			else if (MemoryCheck.checkActive > 0)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Rebuilds all aggregates from the window under the lock, then prints outside it. The
		/// interval is checked again inside the same lock that advances startTime, so of two
		/// threads passing the first check, only one records a sample. The aggregates are seeded
		/// with the current ratio before the loop.
		/// </summary>
		private static void updateLongRunningStats(long potentialMemory, int ratio, long freeTemp, long totalMemory, long internalMaxMemory, long usedMemory)
		{
			long now = System2.currentTimeMillis();
			lock (MemoryCheck.MONITOR_LOCK)
			{
				if (now - MemoryCheck.startTime < (long)MemoryCheck.timePointMinMiliSeconds)
				{
					return;
				}
			}
			int minRatioIndex = -1;
			int maxRatioIndex = -1;
			int medCount = 1;
			int medLastCount = 1;
			int adapted = 0;
			lock (MemoryCheck.MONITOR_LOCK)
			{
				if (now - MemoryCheck.startTime < (long)MemoryCheck.timePointMinMiliSeconds)
				{
					return;
				}
				MemoryCheck.ratio = ratio;
				MemoryCheck.maxRatio = MemoryCheck.ratio;
				MemoryCheck.minRatio = MemoryCheck.ratio;
				MemoryCheck.medRatio = MemoryCheck.ratio;
				MemoryCheck.maxRatioLast = MemoryCheck.ratio;
				MemoryCheck.minRatioLast = MemoryCheck.ratio;
				MemoryCheck.medRatioLast = MemoryCheck.ratio;
				MemoryCheck.startTime = now;
				MemoryStats memoryStats = null;
				int statsCount = MemoryCheck.lastStats.size();
				// A full window recycles its oldest entry, so lastStats never grows beyond
				// timePointNumber.
				bool full = statsCount >= MemoryCheck.timePointNumber;
				if (full)
				{
					memoryStats = (MemoryStats)MemoryCheck.lastStats.remove(0);
				}
				if (memoryStats == null)
				{
					memoryStats = new MemoryStats(ratio);
				}
				else
				{
					memoryStats.reset(ratio);
				}
				MemoryCheck.lastStats.add(memoryStats);
				statsCount = MemoryCheck.lastStats.size();
				// The loop skips index 0 (oldest) and the last index (the new sample, already in
				// the seeds). The averages add only entries that differ from the running min and
				// max at that step, with medCount starting at 1 for the seed.
				for (int i = 1; i < statsCount - 1; i++)
				{
					MemoryStats entry = (MemoryStats)MemoryCheck.lastStats.get(i);
					int entryRatio = entry.getRatio();
					MemoryCheck.maxRatio = Math.max(MemoryCheck.maxRatio, entryRatio);
					MemoryCheck.minRatio = Math.min(MemoryCheck.minRatio, entryRatio);
					if (entryRatio != MemoryCheck.minRatio && entryRatio != MemoryCheck.maxRatio)
					{
						MemoryCheck.medRatio += entryRatio;
						medCount++;
					}
					// In a full window, the first entries within the first timePointNumberPercent
					// indexes that equal the previous max (index 7) and min (index 6) are marked
					// for removal. The continue also keeps them out of the recent aggregates.
					if (full && i <= MemoryCheck.timePointNumberPercent)
					{
						if (maxRatioIndex == -1 && entryRatio == MemoryCheck.lastCheckResult[7])
						{
							maxRatioIndex = i;
							continue;
						}
						if (minRatioIndex == -1 && entryRatio == MemoryCheck.lastCheckResult[6])
						{
							minRatioIndex = i;
							continue;
						}
					}
					// Entries from timePointNumberLastPercent onward form the recent part of the
					// window. With the defaults of 20 and 16, that is indexes 16 to 18.
					if (full && i >= MemoryCheck.timePointNumberLastPercent)
					{
						MemoryCheck.maxRatioLast = Math.max(MemoryCheck.maxRatioLast, entryRatio);
						MemoryCheck.minRatioLast = Math.min(MemoryCheck.minRatioLast, entryRatio);
						if (entryRatio != MemoryCheck.minRatioLast && entryRatio != MemoryCheck.maxRatioLast)
						{
							MemoryCheck.medRatioLast += entryRatio;
							medLastCount++;
						}
					}
				}
				// Dropping these entries leaves the window below full, so the next sample is
				// appended without recycling.
				if (maxRatioIndex != -1)
				{
					MemoryCheck.lastStats.remove(maxRatioIndex);
				}
				if (minRatioIndex != -1)
				{
					MemoryCheck.lastStats.remove(minRatioIndex);
				}
				if (medCount > 1)
				{
					MemoryCheck.medRatio = MemoryCheck.medRatio / medCount;
				}
				// The recent average is blended 1:1 with the whole-window average. For example, an
				// overall average of 50 and a recent average of 70 give a smoothed ratio of 60.
				// With no recent entries, the recent values mirror the whole-window ones.
				if (medLastCount > 1)
				{
					MemoryCheck.medRatioLast = MemoryCheck.medRatioLast / medLastCount;
					MemoryCheck.medRatio = (MemoryCheck.medRatio + MemoryCheck.medRatioLast * 1) / 2;
				}
				else
				{
					MemoryCheck.medRatioLast = MemoryCheck.medRatio;
					MemoryCheck.minRatioLast = MemoryCheck.minRatio;
					MemoryCheck.maxRatioLast = MemoryCheck.maxRatio;
				}
				MemoryCheck.lastCheckResult = new long[12]
				{
					potentialMemory,
					(long)ratio,
					freeTemp,
					totalMemory,
					internalMaxMemory,
					usedMemory,
					(long)MemoryCheck.minRatio,
					(long)MemoryCheck.maxRatio,
					(long)MemoryCheck.medRatio,
					(long)MemoryCheck.minRatioLast,
					(long)MemoryCheck.maxRatioLast,
					(long)MemoryCheck.medRatioLast
				};
				// Index 8 is the smoothed ratio and index 9 holds minRatioLast. If their levels
				// are more than one step apart (for example 0 and 2), the smoothed ratio is
				// replaced by the recent average and the array is rebuilt with adapted = 1.
				int medLevel = MemoryCheck.getAlertLevelForHeapPercentage(8);
				int medLastLevel = MemoryCheck.getAlertLevelForHeapPercentage(9);
				if (Math.abs(medLastLevel - medLevel) > 1)
				{
					MemoryCheck.medRatio = MemoryCheck.medRatioLast;
					MemoryCheck.lastCheckResult = new long[12]
					{
						potentialMemory,
						(long)ratio,
						freeTemp,
						totalMemory,
						internalMaxMemory,
						usedMemory,
						(long)MemoryCheck.minRatio,
						(long)MemoryCheck.maxRatio,
						(long)MemoryCheck.medRatio,
						(long)MemoryCheck.minRatioLast,
						(long)MemoryCheck.maxRatioLast,
						(long)MemoryCheck.medRatioLast
					};
					adapted = 1;
				}
				// If usage is not falling and the recent max clears the level 3 threshold plus the
				// margin, the smoothed values jump to that max (adapted = 2). For example, a
				// threshold of 90, a margin of 2 and a recent max of 95 give 95 > 92. With the
				// default thresholds of 101 this never happens.
				if (ratio >= MemoryCheck.medRatioLast && MemoryCheck.maxRatioLast > MemoryCheck.alertLevels[2] + MemoryCheck.timePointMaxLevel)
				{
					MemoryCheck.medRatio = MemoryCheck.maxRatioLast;
					MemoryCheck.medRatioLast = MemoryCheck.maxRatioLast;
					MemoryCheck.lastCheckResult = new long[12]
					{
						potentialMemory,
						(long)ratio,
						freeTemp,
						totalMemory,
						internalMaxMemory,
						usedMemory,
						(long)MemoryCheck.minRatio,
						(long)MemoryCheck.maxRatio,
						(long)MemoryCheck.medRatio,
						(long)MemoryCheck.minRatioLast,
						(long)MemoryCheck.maxRatioLast,
						(long)MemoryCheck.medRatioLast
					};
					adapted = 2;
				}
			}
			MemoryCheck.printMemoryStats(MemoryCheck.lastCheckResult, adapted);
		}

		/// <summary>
		/// Threshold lookup from highest to lowest, so the highest level whose threshold is reached
		/// wins. For example, with "70,80,90", a value of 85 gives level 2 and a value of 69 gives
		/// level 0.
		/// </summary>
		private static int getAlertLevelForHeapPercentage(int indexType)
		{
			int level3 = MemoryCheck.alertLevels[2];
			int level2 = MemoryCheck.alertLevels[1];
			int level1 = MemoryCheck.alertLevels[0];
			long percentage;
			lock (MemoryCheck.MONITOR_LOCK)
			{
				percentage = MemoryCheck.lastCheckResult[indexType];
			}
			int result;
			if (percentage >= (long)level3)
			{
				result = 3;
			}
			else if (percentage >= (long)level2)
			{
				result = 2;
			}
			else if (percentage >= (long)level1)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Converts to whole MB (1048576 bytes). Used MB is derived as total minus free in MB
		/// rather than read from index 5. The columns follow the header, ending with the adapted
		/// flag (0, 1 or 2).
		/// </summary>
		private static void printMemoryStats(long[] curCheckResult, int adapted)
		{
			int mb = 1048576;
			long freeMb = curCheckResult[2] / (long)mb;
			long maxMb = curCheckResult[4] / (long)mb;
			long totalMb = curCheckResult[3] / (long)mb;
			long usedMb = totalMb - freeMb;
			if (BiConsole.isOn())
			{
				StringBuilder stringBuilder = new StringBuilder("__MEMORY [MAX/TOTAL/FREE/POTENTIAL/USED/'RATIO/MIN/MAX/*MED/MIN/MAX/*MED/?ADJ] | ").append(maxMb).append(" | ").append(totalMb).append(" | ").append(freeMb).append(" | ");
				long potentialMb = curCheckResult[0] / (long)mb;
				BiConsole.@out.println(stringBuilder.append(potentialMb).append(" | ").append(usedMb).append(" | ").append(curCheckResult[1]).append(" % | ").append(curCheckResult[6]).append(" % | ").append(curCheckResult[7]).append(" % | ").append(curCheckResult[8]).append(" % | ").append(curCheckResult[9]).append(" % | ").append(curCheckResult[10]).append(" % | ").append(curCheckResult[11]).append(" % | ").append(adapted).ToString());
			}
		}

		/// <summary>
		/// The default of 8 also covers any timePointType outside 0 to 2, although init keeps it
		/// within that range.
		/// </summary>
		private static int getAlertLevelIndex()
		{
			int result = 8;
			switch (MemoryCheck.timePointType)
			{
			case 0:
				result = 6;
				break;
			case 1:
				result = 8;
				break;
			case 2:
				result = 7;
				break;
			}
			return result;
		}

		private static int getReportedPercentage(int indexType)
		{
			long percentage;
			lock (MemoryCheck.MONITOR_LOCK)
			{
				percentage = MemoryCheck.lastCheckResult[indexType];
			}
			return (int)percentage;
		}

		/// <summary>
		/// Defaults leave monitoring off (GLOBAL_OFF true, checkActive 0) with unreachable
		/// thresholds. startTime starts at load time, so no sample is accepted within the first
		/// timePointMinMiliSeconds.
		/// </summary>
		static MemoryCheck()
		{
			MemoryCheck.DEF_ALERT_LEVELS = new int[]
			{
				101,
				101,
				101
			};
			MemoryCheck.DEF_MINIMUM_DELTA = new int[]
			{
				100,
				100,
				100
			};
			MemoryCheck.GLOBAL_OFF = true;
			MemoryCheck.MONITOR_LOCK = new Object();
			MemoryCheck.MAX_TRIES = 1;
			MemoryCheck.lastCheckResult = new long[15];
			MemoryCheck.timePointNumber = 20;
			MemoryCheck.timePointNumberPercent = MemoryCheck.timePointNumber / 2;
			MemoryCheck.timePointNumberLastPercent = MemoryCheck.timePointNumber - MemoryCheck.timePointNumber / 5;
			MemoryCheck.timePointType = 1;
			MemoryCheck.timePointMinMiliSeconds = MINIMUM_CHECK_TIME;
			MemoryCheck.timePointMaxLevel = 2;
			MemoryCheck.lastStats = new ArrayList(MemoryCheck.timePointNumber);
			MemoryCheck.checkActive = 0;
			MemoryCheck.reservedMemory = 0L;
			MemoryCheck.alertLevels = MemoryCheck.DEF_ALERT_LEVELS;
			MemoryCheck.minimumDelta = MemoryCheck.DEF_MINIMUM_DELTA;
			MemoryCheck.actionsLevel1 = 0;
			MemoryCheck.actionsLevel2 = 0;
			MemoryCheck.actionsLevel3 = 0;
			MemoryCheck.initTime = System2.currentTimeMillis();
			MemoryCheck.startTime = System2.currentTimeMillis();
			MemoryCheck.maxRatio = 0;
			MemoryCheck.minRatio = 0;
			MemoryCheck.medRatio = 0;
			MemoryCheck.maxRatioLast = 0;
			MemoryCheck.minRatioLast = 0;
			MemoryCheck.medRatioLast = 0;
			MemoryCheck.ratio = 0;
			MemoryCheck.serverNodeId = "UNKNOWN-NODE";
		}

		public MemoryCheck()
		{
		}

		/// <summary>
		/// Parses the configuration under the class lock and takes a first sample, which the
		/// interval check skips if the last accepted sample, or class load, was too recent. Invalid
		/// fields fall back to defaults one by one rather than failing.
		/// </summary>
		public static void init(string nodeId, string checkActive, string timePoints, string minimumDelta, int reservedMemoryMb, string alertLevels, string actionsLevel1, string actionsLevel2, string actionsLevel3)
		{
			Class classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(MemoryCheck).TypeHandle);
			lock (classLock)
			{
				MemoryCheck.o_nodeId = nodeId;
				MemoryCheck.o_checkActive = checkActive;
				MemoryCheck.o_timePoints = timePoints;
				MemoryCheck.o_minimumDelta = minimumDelta;
				MemoryCheck.o_reservedMemoryMb = reservedMemoryMb;
				MemoryCheck.o_alertLevels = alertLevels;
				MemoryCheck.o_actionsLevel1 = actionsLevel1;
				MemoryCheck.o_actionsLevel2 = actionsLevel2;
				MemoryCheck.o_actionsLevel3 = actionsLevel3;
				MemoryCheck.serverNodeId = nodeId;
				// checkActive both enables monitoring (when above 0) and serves as the level 0
				// checkpoint mask.
				MemoryCheck.checkActive = MemoryCheck.convertBinary(checkActive);
				if (MemoryCheck.checkActive > 0)
				{
					MemoryCheck.GLOBAL_OFF = false;
				}
				else
				{
					MemoryCheck.GLOBAL_OFF = true;
				}
				// At least seven comma-separated fields are needed, and only the first six are
				// read. Java's split drops trailing empty fields, so a seventh field left empty
				// fails this test and the fallback of 30/15/20 is used.
				if (timePoints.Contains(MemoryCheck.STRING_COMA) && String.instancehelper_split(timePoints, MemoryCheck.STRING_COMA).Length >= 7)
				{
					string[] parts = String.instancehelper_split(timePoints, MemoryCheck.STRING_COMA);
					try
					{
						MemoryCheck.timePointNumber = Integer.parseInt(parts[0]);
					}
					catch (NumberFormatException)
					{
						MemoryCheck.timePointNumber = 20;
					}
					int percent;
					try
					{
						percent = Integer.parseInt(parts[1]);
					}
					catch (NumberFormatException)
					{
						percent = 50;
					}
					if (percent < 0 || percent > 99)
					{
						percent = 50;
					}
					// Example: "20,50,20,1,3000,2,0" gives a window of 20, a search bound of 20 *
					// 0.5 = 10 and a recent start of 20 - 4 = 16.
					MemoryCheck.timePointNumberPercent = (int)(MemoryCheck.timePointNumber * (percent / 100.0));
					int lastPercent;
					try
					{
						lastPercent = Integer.parseInt(parts[2]);
					}
					catch (NumberFormatException)
					{
						lastPercent = 20;
					}
					if (lastPercent < 0 || lastPercent > 99)
					{
						lastPercent = 20;
					}
					MemoryCheck.timePointNumberLastPercent = MemoryCheck.timePointNumber - (int)(MemoryCheck.timePointNumber * (lastPercent / 100.0));
					// Recreating the list discards every sample collected before the new window
					// size took effect.
					MemoryCheck.lastStats = new ArrayList(MemoryCheck.timePointNumber);
					try
					{
						MemoryCheck.timePointType = Integer.parseInt(parts[3]);
						if (MemoryCheck.timePointType < 0 || MemoryCheck.timePointType > 2)
						{
							MemoryCheck.timePointType = 1;
						}
					}
					catch (NumberFormatException)
					{
						MemoryCheck.timePointType = 1;
					}
					try
					{
						MemoryCheck.timePointMinMiliSeconds = Integer.parseInt(parts[4]);
						if (MemoryCheck.timePointMinMiliSeconds < 0)
						{
							MemoryCheck.timePointMinMiliSeconds = MINIMUM_CHECK_TIME;
						}
					}
					catch (NumberFormatException)
					{
						MemoryCheck.timePointMinMiliSeconds = MINIMUM_CHECK_TIME;
					}
					try
					{
						MemoryCheck.timePointMaxLevel = Integer.parseInt(parts[5]);
						if (MemoryCheck.timePointMaxLevel < 0 || MemoryCheck.timePointMaxLevel > 100)
						{
							MemoryCheck.timePointMaxLevel = 2;
						}
					}
					catch (NumberFormatException)
					{
						MemoryCheck.timePointMaxLevel = 2;
					}
				}
				else
				{
					MemoryCheck.timePointNumber = 30;
					MemoryCheck.timePointNumberPercent = MemoryCheck.timePointNumber / 2;
					MemoryCheck.timePointNumberLastPercent = MemoryCheck.timePointNumber - MemoryCheck.timePointNumber / 3;
					MemoryCheck.timePointType = 1;
					MemoryCheck.timePointMinMiliSeconds = MINIMUM_CHECK_TIME;
					MemoryCheck.timePointMaxLevel = 2;
				}
				// Needs exactly three values, one per alert level. An unparsable value becomes 0,
				// which fails a level only when its spread is 0.
				if (minimumDelta.Contains(MemoryCheck.STRING_COMA) && String.instancehelper_split(minimumDelta, MemoryCheck.STRING_COMA).Length == 3)
				{
					string[] deltaParts = String.instancehelper_split(minimumDelta, MemoryCheck.STRING_COMA);
					MemoryCheck.minimumDelta = new int[deltaParts.Length];
					for (int i = 0; i < deltaParts.Length; i++)
					{
						try
						{
							MemoryCheck.minimumDelta[i] = Integer.valueOf(deltaParts[i]).intValue();
						}
						catch (Exception)
						{
							MemoryCheck.minimumDelta[i] = 0;
						}
					}
				}
				else
				{
					MemoryCheck.minimumDelta = MemoryCheck.DEF_MINIMUM_DELTA;
				}
				if (reservedMemoryMb >= 0)
				{
					// The cast to long comes before the multiplication, so large MB values do not
					// overflow int.
					MemoryCheck.reservedMemory = (long)reservedMemoryMb * 1024L * 1024L;
				}
				else
				{
					MemoryCheck.reservedMemory = 0L;
				}
				// Needs exactly three integers in non-decreasing order, such as "70,80,90".
				// "90,80,70" or a parse error falls back to the defaults.
				if (alertLevels.Contains(MemoryCheck.STRING_COMA))
				{
					string[] levelParts = String.instancehelper_split(alertLevels, MemoryCheck.STRING_COMA);
					if (levelParts.Length != 3)
					{
						MemoryCheck.alertLevels = MemoryCheck.DEF_ALERT_LEVELS;
					}
					else
					{
						MemoryCheck.alertLevels = new int[levelParts.Length];
						try
						{
							for (int i = 0; i < levelParts.Length; i++)
							{
								MemoryCheck.alertLevels[i] = Integer.parseInt(levelParts[i]);
							}
						}
						catch (Exception)
						{
							MemoryCheck.alertLevels = MemoryCheck.DEF_ALERT_LEVELS;
						}
						if (MemoryCheck.alertLevels[0] > MemoryCheck.alertLevels[1] || MemoryCheck.alertLevels[1] > MemoryCheck.alertLevels[2])
						{
							MemoryCheck.alertLevels = MemoryCheck.DEF_ALERT_LEVELS;
						}
					}
				}
				else
				{
					MemoryCheck.alertLevels = MemoryCheck.DEF_ALERT_LEVELS;
				}
				MemoryCheck.actionsLevel1 = MemoryCheck.convertBinary(actionsLevel1);
				MemoryCheck.actionsLevel2 = MemoryCheck.convertBinary(actionsLevel2);
				MemoryCheck.actionsLevel3 = MemoryCheck.convertBinary(actionsLevel3);
				// Takes an initial sample so the level reflects the new settings, unless the
				// minimum interval has not yet passed.
				MemoryCheck.activeCheckRun();
			}
		}

		/// <summary>
		/// The MB to bytes conversion is done in int, so MB must stay below 2048.
		/// </summary>
		public static void checkAvailabilityMb(int MB, int checkPoint)
		{
			bool inactive = !MemoryCheck.isActive(1);
			if (!inactive)
			{
				MemoryCheck.checkAvailability(MB * 1024 * 1024, checkPoint);
			}
		}

		public static void assureAvailabilityMb(int MB, int checkPoint)
		{
			bool inactive = !MemoryCheck.isActive(1);
			if (!inactive)
			{
				MemoryCheck.assureAvailability(MB * 1024 * 1024, checkPoint);
			}
		}

		/// <summary>
		/// If the requested growth fits within capacity, capacity is returned unchanged. Otherwise
		/// it demands extensionCalculation + capacity bytes of potential memory, with a forced
		/// fresh sample and no retry (the try count exceeds MAX_TRIES), and returns
		/// extensionCalculation. For example, length 90, add 20 and capacity 100 require 110 &gt;
		/// 100. The inactive case returns int.MaxValue.
		/// </summary>
		public static int assureMemory(int addLength, int capacity, int currentLength, int extensionCalculation, int checkPoint)
		{
			bool inactive = !MemoryCheck.isActive(1);
			int result;
			if (inactive)
			{
				result = int.MaxValue;
			}
			else
			{
				int requiredLength = currentLength + addLength;
				if (capacity < requiredLength)
				{
					int extension = extensionCalculation;
					MemoryCheck.assureAvailabilityInternal(extension + capacity, true, MemoryCheck.MAX_TRIES + 1, checkPoint);
					result = extension;
				}
				else
				{
					result = capacity;
				}
			}
			return result;
		}

		/// <summary>
		/// Builds a CRLF text report under MONITOR_LOCK. The nested getAlertLevel and getLastResult
		/// calls re-enter that same lock, which Monitor allows on one thread. Action masks print as
		/// decimals, for example "101" as 5. The raw init strings are listed at the end.
		/// </summary>
		public static string printRunToString()
		{
			string report = "";
			lock (MemoryCheck.MONITOR_LOCK)
			{
				report = new StringBuilder(String.valueOf(report)).append("\r\n").ToString();
				report = new StringBuilder(String.valueOf(report)).append("\r\n").ToString();
				report = new StringBuilder(String.valueOf(report)).append(" Active : ").ToString();
				report = new StringBuilder(String.valueOf(report)).append(MemoryCheck.isActive()).ToString();
				report = new StringBuilder(String.valueOf(report)).append("\r\n").ToString();
				if (MemoryCheck.isActive())
				{
					report = new StringBuilder(String.valueOf(report)).append("\r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append("\r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append(" Actual Alert Level \r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append(MemoryCheck.getAlertLevel()).ToString();
					report = new StringBuilder(String.valueOf(report)).append("\r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append("\r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append(" Memory Check Array \r\n").ToString();
					for (int i = 0; i < MemoryCheck.lastStats.size(); i++)
					{
						MemoryStats memoryStats = (MemoryStats)MemoryCheck.lastStats.get(i);
						report = new StringBuilder(String.valueOf(report)).append(i).ToString();
						report = new StringBuilder(String.valueOf(report)).append(" : ").ToString();
						report = new StringBuilder(String.valueOf(report)).append(memoryStats.getRatio()).ToString();
						report = new StringBuilder(String.valueOf(report)).append("\r\n").ToString();
					}
					report = new StringBuilder(String.valueOf(report)).append("\r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append("\r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append(" Memory Statistics\r\n").ToString();
					int mb = 1048576;
					long[] lastResult = MemoryCheck.getLastResult();
					long freeMb = lastResult[2] / (long)mb;
					long maxMb = lastResult[4] / (long)mb;
					long totalMb = lastResult[3] / (long)mb;
					long usedMb = totalMb - freeMb;
					// Same columns as printMemoryStats, but no adapted value follows the final
					// separator.
					StringBuilder stringBuilder = new StringBuilder(String.valueOf(report)).append("[MAX/TOTAL/FREE/POTENTIAL/USED/'RATIO/MIN/MAX/*MED/MIN/MAX/*MED/?ADJ] | ").append(maxMb).append(" | ").append(totalMb).append(" | ").append(freeMb).append(" | ");
					long potentialMb = lastResult[0] / (long)mb;
					report = stringBuilder.append(potentialMb).append(" | ").append(usedMb).append(" | ").append(lastResult[1]).append(" % | ").append(lastResult[6]).append(" % | ").append(lastResult[7]).append(" % | ").append(lastResult[8]).append(" % | ").append(lastResult[9]).append(" % | ").append(lastResult[10]).append(" % | ").append(lastResult[11]).append(" % | ").ToString();
					report = new StringBuilder(String.valueOf(report)).append("\r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append("\r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append(" Alert Levels \r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append("3: ").append(MemoryCheck.alertLevels[2]).append("\r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append("2: ").append(MemoryCheck.alertLevels[1]).append("\r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append("1: ").append(MemoryCheck.alertLevels[0]).append("\r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append("\r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append("\r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append(" Actions Defined \r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append("3: ").append(MemoryCheck.actionsLevel3).append("\r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append("2: ").append(MemoryCheck.actionsLevel2).append("\r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append("1: ").append(MemoryCheck.actionsLevel1).append("\r\n").ToString();
					report = new StringBuilder(String.valueOf(report)).append("0: ").append(MemoryCheck.checkActive).append("\r\n").ToString();
				}
				report = new StringBuilder(String.valueOf(report)).append("\r\n").ToString();
				report = new StringBuilder(String.valueOf(report)).append("\r\n").ToString();
				report = new StringBuilder(String.valueOf(report)).append(" Original Definition \r\n").ToString();
				report = new StringBuilder(String.valueOf(report)).append("\r\nNode Id: ").append(MemoryCheck.o_nodeId).ToString();
				report = new StringBuilder(String.valueOf(report)).append("\r\nChecks Active (RSWR_MEMORY_CHECK_ACTIVE): ").append(MemoryCheck.o_checkActive).ToString();
				report = new StringBuilder(String.valueOf(report)).append("\r\nTime Points (RSWR_JAVA_MEMORY_CHECK_POINTS): ").append(MemoryCheck.o_timePoints).ToString();
				report = new StringBuilder(String.valueOf(report)).append("\r\nMinimum Delta (RSWR_JAVA_MEMORY_MIN_DELTA): ").append(MemoryCheck.o_minimumDelta).ToString();
				report = new StringBuilder(String.valueOf(report)).append("\r\nReserved Memory (RSWR_JAVA_MEMORY_RESERVED): ").append(MemoryCheck.o_reservedMemoryMb).ToString();
				report = new StringBuilder(String.valueOf(report)).append("\r\nAlert Levels (RSWR_JAVA_MEMORY_ALERT_LEVELS): ").append(MemoryCheck.o_alertLevels).ToString();
				report = new StringBuilder(String.valueOf(report)).append("\r\nLevel 1 Actions (RSWR_JAVA_MEMORY_ACTIONS_L1): ").append(MemoryCheck.o_actionsLevel1).ToString();
				report = new StringBuilder(String.valueOf(report)).append("\r\nLevel 2 Actions (RSWR_JAVA_MEMORY_ACTIONS_L2): ").append(MemoryCheck.o_actionsLevel2).ToString();
				report = new StringBuilder(String.valueOf(report)).append("\r\nLevel 3 Actions (RSWR_JAVA_MEMORY_ACTIONS_L3): ").append(MemoryCheck.o_actionsLevel3).ToString();
			}
			return report;
		}

		/// <summary>
		/// Takes the same class lock as init, so it cannot interleave with a configuration change.
		/// </summary>
		public static void setNodeId(string nodeId)
		{
			Class classLock = ikvm.runtime.Util.getClassFromTypeHandle(typeof(MemoryCheck).TypeHandle);
			lock (classLock)
			{
				MemoryCheck.serverNodeId = nodeId;
			}
		}
	}
}
