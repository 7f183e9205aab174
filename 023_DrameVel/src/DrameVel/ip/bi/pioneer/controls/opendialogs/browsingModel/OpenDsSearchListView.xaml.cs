using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

using Application = System.Windows.Application;
using DataGridColumn = System.Windows.Controls.DataGridColumn;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using TextBox = System.Windows.Controls.TextBox;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    /// <summary>
    /// Represents a base class for the other models used in the <see cref="OpenDsSearchListView"/>.
    /// </summary>
    internal abstract class BrowsingModelBase : IBrowsingModel, IBrowsingModelInfo
    {
        private string _key;
        private PlatformTypes _platform;
        /// <summary>
        /// Read and written through SelectedServerObjectFormat, which runs Init first.
        /// </summary>
        protected ServerObjectFormat CurrentServerObjectFormat;
        private Dictionary<string, string> _availablePropertyNames;
        private List<string> _propertyNames;

        /// <summary>
        /// Top-level nodes sit here, while AllNodes indexes every known node by HashKey for lookups
        /// and removal.
        /// </summary>
        protected List<CoOpenTreeNode> TopLevelNodes = new List<CoOpenTreeNode>();
        protected Dictionary<string, CoOpenTreeNode> AllNodes = new Dictionary<string, CoOpenTreeNode>();

        /// <summary>
        /// Creates a new instance of the <see cref="BrowsingModelBase"/> class.
        /// </summary>
        protected BrowsingModelBase(ISystemInfo systemInfo, BrowsingObjectTypes browsingObjectTypes, string browsingObjectViews, PlatformTypes? platform)
        {
            // Object types are mandatory, while a null view becomes an empty string so the key
            // stays well formed.
            BrowsingObjectTypes = browsingObjectTypes ?? throw new ArgumentNullException(nameof(browsingObjectTypes));
            BrowsingObjectView = browsingObjectViews ?? string.Empty;
            // The runtime id is set before the system is stored, so comparisons by runtime id work
            // from construction on.
            systemInfo.SetRuntimeId();
            this.SystemInfo = systemInfo;
            if (platform != null)
            {
                this.Platform = platform.Value;
            }
        }

        /// <summary>
        /// Returns the Key of this model.
        /// </summary>
        public string Key
        {
            // The key is built once and cached, so later changes to Platform or IsSave do not
            // change it. For example, view "Q", types "A" and platform BW give "Q_A_On_BW".
            get { return _key ?? (_key = GetKey(BrowsingObjectTypes, BrowsingObjectView, Platform, IsSave)); }
        }

        /// <summary>
        /// Returns the model's associated <see cref="ISystemInfo"/>.
        /// </summary>
        public virtual ISystemInfo SystemInfo { get; }

        /// <summary>
        /// Returns the corresponding <see cref="BrowsingObjectTypes"/>.
        /// </summary>
        public BrowsingObjectTypes BrowsingObjectTypes { get; }

        /// <summary>
        /// Returns the corresponding <see cref="BrowsingObjectView"/>.
        /// </summary>
        public string BrowsingObjectView { get; }

        /// <summary>
        /// Returns the corresponding <see cref="PlatformTypes"/>.
        /// </summary>
        public PlatformTypes Platform
        {
            get => _platform;
            internal set
            {
                // Platform can only be set once from an undefined value, and after that updated cannot be changed further
                if (_platform != PlatformTypes.None && value != _platform)
                {
                    throw new InvalidOperationException($"Platform has already been set to {_platform}, thus cannot be changed to {value}");
                }

                _platform = value;
            }
        }

        /// <summary>
        /// The additional information items we must load from the source object.
        /// If a subclass wants to have none, it must set this to an empty list.
        /// </summary>
        public virtual List<string> PropertyNames
        {
            get
            {
                // An empty list counts the same as null and falls back to every available property
                // name.
                return _propertyNames == null || _propertyNames.Count == 0
                    ? GetAvailablePropertyNames()
                    : _propertyNames;
            }

            set => _propertyNames = value;
        }

        /// <summary>
        /// Returns a <see cref="List{T}"/> of available <see cref="ServerObjectFormat"/>s.
        /// </summary>
        public virtual List<ServerObjectFormat> AvailableServerObjectFormats
        {
            get
            {
                // Init runs before the list is returned, so subclasses can fill it lazily.
                Init();
                return _availableServerObjectFormats;
            }
        }

        /// <summary>
        /// Returns whether this instance is the Save-instance or the Open-instance
        /// </summary>
        public bool IsSave { get; internal set; }

        /// <summary>
        /// Returns a <see cref="List{T}"/> of all available top-level nodes of the model (aka 'root'-nodes).
        /// </summary>
        public abstract List<CoOpenTreeNode> GetTopLevelNodes();

        /// <summary>
        /// Loads the children of a corresponding other model from their source.
        /// </summary>
        public abstract void LoadChildren(CoOpenTreeNode treeNode);

        public abstract string CreateObject(string objectName, string objectType, object infoObject);
        public abstract string CreateObject(string objectName, string objectType, object infoObject, CoOpenTreeNode parentNode, long size);

        public abstract List<CoOpenTreeNode> Search(CrSearchArguments searchArgs);

        public virtual void SynchronizeTopLevelType()
        {
        }

        public abstract string GetObjectViewType(string objectId);

        public abstract string GetObjectId(string objectName, string objectType, string serverLocation);

        public abstract List<CoOpenTreeNode> GetPathToRoot(string objectId);

        /// <summary>
        /// Returns a <see cref="CoOpenTreeNode"/> representing the open(able) 'favourites' folder of the metadata object repository(MOR aka BOE).
        /// </summary>
        public abstract CoOpenTreeNode GetRootFolder();

        public abstract void UpdateNode(CoOpenTreeNode node);

        public abstract bool DeleteNode(CoOpenTreeNode node);

        public abstract List<string> GetSupportedObjectViews(BrowsingModes browsingMode);

        public abstract bool CanRootFolderSaveObjects();
        public abstract bool CanModifyObjects();

        public abstract bool ObjectExists(string objectName, string extension, List<CoOpenTreeNode> objectPath, out bool differentExtension);
        protected abstract List<string> LoadAvailablePropertyNames();

        /// <summary>
        /// Generates a <see cref="List{T}"/> of all available <see cref="CoOpenTreeNode"/>s available in the model.
        /// </summary>
        public virtual List<CoOpenTreeNode> GetList()
        {
            // The dictionary is keyed by InfoObject, so leaves sharing an info object are listed
            // once.
            var treeNodes = new Dictionary<object, CoOpenTreeNode>();
            var topLevelNodes = GetTopLevelNodes();
            PerformListRecursive(topLevelNodes, treeNodes);
            return new List<CoOpenTreeNode>(treeNodes.Values);
        }

        public virtual bool IsNodeObjectUsed(CoOpenTreeNode node)
        {
            return false;
        }

        public virtual string GetOpenDeleteConfirmationDialogText(CoOpenTreeNode node)
        {
            return !IsNodeObjectUsed(node)
                ? CoLanguageOptions.GetLocalizedText("msg.OpenDeleteConfirmation", "Are you sure you want to delete the document?")
                : CoLanguageOptions.GetLocalizedText("OpenDeleteConfirmationUsed", "The document is used. Are you sure you want to delete it?");
        }

        /// <summary>
        ///  Adds the passed <see cref="CoOpenTreeNode"/> to the model.
        /// </summary>
        public void AddToModel(CoOpenTreeNode parentNode, CoOpenTreeNode newNode)
        {
            CoOpenTreeNode cachedNode = null;
            // An unknown or null parent makes the node a top-level node.
            if (parentNode != null && AllNodes.ContainsKey(parentNode.HashKey))
            {
                cachedNode = AllNodes[parentNode.HashKey];
            }

            if (cachedNode != null)
            {
                // A duplicate HashKey among the siblings is ignored and raises no change event.
                if (NodeExists(cachedNode.Children, newNode))
                {
                    return;
                }

                cachedNode.AddChild(newNode);
                // The parent link is what RemoveFromModel uses to find the list to remove from.
                newNode.Parent = cachedNode;
                // AllNodes keeps the first node registered for a key.
                if (!AllNodes.ContainsKey(newNode.HashKey))
                {
                    AllNodes.Add(newNode.HashKey, newNode);
                }

                OnBrowsingModelChanged();
            }
            else
            {
                if (NodeExists(this.TopLevelNodes, newNode))
                {
                    return;
                }

                this.TopLevelNodes.Add(newNode);
                if (!AllNodes.ContainsKey(newNode.HashKey))
                {
                    AllNodes.Add(newNode.HashKey, newNode);
                }

                OnBrowsingModelChanged();
            }
        }

        /// <summary>
        /// Updates the corresponding <see cref="CoOpenTreeNode"/> of the model.
        /// </summary>
        public void UpdateModelOnly(CoOpenTreeNode node)
        {
            if (!AllNodes.ContainsKey(node.HashKey))
            {
                return; // Not sure why here the entry is not int he dictionary, so in this case we cannot to anything
            }

            var cachedNode = AllNodes[node.HashKey];
            if (cachedNode != null)
            {
                // Only the first cachedNode.GetPropertyCount() values are copied; the incoming
                // node must have at least that many.
                var pObj01 = cachedNode.GetPropertyValue(0);
                for (var i = 0; i < cachedNode.GetPropertyCount(); i++)
                {
                    var pObj = node.GetPropertyValue(i);
                    cachedNode.SetPropertyValue(i, pObj);
                }

                OnBrowsingModelChanged();
            }
        }

        /// <summary>
        /// Removes the <see cref="CoOpenTreeNode"/> from the model.
        /// </summary>
        public virtual void RemoveFromModel(CoOpenTreeNode node)
        {
            // Unknown nodes are ignored and raise no events.
            if (node.HashKey == null || !AllNodes.ContainsKey(node.HashKey))
            {
                return;
            }

            var cachedNode = AllNodes[node.HashKey];
            if (cachedNode == null)
            {
                return;
            }

            if (cachedNode.Parent != null)
            {
                if (cachedNode.Parent.Children != null && cachedNode.Parent.Children.Contains(cachedNode))
                {
                    cachedNode.Parent.Children.Remove(cachedNode);
                    // Raise the events only after the node is gone, so listeners see the updated
                    // model.
                    AllNodes.Remove(node.HashKey);     // Needed to refresh search lists
                    OnNodeDeleted(cachedNode);
                    OnBrowsingModelChanged();
                }
            }
            else
            {
                if (this.TopLevelNodes.Contains(cachedNode))
                {
                    this.TopLevelNodes.Remove(cachedNode);
                    AllNodes.Remove(node.HashKey);     // Needed to refresh search lists
                    OnNodeDeleted(cachedNode);
                    OnBrowsingModelChanged();
                }
            }
        }

        /// <summary>
        /// Clears the model's caches.
        /// </summary>
        public virtual void Clear()
        {
            // Raises no change event; callers needing a refresh must trigger one themselves.
            AllNodes.Clear();
            TopLevelNodes.Clear();
        }

        /// <summary>
        /// Returns whether the model can filter based on query leaf types (see <see cref="OsNodeTypeLeaf"/>).
        /// </summary>
        public virtual bool SupportsLeafTypeFilter()
        {
            return false;
        }

        /// <summary>
        /// Sets filter conditions based on the query leaf types (see <see cref="OsNodeTypeLeaf"/>). If an empty <see cref="Array"/> is provided, the filter is effectively removed.
        /// </summary>
        public virtual void SetFilterLeafTypes(OsNodeTypeLeaf[] leafTypes)
        {
            // Intentionally empty. Models that support leaf type filters must override this method.
        }

        public virtual OsNodeTypeLeaf[] GetFilterLeafTypes(bool forSearch)
        {
            return null;
        }

        public virtual OsNodeTypeLeaf[] GetSupportedLeafTypes()
        {
            return null;
        }

        /// <summary>
        /// Prints a shorter representation to have it easier to debug.
        /// </summary>
        public override string ToString()
        {
            return $"{GetType().Name} {{Key: {Key}, Views: {BrowsingObjectView}, ObjectTypes: {string.Join(", ", this.BrowsingObjectTypes.TypeNames)}, System: {SystemInfo?.Alias ?? "<none>"}}}";
        }

        #region Events
        public event EventHandler<EventArgs<CoOpenTreeNode>> NodeDeleted;
        public event EventHandler BrowsingModelChanged;

        /// <summary>
        /// Invoke Event BrowsingModelChanged
        /// </summary>
        protected void OnBrowsingModelChanged()
        {
            this.BrowsingModelChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnNodeDeleted(CoOpenTreeNode treeNode)
        {
            NodeDeleted?.Invoke(this, new EventArgs<CoOpenTreeNode>(treeNode));
        }
        #endregion

        /// <summary>
        /// Recursively iterates over the passed <see cref="List{T}"/> of top-level <see cref="CoOpenTreeNode"/>s and writes them into the given <see cref="Dictionary{TKey,TValue}"/> (used as a Set here).
        /// </summary>
        protected virtual void PerformListRecursive(List<CoOpenTreeNode> topLevelNodes, Dictionary<object, CoOpenTreeNode> treeNodes)
        {
            foreach (var node in topLevelNodes)
            {
                GetListRecursive(treeNodes, node);
            }
        }

        /// <summary>
        /// Recursively iterates over the given <see cref="CoOpenTreeNode"/> (<paramref name="node"/>) and writes it and all of its children to the passed in <see cref="Dictionary{TKey,TValue}"/> (used as a Set here).
        /// </summary>
        protected void GetListRecursive(Dictionary<object, CoOpenTreeNode> treeNodes, CoOpenTreeNode node)
        {
            // Loadable folders are expanded, which may load from the source, and are not listed
            // themselves; only leaves with an InfoObject are added.
            if (node.HierarchicalNode && node.ChildrenLoadable)
            {
                LoadChildren(node);
                foreach (var child in node.Children)
                {
                    GetListRecursive(treeNodes, child);
                }
            }
            else
            {
                if (node.InfoObject != null && !treeNodes.ContainsKey(node.InfoObject))
                {
                    treeNodes.Add(node.InfoObject, node);
                }
            }
        }

        protected virtual void Init()
        {
        }

        #region Util methods

        private void InitAvailablePropertyNames()
        {
            // Loaded once, so later changes in the source are not seen until a new model is built.
            if (_availablePropertyNames != null)
            {
                return;
            }
            List<string> availablePropertyNames = LoadAvailablePropertyNames();
            _availablePropertyNames = new Dictionary<string, string>(availablePropertyNames.Count);
            foreach (String cName in availablePropertyNames)
            {
                // The dictionary serves as a set; a duplicate name from LoadAvailablePropertyNames
                // would throw here.
                _availablePropertyNames.Add(cName, null);
            }
        }

        /// <summary>
        /// Returns a <see cref="List{T}"/> of available <see cref="ServerObjectFormat"/>s.
        /// </summary>
        private readonly List<ServerObjectFormat> _availableServerObjectFormats = new List<ServerObjectFormat>();

        /// <summary>
        /// Returns a <see cref="List{T}"/> of available PropertyNames. Also see <see cref="PropertyNames"/>.
        /// </summary>
        public List<string> GetAvailablePropertyNames()
        {
            InitAvailablePropertyNames();
            return new List<string>(_availablePropertyNames.Keys);
        }

        /// <summary>
        /// Returns whether this model has a node which is equal to the passed one.
        /// </summary>
        protected bool NodeExists(List<CoOpenTreeNode> nodes, CoOpenTreeNode newNode)
        {
            // Equality is by HashKey only, and two null keys count as equal.
            return nodes.Any(node => String.Equals(node.HashKey, newNode.HashKey));
        }

        /// <summary>
        /// Returns a <see cref="CnSearchComboBoxItem"/> over a <see cref="List{T}"/> based on the subclass.
        /// </summary>
        public virtual List<CnSearchComboBoxItem> GetSearchComboboxItems()
        {
            return new List<CnSearchComboBoxItem>() { new CnSearchComboBoxItem(CoLanguageOptions.GetLocalizedText("cmb.OpenDs.ConnAll", "All"), SearchProperty.NameDescription) };
        }

        /// <summary>
        /// Gets the selected <see cref="ServerObjectFormat"/>.
        /// </summary>
        public virtual ServerObjectFormat SelectedServerObjectFormat
        {
            get
            {
                Init();
                return CurrentServerObjectFormat;
            }

            set
            {
                Init();
                CurrentServerObjectFormat = value;
            }
        }

        /// <summary>
        /// Returns a key based on the passed parameters as a <see cref="string"/>.
        /// </summary>
        /// <param name="isSave">Whether this is a save browsing model</param>
        /// <param name="systemInfo">If it is specified, its system id is part of the key. If set to <c>null</c>, no system id is used.</param>
        private static string GetKey(BrowsingObjectTypes browsingObjectTypes, string browsingObjectViews, PlatformTypes platform, bool isSave, ISystemInfo systemInfo = null)
        {
            var stringParts = new[]
            {
                systemInfo?.SystemId,
                browsingObjectViews,
                string.Join("_", browsingObjectTypes),
                platform == PlatformTypes.None ? string.Empty : $"On_{platform}",
                isSave ? "SAVE" : string.Empty
            };

            // Blank parts are dropped, so there is no double underscore; for example, saving with
            // no view, types "A" and no platform gives "A_SAVE".
            return string.Join("_", stringParts.Where(p => !string.IsNullOrWhiteSpace(p)));
        }
        #endregion
    }
}
