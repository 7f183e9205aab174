using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.common.utils
{
  /// <summary>
  /// Tickers are used to record the time so single blocks of codes and their runtime so bottlenecks can be tracked.
  /// Typical usage of this class:
  /// CoTicker.StaticStart();
  /// // do some stuff
  /// CoTicker.StaticNextEntry("first big function");
  /// // do some stuff
  /// CoTicker.StaticNextEntry("second big function");
  /// </summary>
  public class CoTicker
  {
    /// <summary>
    /// Shared instance for keyed timers; msMain is a separate instance for sequential entries.
    /// </summary>
    private static CoTicker msTimer = new CoTicker();

    private static CoTicker msMain;

    private DateTime time1;

    private Dictionary<string, long> mTickerKeys = new Dictionary<string, long>();

    private Dictionary<string, double> mSumTickerKeys = new Dictionary<string, double>();

    public static void StaticStart(string logEntry)
    {
      StaticStart();
      msMain.Start(logEntry);
    }

    public static void StaticStart()
    {
      msMain = new CoTicker();
      msMain.Start();
    }

    public static double StaticNextEntry(string logEntry, CoLogger.Severity iSeverity)
    {
      // If no timer was started, this call starts one and returns 0 rather than an elapsed time.
      if (msMain == null)
      {
        StaticStart(logEntry);
        return 0;
      }

      return msMain.NextEntry(logEntry,iSeverity);
    }

    public static double StaticNextEntry()
    {
      if (msMain == null)
      {
        StaticStart();
        return 0;
      }

      return msMain.NextEntry();
    }

    public static long StaticNextTicks()
    {
      if (msMain == null)
      {
        StaticStart();
        return 0;
      }

      return msMain.NextTicks();
    }

    /// <summary>
    /// Statics the start timer.
    /// </summary>
    /// <param name="key">The key.</param>
    public static void StartTime(string key)
    {
      msTimer.StartTickTime(key);
    }

    /// <summary>
    /// Statics the end timer.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns>the time in seconds (if there is no sarting point, it returns 0)</returns>
    public static double EndTime(string key)
    {
      return msTimer.EndTickTime(key);
    }

    /// <summary>
    /// Start a timer and is initialized to 0s.
    /// </summary>
    /// <param name="key">The key.</param>
    public static void StartSumTime(string key)
    {
      msTimer.StartSumTickTime(key);
    }

    /// <summary>
    /// Add the current time to the start time.
    /// </summary>
    /// <param name="key">The key.</param>
    public static void AddToSumTime(string key)
    {
      msTimer.AddToSumTickTime(key);
    }

    /// <summary>
    /// Statics the end sum timer.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns></returns>
    public static double EndSumTime(string key)
    {
      return msTimer.EndSumTickTime(key);
    }

    #region non static methods

    /// <summary>
    /// Statics the start timer.
    /// </summary>
    /// <param name="key">The key.</param>
    public void StartSumTickTime(string key)
    {
      try
      {
        // StartTime goes through msTimer, not this instance, so it only matches this instance's
        // sums when called on msTimer.
        StartTime(key);
        if (!mSumTickerKeys.ContainsKey(key))
        {
          // An existing sum is kept, so restarting a key continues accumulating.
          mSumTickerKeys.Add(key, 0);
        }
      }
      catch (Exception e)
      {
        CoLogger.Write("StartTick already contains " + key + " key", e, CoLogger.Severity.Error, null, false);
      }
    }

    /// <summary>
    /// Add the current time to the start time.
    /// </summary>
    /// <param name="key">The key.</param>
    public void AddToSumTickTime(string key)
    {
      // Ends the keyed timer and adds its seconds; without a prior StartSumTickTime nothing is
      // accumulated.
      double curr = EndTime(key);

      double sum = 0;
      if (mSumTickerKeys.TryGetValue(key, out sum))
      {
        sum = sum + curr;
        mSumTickerKeys[key] = sum;
      }
    }

    /// <summary>
    /// Statics the end timer.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns>the time in seconds (if there is no sarting point, it returns 0)</returns>
    public double EndSumTickTime(string key)
    {
      double sum = 0;
      if (mSumTickerKeys.TryGetValue(key, out sum))
      {
        mSumTickerKeys.Remove(key);
      }

      return sum;
    }

    /// <summary>
    /// Statics the start timer.
    /// </summary>
    /// <param name="key">The key.</param>
    public void StartTickTime(string key)
    {
      try
      {
        // A second start for a running key is ignored, keeping the earlier start time.
        if (!mTickerKeys.ContainsKey(key))
        {
          mTickerKeys.Add(key, DateTime.Now.Ticks);
        }
      }
      catch (Exception e)
      {
        CoLogger.Write("StartTick already contains " + key + " key", e, CoLogger.Severity.Error, null, false);
      }
    }

    /// <summary>
    /// Statics the end timer.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns>the time in seconds (if there is no sarting point, it returns 0)</returns>
    public double EndTickTime(string key)
    {
      double seconds = 0;
      long ticks1 = DateTime.Now.Ticks;
      long ticks2 = 0;
      // Unknown keys return 0; a found key is removed so each start is measured once.
      if (mTickerKeys.TryGetValue(key, out ticks2))
      {
        seconds = new TimeSpan(ticks1 - ticks2).TotalSeconds;
        mTickerKeys.Remove(key);
      }

      return seconds;
    }

    public void Start(string logEntry)
    {
      time1 = DateTime.Now;
      CoLogger.Write(logEntry + ": " + time1.Ticks, CoLogger.Severity.Information);
    }

    public void Start()
    {
      time1 = DateTime.Now;
    }

    public double NextEntry(string logEntry, CoLogger.Severity iSeverity)
    {
      double seconds = NextEntry();

      CoLogger.Write(seconds + ": [CONT]" + logEntry, iSeverity);

      return seconds;
    }

    public double NextEntry()
    {
      long ticks = NextTicks();
      // A tick is 100 ns, so 10,000,000 ticks make one second; e.g. 25,000,000 ticks give 2.5.
      double seconds = ticks / 10000000.0;
      return seconds;
    }

    public long NextTicks()
    {
      DateTime time2 = DateTime.Now;
      long ticks = time2.Ticks - time1.Ticks;
      // The reference moves forward, so each call measures only since the previous call.
      time1 = time2;
      return ticks;
    }

    #endregion non static methods
  }
}
