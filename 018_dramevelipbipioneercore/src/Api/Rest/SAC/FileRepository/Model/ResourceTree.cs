using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using DrameVel.Cof.FrameworkExt;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Converters;
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model
{
	/// <summary>
	/// Directed acyclic graph of Resource objects describing the hierarchy of resources with the root node being the user's root folder.
	/// </summary>
	[DebuggerDisplay("{ToString()}")]
	public class ResourceTree : ResourceCollection
	{
		/// <summary>
		/// ID of the default root folder; it becomes Root unless a custom root ID was given.
		/// </summary>
		public const string RootId = "ROOT";

		/// <summary>
		/// ID of the synthetic folder that collects every resource whose parent is "SHARED".
		/// </summary>
		public const string SharedFolderId = "SHARED";

		private Resource _sharedFolder;

		private readonly bool _hasCustomRoot;
		private readonly string _customRootId;
		/// <summary>
		/// Case-insensitive, so IDs that differ only in case count as duplicates.
		/// </summary>
		private readonly Dictionary<string, Resource> _resLookup = new Dictionary<string, Resource>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// Maps a parent ID to the children already seen, so a child that arrives before its parent
		/// is attached later.
		/// </summary>
		private readonly ConcurrentDictionary<string, HashSet<Resource>> _parentLookup = new ConcurrentDictionary<string, HashSet<Resource>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Gets the root folder of this tree. This is either the default root folder (i.e. the user's folder) or a custom folder chosen at creation.
		/// </summary>
		public Resource Root { get; private set; }

		/// <summary>
		/// Gets the total number of resources (system, subsystem, object)
		/// </summary>
		public override ResourceCount ResourceCount => _resLookup.Count;

		/// <summary>
		/// Creates a new resource collection from the given list of resources.
		/// </summary>
		/// <param name="resources">Resources to be added to the collection.</param>
		/// <param name="customRootId">Optional ID of a custom root folder. If this parameter has a value the set value will not be overwritten by the ROOT resource when adding resources via <see cref="AddRange"/></param>
		internal ResourceTree(IEnumerable<Resource> resources, string customRootId = null)
		{
			// The custom root ID is trimmed here, but the comparison in Add is ordinal and
			// case-sensitive.
			if (!string.IsNullOrWhiteSpace(customRootId))
			{
				_hasCustomRoot = true;
				_customRootId = customRootId.Trim();
			}
			AddRange(resources);
		}

		public override string ToString()
		{
			try
			{
				var sb = new StringBuilder();
				ToText(sb, Root, string.Empty, true);
				return sb.ToString();
			}
			catch (Exception e)
			{
				CoLogger.Write("Error while getting string representation of ResourceTree: " + e.Message, CoLogger.Severity.Warning);
				return string.Empty;
			}
		}

		/// <summary>
		/// Creates a resource collection from a json response as created by the API method <see cref="ContentApi.GetRepoView"/> and
		/// with the given custom root node. The custom root node is only used if it is a folder.
		/// </summary>
		/// <param name="jsonStr">Content of a (repoView) get repository view response.</param>
		/// <param name="customRootFolder">Root folder to use instead of the regular user folder retrieved from the json response.</param>
		/// <returns>New resource collection with resources parented according to the json folder tree.</returns>
		internal static ResourceTree FromRepoView(string jsonStr, Resource customRootFolder = null)
		{
			// A custom root that is not a folder is ignored and the default converter is used.
			var converter = customRootFolder == null || !customRootFolder.IsFolder
								? ResourceCollectionConverter.Instance
								: new ResourceCollectionConverter(customRootFolder);
			var result = JsonConvert.DeserializeObject<ResourceTree>(jsonStr, converter);
			return result;
		}

		internal void AddRange(IEnumerable<Resource> resources)
		{
			foreach (var resource in resources)
			{
				Add(resource);
			}
		}

		/// <summary>
		/// Synchronized because Add recurses through ancestors and the shared folder, and it
		/// changes several lookups together.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal void Add(Resource resource)
		{
			var resourceId = resource?.ResourceId ?? throw new ArgumentNullException(nameof(resource));
			var parentId = resource.ParentResId;

			// A custom root replaces an unset Root or the default ROOT, but never another custom
			// match.
			if (_hasCustomRoot && resourceId.Equals(_customRootId))
			{
				if (Root == null || RootId.Equals(Root.ResourceId))
				{
					Root = resource;
				}
			}
			if (Root == null && RootId.Equals(resourceId))
			{
				Root = resource;
			}

			// The Root assignment above runs before the duplicate check, so a repeated entry can
			// still become Root.
			if (_resLookup.TryGetValue(resourceId, out _))
			{
				return; // avoid duplicates
			}
			var isAoWbLink = resource.SourceResource != null;
			// Ancestors are added first so that the parents already exist when this resource is
			// attached. Links skip this step.
			if (!isAoWbLink && resource.Ancestors?.Any() == true)
			{
				AddRange(resource.Ancestors);
			}

			// Shared children are attached to the synthetic folder instead of a looked-up parent.
			if (SharedFolderId.Equals(parentId, StringComparison.OrdinalIgnoreCase))
			{
				GetSharedFolder().AddChild(resource);
			}
			else if (!string.IsNullOrWhiteSpace(parentId) && _resLookup.TryGetValue(parentId, out var parent))
			{
				parent.AddChild(resource);
			}
			// Attaches children that arrived before this resource did.
			if (_parentLookup.TryGetValue(resourceId, out var potentialChildren) && potentialChildren.Any())
			{
				resource.AddChildren(potentialChildren);
			}
			// remember the lookup even if not present yet
			if (!string.IsNullOrWhiteSpace(parentId))
			{
				// The child is also recorded when its parent is already present; AddChild ignores
				// an existing parent link.
				_parentLookup.GetOrAdd(parentId, s => new HashSet<Resource>()).Add(resource);
			}
			// do not add the link to the resource lookup as it points to a resource which is more interesting
			if ("LINK".Equals(resource.ResourceType, StringComparison.OrdinalIgnoreCase) && isAoWbLink)
			{
				return;
			}
			// else: first one retrieved wins, e.g. originalResource vs. resource.favResource
			_resLookup[resourceId] = resource;
			Resources.Add(resource);
		}

		private Resource GetSharedFolder()
		{
			if (_sharedFolder != null)
			{
				return _sharedFolder;
			}
			// Built with parent ROOT so that Add attaches it under the root; the field is set
			// first, which stops the nested Add from creating it again.
			_sharedFolder = new Resource(SharedFolderId, SharedFolderId, RootId, null, null)
			{
				ResourceType = Resource.FolderType,
				IsShared = true,
				SharedToAny = true
			};
			Add(_sharedFolder);
			return _sharedFolder;
		}

		private static void ToText(StringBuilder builder, Resource resource, string indent, bool last)
		{
			// Workbooks are marked with a bullet and all other resources with "+-".
			string symbol = resource.IsAnalysisWorkbook ? "•" : "+-";
			builder.AppendLine(indent + symbol + " " + resource.Name);
			// The last child gets blank indentation, so no vertical bar runs below it.
			indent += last ? "   " : "|  ";
			var children = resource.Children;
			for (int i = 0; i < children.Count; i++)
			{
				ToText(builder, children[i], indent, i == children.Count - 1);
			}
		}
	}
}
