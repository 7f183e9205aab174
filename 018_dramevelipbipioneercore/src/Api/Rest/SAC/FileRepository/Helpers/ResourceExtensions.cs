/*
 * Extension methods that classify SAC repository resources by file extension or by private root
 * folder, and build a backslash-separated folder path from a resource's ancestors.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

using System.Text.RegularExpressions;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Helpers
{
	public static class ResourceExtensions
	{
		/// <summary>
		/// Read once when the class is initialized, so later configuration changes are not seen
		/// here.
		/// </summary>
		private static readonly bool ShowAllExcelFiles = SacConfiguration.Instance.ShowAllExcelFilesInSacRepoView.Value;

		public static bool IsUserRoot(this Resource resource, string userId)
		{
			if (!resource.IsFolder)
			{
				return false;
			}

			return ContentApiHelper.GetUserRootFolder(userId).Equals(resource.ResourceId);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool IsValidExcelFile(this Resource resource)
		{
			// Always false when the setting is off. Otherwise it matches extensions such as .xls,
			// .xlsx, .xlsm or .xlsb, ignoring case.
			return ShowAllExcelFiles && Regex.IsMatch(Path.GetExtension(resource.Name), @"^\.xl[s|t][x|m|b]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
		}

		public static bool IsPowerpoint(this Resource resource)
		{
			return Regex.IsMatch(Path.GetExtension(resource.Name), @"^\.pp[t|s][x|m]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
		}

		public static string GetFolder(this Resource resource, string userId = null)
		{
			var ancestorsFolder = resource.Ancestors?.FirstOrDefault();
			if (ancestorsFolder == null)
			{
				return @"\\";
			}

			var root = @"ROOT".Equals(ancestorsFolder.Name) ? string.Empty : ancestorsFolder.Name + '\\';
			// The first ancestor decides the prefix: the user's private root gives ..\, ROOT gives
			// \\, and any other name N gives \\N\. The remaining ancestors follow, so ROOT, A, B
			// yields \\A\B.
			var prefix = ContentApiHelper.GetUserRootFolder(userId).Equals(ancestorsFolder.Name, StringComparison.OrdinalIgnoreCase) ? @"..\" : @"\\" + root;
			var path = string.Join(@"\", resource.Ancestors.Skip(1).Select(r => r.Name));
			return prefix + path;
		}
	}
}
