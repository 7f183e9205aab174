using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Interfaces;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model
{
	/// <summary>
	/// Maps a user ID to an access level; the empty key holds access granted to everyone.
	/// </summary>
	internal class UserAccessInfo : Dictionary<string, AccessLevels>, IUserAccessInfo
	{
		/// <summary>
		/// Gets an empty get only instance (always returns false for query methods)
		/// </summary>
		public static UserAccessInfo Empty { get; } = new UserAccessInfo();

		/// <summary>
		/// Enum values keyed by their integer, so numbers outside the enum are dropped.
		/// </summary>
		private static readonly IDictionary<int, AccessLevels> AccessLevelLookup = Enum.GetValues(typeof(AccessLevels))
																				 .OfType<AccessLevels>()
																				 .ToDictionary(v => (int)v, v => v);
		private UserAccessInfo()
		{ }

		/// <summary>
		/// Factory method which returns whether creation of a new collection succeeded and the new instance exposed via the ref parameter.
		/// Checks the given JObject parameter for a value node in which case creation fails. Otherwise a resulting collection
		/// might contain 0-N UserAccessInfo instances which represent nested access information.
		/// </summary>
		/// <param name="jObj">Json object sent by the API or the result of a JObject.Parse call.</param>
		/// <param name="accessInfo">Factory method parameter for the new object.</param>
		/// <returns>true if creation succeeded, false otherwise.</returns>
		internal static bool TryCreate(JObject jObj, out UserAccessInfo accessInfo)
		{
			accessInfo = null;
			// Fails on null, empty or value-only objects, and the caller then uses Empty.
			if (jObj == null || !jObj.HasValues)
			{
				return false;
			}
			var childProps = jObj.Children<JProperty>().ToList();
			if (childProps.Count < 1)
			{
				return false;
			}
			accessInfo = new UserAccessInfo();
			foreach (var child in childProps)
			{
				var key = child.Name;
				// A nested object collapses to the highest level found among its entries.
				if (child.Value is JObject jChild && TryCreate(jChild, out var nestedInfo) && nestedInfo.Count > 0)
				{
					// A nested object containing only unknown values leaves Values empty and is
					// skipped without an entry.
					accessInfo[key] = nestedInfo.Values.Max();
					continue;
				}
				var value = child.Value.ToString();
				// A JSON null becomes Undefined; unparsable or unknown values are skipped without
				// an entry.
				if ("null".Equals(value, StringComparison.OrdinalIgnoreCase))
				{
					accessInfo[key] = AccessLevels.Undefined;
					continue;
				}
				if (int.TryParse(value, out var intValue) && AccessLevelLookup.TryGetValue(intValue, out var level))
				{
					accessInfo[key] = level;
				}
			}
			return true;
		}

		public bool HasAccess(string userId, AccessLevels level)
		{
			// An explicit entry for the user takes precedence over the global entry, even when the
			// user's level is lower.
			if (TryGetValue(userId ?? string.Empty, out var userAccess))
			{
				return userAccess >= level;
			}
			if (TryGetValue(string.Empty, out var globalAccess))
			{
				// A global entry at level 0 or below never grants access.
				return globalAccess > 0 && globalAccess >= level;
			}
			return false;
		}
	}
}
