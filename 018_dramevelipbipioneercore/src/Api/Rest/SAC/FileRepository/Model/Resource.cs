/*
 * Models one repository entry and its place in a tree: JSON fields fill its properties, a source
 * resource can supply its ID, name, description and type, and AddChild links parent and children
 * in memory. Identity is the pair of resource ID and parent ID, compared without case, and the
 * child set relies on it to drop duplicates. Type checks are computed once and cached, so they
 * should be read only after ResourceType and SourceResource are set.
 */
using DrameVel.Cof.FrameworkExt;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Converters;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model
{
	/// <summary>
	/// This class represents the resource structure of the SAC repository
	/// </summary>
	[JsonObject(IsReference = true)]
	[DebuggerDisplay("Id: {ResourceId}, Name: {Name}, Type: {ResourceType}, Parent: {ParentResId}")]
	public class Resource : ResourceSecurityInfo, IEquatable<Resource>
	{
		public const string FileType = "FILE";
		public const string FolderType = "FOLDER";
		public const string AnalysisWorkbookType = "ANALYSIS_WORKBOOK";
		private string _description;
		private readonly string _name;
		private readonly string _resId;
		/// <summary>
		/// Cached results of the type checks; null until first read.
		/// </summary>
		private bool? _isFolder;
		private bool? _isAoWb;
		/// <summary>
		/// Children are kept in a set, so a child equal by ID and parent ID to one already present
		/// is not added twice.
		/// </summary>
		private readonly HashSet<Resource> _children = new HashSet<Resource>();

		[JsonProperty("ancestorPath")]
		public IList<string> AncestorPath { get; set; } = new List<string>();

		[JsonProperty("ancestorResource")]
		internal IList<Resource> AncestorResource { get; } = new List<Resource>();

		[JsonConstructor]
		internal Resource(string resourceId, string name, string parentResId,
						  Newtonsoft.Json.Linq.JObject access, Newtonsoft.Json.Linq.JObject auth)
			: base(access, auth)
		{
			// Both ID and name must be non-null; an empty name is allowed here, and Name then
			// falls back to the source resource.
			_resId = resourceId ?? throw new ArgumentNullException(nameof(resourceId));
			_name = name ?? throw new ArgumentNullException(nameof(name));
			ParentResId = parentResId;
		}

		[JsonProperty("resourceId")]
		public string ResourceId
		{
			get
			{
				// When a source resource has a non-blank ID, that ID replaces this entry's own,
				// e.g. a link whose source has ID A reports A.
				if (!string.IsNullOrWhiteSpace(SourceResource?.ResourceId))
				{
					return SourceResource.ResourceId;
				}
				return _resId;
			}
		}
		[JsonProperty("name")]
		public string Name
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(_name))
				{
					return _name;
				}
				return SourceResource?.Name;
			}
		}
		[JsonProperty("description")]
		public string Description
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(_description))
				{
					return _description;
				}
				return SourceResource?.Description;
			}
			set => _description = value;
		}
		[JsonProperty("createdByDisplayName")]
		public string CreatedByDisplayName { get; set; }
		[JsonProperty("createdTime")]
		public DateTime CreatedTime { get; set; }
		[JsonProperty("modifiedBy")]
		public string ModifiedBy { get; set; }
		[JsonProperty("modifiedByDisplayName")]
		public string ModifiedByDisplayName { get; set; }
		[JsonProperty("modifiedTime")]
		public DateTime ModifiedTime { get; set; }
		[JsonProperty("ownerType")]
		public string OwnerType { get; set; }
		[JsonProperty("resourceType")]
		public string ResourceType { get; set; }
		[JsonProperty("parentResId")]
		public string ParentResId { get; }
		[JsonProperty("sourceResource")]
		[JsonConverter(typeof(ResourceConverter))]
		public Resource SourceResource { get; set; }
		[JsonProperty("spaceId")]
		public string SpaceId { get; set; }
		[JsonProperty("origLangu")]
		public string OrigLanguage { get; set; }
		[JsonProperty("favResId")]
		public string FavResId { get; set; }
		[JsonIgnore]
		public IReadOnlyList<Resource> Ancestors => AncestorResource.ToList();
		[JsonIgnore]
		public bool IsAnalysisWorkbook
		{
			get
			{
				if (_isAoWb == null)
				{
					// The first read fixes the value: the source resource's answer wins when
					// present, otherwise ResourceType is matched against ANALYSIS_WORKBOOK
					// ignoring case.
					_isAoWb = SourceResource?.IsAnalysisWorkbook ??
						AnalysisWorkbookType.Equals(ResourceType, StringComparison.OrdinalIgnoreCase);
				}
				return _isAoWb.Value;
			}
		}
		[JsonIgnore]
		public bool IsFolder
		{
			get
			{
				if (_isFolder == null)
				{
					_isFolder = SourceResource?.IsFolder ??
						FolderType.Equals(ResourceType, StringComparison.OrdinalIgnoreCase);
				}
				return _isFolder.Value;
			}
		}

		[JsonIgnore]
		public IReadOnlyList<Resource> Children => _children.ToList();
		[JsonIgnore]
		public Resource Parent { get; private set; }
		[JsonIgnore]
		public bool IsUserRoot { get; set; }

		public bool Equals(Resource other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			// Two resources are equal when both ResourceId and ParentResId match ignoring case, so
			// the same ID under different parents counts as distinct.
			return string.Equals(ResourceId, other.ResourceId, StringComparison.OrdinalIgnoreCase) &&
				string.Equals(ParentResId, other.ParentResId, StringComparison.OrdinalIgnoreCase);
		}

		public override bool Equals(object obj)
		{
			if (obj is null)
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			return obj.GetType() == GetType() && Equals((Resource)obj);
		}

		public override int GetHashCode()
		{
			return ResourceId?.GetHashCode() ?? ParentResId?.GetHashCode() ?? 0;
		}

		public override string ToString()
		{
			var primaryParent = Ancestors.LastOrDefault();
			return
				"Id: " + ResourceId + ", Name: " + Name + ", Type: " +
				ResourceType + ", OwnerId: " + OwnerId + ", Parent: " +
				(primaryParent == null ? "<none>" : primaryParent.Name + " (" + primaryParent.ResourceId + ")");
		}

		internal void AddChildren(IEnumerable<Resource> children)
		{
			foreach (var child in children)
			{
				AddChild(child);
			}
		}

		/// <summary>
		/// Adds a child resource if it is not already present.
		/// </summary>
		/// <param name="child">Resource to be added as child.</param>
		public void AddChild(Resource child)
		{
			// If the child's current parent already equals this resource, nothing changes; a child
			// with no parent always proceeds.
			if (Equals(child.Parent))
			{
				return;
			}
			// Analysis workbooks cannot hold children, so adding one throws before any link is
			// made.
			if (IsAnalysisWorkbook)
			{
				throw new InvalidOperationException("Cannot add child resources to a parent resource of type " + ResourceType);
			}
			child.Parent = this;
			_children.Add(child);
		}
	}
}
