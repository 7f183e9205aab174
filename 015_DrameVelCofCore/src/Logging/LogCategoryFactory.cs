/*
 * Creates log categories once per name and reuses them. Each category derives its trace and log
 * names from its own name. At construction it also asks the logging service for the most detailed
 * enabled level of each kind, and stores the results without recomputing them.
 */
using System.Collections.Concurrent;
using static DrameVel.Cof.Interfaces.Internal.LoggingInjections;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.Core.Logging
{
	/// <summary>
	/// A factory for creating and caching log categories.
	/// </summary>
	public class LogCategoryFactory : ILogCategoryFactory
	{
		/// <summary>
		/// Returns a cached instance of an <see cref="ILogCategory"/> with the specified name.
		/// Otherwise, a new <see cref="ILogCategory"/> is created.
		/// </summary>
		public ILogCategory GetCategory(string categoryName)
		{
			// GetOrAdd stores one instance per name even if two threads race; a null name throws
			// from the dictionary.
			return _categories.GetOrAdd(categoryName, _ => new LogCategory(categoryName));
		}

		private readonly ConcurrentDictionary<string, ILogCategory> _categories = new ConcurrentDictionary<string, ILogCategory>();
	}

	internal class LogCategory : ILogCategory
	{
		private delegate bool IsEnabledDelegate(ILogCategory category, LogLevel logLevel);

		private const string TraceFormat = "Trace.{0}";
		private const string LogFormat = "Log.{0}";

		public LogCategory(string categoryName)
		{
			// The names are assigned before the level probes, which receive this category.
			Value = categoryName ?? throw new System.ArgumentNullException(nameof(categoryName));
			TraceValue = string.Format(TraceFormat, Value);
			LogValue = string.Format(LogFormat, Value);
			LogLevel = FindLogLevel(TraceLogBaseService.IsLogEnabled);
			TraceLevel = FindLogLevel(TraceLogBaseService.IsTraceEnabled);
			// Takes the smaller of the two levels by enum value.
			TraceLogLevel = TraceLevel < LogLevel ? TraceLevel : LogLevel;
		}

		///
		/// <inheritdoc cref="ILogCategory.Value" />
		///
		public string Value { get; }
		///
		/// <inheritdoc cref="ILogCategory.TraceValue" />
		///
		public string TraceValue { get; }
		///
		/// <inheritdoc cref="ILogCategory.LogValue" />
		///
		public string LogValue { get; }
		///
		/// <inheritdoc cref="ILogCategory.IsTraceEnabled" />
		///
		public LogLevel TraceLevel { get; set; }
		///
		/// <inheritdoc cref="ILogCategory.IsLogEnabled" />
		///
		public LogLevel LogLevel { get; set; }
		///
		/// <inheritdoc cref="ILogCategory.IsTraceEnabled" />
		///
		public LogLevel TraceLogLevel { get; set; }

		/// <summary>
		/// Tries Trace, Debug, Info, Warn, Error and Fatal in that order and returns the first one
		/// the delegate reports enabled, or Off if none is. If Trace through Info are disabled and
		/// Warn is enabled, Warn is returned.
		/// </summary>
		private LogLevel FindLogLevel(IsEnabledDelegate isEnabledDelegate)
		{
			if (isEnabledDelegate(this, LogLevel.Trace))
			{
				return LogLevel.Trace;
			}

			if (isEnabledDelegate(this, LogLevel.Debug))
			{
				return LogLevel.Debug;
			}

			if (isEnabledDelegate(this, LogLevel.Info))
			{
				return LogLevel.Info;
			}

			if (isEnabledDelegate(this, LogLevel.Warn))
			{
				return LogLevel.Warn;
			}

			if (isEnabledDelegate(this, LogLevel.Error))
			{
				return LogLevel.Error;
			}

			if (isEnabledDelegate(this, LogLevel.Fatal))
			{
				return LogLevel.Fatal;
			}

			return LogLevel.Off;
		}
	}
}
