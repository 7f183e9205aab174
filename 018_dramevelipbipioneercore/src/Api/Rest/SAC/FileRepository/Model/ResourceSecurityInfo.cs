using DrameVel.Cof.FrameworkExt.Extensions;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Helpers;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model
{
	public abstract class ResourceSecurityInfo
	{
		protected ResourceSecurityInfo(JObject access, JObject auth)
		{
			// Access data that is missing or empty gives the shared Empty instance, which grants
			// nothing.
			AccessInfo = UserAccessInfo.TryCreate(access, out var info) ? info : Model.UserAccessInfo.Empty;
			if (auth is null)
			{
				Authorizations = Array.Empty<AuthorizationType>();
				return;
			}
			var authValues = auth
				.Children<JProperty>()
				.Select(c => new { c, name = c.Name.Replace("_", string.Empty) })
				.Select(a => new { a, flag = a.c.Value.ToString().ToBool() })
				.Where(a => a.flag)
				.Select(a => a.a.name);
			var authList = new List<AuthorizationType>();
			foreach (var value in authValues)
			{
				// Names not found in the enum are skipped without error.
				if (Enum.TryParse(value, ignoreCase: true, out AuthorizationType authorization))
				{
					authList.Add(authorization);
				}
			}
			Authorizations = authList;
		}

		[JsonProperty("createdBy")]
		public string CreatedBy { get; set; }
		[JsonProperty("ownerId")]
		public string OwnerId { get; set; }
		[JsonProperty("access")]
		public IUserAccessInfo AccessInfo { get; protected set; }
		[JsonIgnore]
		[JsonProperty("auth")]
		public IReadOnlyList<AuthorizationType> Authorizations { get; }
		[JsonProperty("isShared")]
		public bool IsShared { get; set; }
		[JsonProperty("sharedToAny")]
		public bool SharedToAny { get; set; }
		[JsonProperty("canShare")]
		public bool CanShare { get; set; }
		[JsonProperty("shareResId")]
		public string SharedResourceId { get; set; }

		/// <summary>
		/// Checks whether a user has the permission to see this resource.
		/// Returns true if the user is either the resource owner (via custom field userId in the op generating the json response or via UserRootFolder check), or if
		/// the access information of this resource entry contains any actual access information.
		/// </summary>
		/// <param name="userId">Name of the checked user.</param>
		/// <returns>True if the user can see this resource, False otherwise.</returns>
		public bool CanRead(string userId)
		{
			// The Read authorization is required even for the creator or owner.
			if (Authorizations == null || !Authorizations.Contains(AuthorizationType.Read))
			{
				return false;
			}
			if (CreatedBy?.Equals(userId, StringComparison.OrdinalIgnoreCase) == true)
			{
				return true;
			}
			// Owner IDs are matched against the user's root folder ID.
			if (ContentApiHelper.GetUserRootFolder(userId).Equals(OwnerId, StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}
			// Sharing to anyone grants read without any per-user entry.
			return SharedToAny || AccessInfo.HasAccess(userId, AccessLevels.ViewOnly);
		}

		/// <summary>
		/// Checks whether a user has the permission to update this resource.
		/// Returns true if the access information of this resource entry grants at least update access to the user,
		/// or if the user is the resource owner and the update authorization is present.
		/// </summary>
		/// <param name="userId">Name of the checked user.</param>
		/// <returns>True if the user can update this resource, False otherwise.</returns>
		public bool CanUpdate(string userId)
		{
			// Access info alone is enough; the owner path also needs the Update authorization.
			return AccessInfo?.HasAccess(userId ?? string.Empty, AccessLevels.Update) == true
				|| (ContentApiHelper.GetUserRootFolder(userId).Equals(OwnerId, StringComparison.OrdinalIgnoreCase) && Authorizations.Contains(AuthorizationType.Update));
		}
	}
}
