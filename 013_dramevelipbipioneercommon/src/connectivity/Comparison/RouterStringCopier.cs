/*
 * Fills a target's router string from a set of source entries. The public Copy materializes the
 * sources once, logs them, and passes the same list as both primary and secondary source along
 * with the configured option. The protected Copy returns early for a null target, for an option
 * with no match flag, or when a router string exists and overwriting is not allowed. It then
 * gathers distinct trimmed router strings from system-id matches and from target.IsEqual matches,
 * refuses ambiguous results, and prefers an IsEqual match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.Framework.Extensions;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.common.Connectivity.Comparison
{
	public class RouterStringCopier
	{
		public static RouterStringCopier Instance { get; } = new RouterStringCopier();

		/// <summary>
		/// Configuration is read on the first Copy call, not at construction.
		/// </summary>
		internal Lazy<RouterStringCopyOptions> CopyOption = new Lazy<RouterStringCopyOptions>(() =>
			ConnectionConfiguration.Instance.RouterStringCopyOption.Value);

		public void Copy(IBwRfcSystemInfo target, IEnumerable<IBwRfcSystemInfo> sourceEntries)
		{
			var sourceEntryList = sourceEntries?.ToList();

			// Log call and input values
			CoLogger.Write($"ROUTER: Copy router string for target {target?.SystemId}" +
						   $" (Existing router '{target?.SapRouter}'). " +
						   $"Source entries ({sourceEntryList?.Count}):\r\n\r\n{sourceEntryList.ToTabularString()}", CoLogger.Severity.Verbose);

			Copy(target, sourceEntryList, sourceEntryList, CopyOption.Value);
		}

		protected virtual void Copy(IBwRfcSystemInfo target,
			IEnumerable<IBwRfcSystemInfo> primarySource,
			IEnumerable<IBwRfcSystemInfo> secondarySource,
			RouterStringCopyOptions option)
		{
			if (target == null)
			{
				CoLogger.Write("Provided a null BW system entry to copy router string to.", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
				return;
			}

			// None, or Overwrite on its own, carries no match flag, so no source could be
			// selected.
			if (option == RouterStringCopyOptions.None || option == RouterStringCopyOptions.Overwrite)
			{
				return;
			}

			CoLogger.Write($"Try to copy router string with option {option} for target {target}", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);

			if (!string.IsNullOrWhiteSpace(target.SapRouter) && !option.HasFlag(RouterStringCopyOptions.Overwrite))
			{
				CoLogger.Write($"The target SystemInfo already has a router string '{target.SapRouter}' and is not overwritten as specified.", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
				return;
			}

			bool systemIdMatch = option.HasFlag(RouterStringCopyOptions.SystemIdMatch);
			var systemIdMatchCandidates = systemIdMatch
				? ExtractRouterStrings(primarySource,
					s => string.Equals(target.SystemId, s.SystemId, StringComparison.OrdinalIgnoreCase))
				: new List<string>();

			bool extendedPropertyMatch = option.HasFlag(RouterStringCopyOptions.ExtendedPropertyMatch);
			var extendedPropertyMatchCandidates = extendedPropertyMatch
				? ExtractRouterStrings(secondarySource, target.IsEqual)
				: new List<string>();

			// Two or more distinct IsEqual candidates stop the copy. System-id ambiguity only
			// matters when IsEqual found nothing. For example, if IsEqual gives [R1] and system id
			// gives [R1, R2], the copy proceeds with R1.
			if ((extendedPropertyMatch && !IsSingleOrEmpty(extendedPropertyMatchCandidates)) ||
			    (!extendedPropertyMatchCandidates.Any() && systemIdMatch && !IsSingleOrEmpty(systemIdMatchCandidates)))
			{
				return;
			}

			// An empty list yields null, so the system-id candidate is used only when there is no
			// IsEqual candidate.
			var sourceRouterString = extendedPropertyMatchCandidates.FirstOrDefault() ?? systemIdMatchCandidates.FirstOrDefault();

			if (!string.IsNullOrWhiteSpace(sourceRouterString))
			{
				CoLogger.Write($"Copying router string '{sourceRouterString}' to target SystemInfo {target.SystemId}." +
							   $" Existing value: {target.SapRouter ?? "<None>"}",
					CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
				target.SapRouter = sourceRouterString;
			}
		}

		private static bool IsSingleOrEmpty(ICollection<string> routerStrings)
		{
			// Fewer than two values is unambiguous; otherwise all values are logged as an error.
			if (routerStrings.Count < 2)
				return true;

			CoLogger.Write($"Cannot determine the router string to copy. Found multiple values in list: {string.Join(", ", routerStrings)}", CoLogger.Severity.Error, AoPluginLogCategory.Connection);
			return false;
		}

		private static List<string> ExtractRouterStrings(IEnumerable<IBwRfcSystemInfo> sysInfos,
			Func<IBwRfcSystemInfo, bool> filter = null)
		{
			// Null entries and blank router strings are skipped. Values are trimmed, and
			// duplicates that differ only in case collapse to the first one, so " R1 " and "r1"
			// give [R1].
			return sysInfos == null
				? new List<string>()
				: sysInfos.Select(s => new { sysInfo = s, noWhitespaceSapRouter = s?.SapRouter?.Trim() })
					.Where(c => !string.IsNullOrWhiteSpace(c.noWhitespaceSapRouter) &&
								(filter == null || filter(c.sysInfo)))
					.Select(c => c.noWhitespaceSapRouter)
					.Distinct(StringComparer.OrdinalIgnoreCase)
					.ToList();
		}
	}
}
