using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace dramevel.ip.bi.pioneer.common.connectivity
{
    /// <summary>
    /// Represents an node in the complete open tree
    /// in the Pane. This tree can contain normal nodes
    /// and hierarchical nodes.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Id: {Id}, Hierarchical: {HierarchicalNode}, Children: {Children.Count}, InfoObject: {InfoObject}, Parent: {Parent?.Id}")]
    public class CoOpenTreeNode : ICloneable
    {
        #region Members

        /// <summary>
        /// The icon is not binary-serialized and is null after deserialization.
        /// </summary>
        [NonSerialized()]
        private CoSharedImageList.DataSourceEnum? _icon;

        private string _uuid;
        private string _id;
        private object _infoObject = null;
        private string _docVersion = null;
        private bool _childrenLoaded;
        private CoOpenTreeNode _parent = null;
        private bool _isHierarchical;
        private bool _isShortcut = false;
        private readonly List<Object> _values = new List<object>();


        #endregion

        /// <summary>
        /// Shortcuts in folders can have the uuids of the original objects.
        /// So the basic 'hash' for a node i.e. the cuid, is no longer unique
        /// In order to make it unique again, we now return a unique representation of 
        /// the shortcut which consists of the name, object-type and the cuid of the
        /// original object.
        /// Issue: CSOPA00061683  The version 10.3 support pack 1. 
        /// </summary>
        public string HashKey
        {
            // Precedence: the Uuid for non-shortcuts, then Type_Id for data source info objects,
            // then "Shortcut_Id_Uuid" for shortcuts, otherwise the bare Id. For example, a
            // shortcut with Id "A", Uuid "U" and no data source info gives "Shortcut_A_U".
            get
            {
                //Use Uuid for auditinfo nodes because when they get dragged and dropped 
                //to desktop the id changes and resulting in losing the auditinfo for the
                //object which is actually required as a parameter for the AuditInfo WebI 
                //report. As Uuid is fixed and never changes, we use it to maintain the 
                //current AuditInfo for the object.
                if (!string.IsNullOrEmpty(Uuid) && !_isShortcut)
                {
                    return Uuid;
                }

                IDataSourceInfo infoObject = this._infoObject as IDataSourceInfo;

                if (infoObject != null)
                {
                    return infoObject.Type + "_" + this._id;
                }
                else
                {
                    if (_isShortcut)
                    {
                        return "Shortcut_" + this._id + "_" + this.Uuid;
                    }
                    else
                    {
                        return this._id;
                    }
                }
            }
        }

        /// <summary>
        /// AddChild skips non-hierarchical nodes, but adding to this list directly has no such
        /// check.
        /// </summary>
        public List<CoOpenTreeNode> Children { get; } = new List<CoOpenTreeNode>();

        /// <summary>
        /// default ctor 
        /// </summary>	
        private CoOpenTreeNode()
        {

        }

        /// <summary>
        /// Creates a new open tree node.
        /// </summary>
        /// <param name="id">The uid of the node.</param>
        /// <param name="isHierarchicalNode">A value indicating if a node is a hierarchical node.</param>        
        /// <param name="uuid">A value containing the uuid for document nodes.</param>
        public CoOpenTreeNode(string id, bool isHierarchicalNode, string uuid = "")
            : this()
        {
            _id = id;
            _isHierarchical = isHierarchicalNode;
            _uuid = uuid;
            // Hierarchical nodes sort to the top by default.
            PlaceHierarchicalNodeAtTopWhenSorted = true;
        }

        /// <summary>
        /// Gets or sets the Id of the node
        /// </summary>
        public String Id
        {
            get { return _id; }
            private set { _id = value; }
        }

        public String Uuid
        {
            get { return _uuid; }
            private set { _uuid = value; }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to node is expanded or not.
        /// </summary>
        public Boolean IsExpanded { get; set; }

        /// <summary>
        /// Gets or sets the infoObject that is associated with this node.
        /// </summary>        
        public Object InfoObject
        {
            get { return _infoObject; }
            set { _infoObject = value; }
        }

        /// <summary>
        /// Gets or sets the parentNode of this node
        /// </summary>
        public CoOpenTreeNode Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }
        public Boolean HierarchicalNode
        {
            get { return _isHierarchical; }
            set { _isHierarchical = value; }
        }
        public Boolean PlaceHierarchicalNodeAtTopWhenSorted { get; set; }
        public CoSharedImageList.DataSourceEnum? Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        public Boolean ChildrenLoaded
        {
            get { return _childrenLoaded; }
            set { _childrenLoaded = value; }
        }
        public Boolean ChildrenLoadable
        {
            get
            {
                ISacSystemInfo sacSsyStemInfo = InfoObject as ISacSystemInfo;
                // Any info object that is not a SAC system counts as loadable. A SAC system is
                // loadable only when it has at least one remote system.
                if (sacSsyStemInfo == null)
                    return true;

                return sacSsyStemInfo.RemoteSystems.Count > 0;
            }
        }
        public String DocVersion
        {
            get { return _docVersion; }
            set { _docVersion = value; }
        }

        /// <summary>
        /// Issue: CSOPA00061683  The version 10.3 support pack 1.
        /// </summary>
        public Boolean IsShortcut
        {
            get { return _isShortcut; }
            set { _isShortcut = value; }
        }

        public Boolean HasProperties => _values?.Any() ?? false;

        /// <summary>
        /// Creates a new instance of the current node
        /// </summary>
        /// <returns>An object containing the cloned node instance.</returns>        
        public object Clone()
        {
            // The whole tree is copied from its root, then the copy of this node is looked up. The
            // clone therefore keeps its parents and siblings. pathToRoot starts with this node and
            // ends with the root.
            CoOpenTreeNode root = this;
            List<CoOpenTreeNode> pathToRoot = new List<CoOpenTreeNode>() { this };
            while (root.Parent != null)
            {
                pathToRoot.Add(root.Parent);
                root = root.Parent;
            }
            if (root != null)
            {
                CoOpenTreeNode newChild = CloneTreeNode(root);
                return FindNodeById(newChild, pathToRoot);
            }
            else
            {
                return CloneTreeNode(root);
            }
        }

        public void AddChild(CoOpenTreeNode node)
        {
            // Children of a non-hierarchical node are dropped without error, and Parent is never
            // set here.
            if (!_isHierarchical)
            {
                return;
            }

            Children.Add(node);
        }

        public void AddPropertyValue(object value)
        {
            _values.Add(value);
        }

        public int GetPropertyCount()
        {
            return _values?.Count ?? 0;
        }

        public void SetPropertyValue(int columnIndex, object value)
        {
            // Gaps are padded with empty strings: with 2 values and index 4, entries 2, 3 and 4
            // are added and entry 4 is then overwritten, giving 5 values. A negative index throws
            // from the list indexer.
            if (columnIndex >= _values.Count)
            {
                for (var i = _values.Count; i <= columnIndex; i++)
                {
                    _values.Add(string.Empty);
                }
            }

            _values[columnIndex] = value;
        }

        /// <summary>
        /// Returns the value of the propertyIndex element. The firts element has the index 0
        /// </summary>
        /// <param name="propertyIndex">the index of the required property.</param>
        /// <returns>propertyIndex-th property associated with this object.</returns>
        public object GetPropertyValue(int propertyIndex)
        {
            // The valid range is 0 to Count-1. An empty list reports "Expected 0 to -1".
            if ((propertyIndex < 0) || (propertyIndex > (_values.Count - 1)))
            {
                throw new ArgumentOutOfRangeException("propertyIndex", string.Format("Value {0}  is invalid. Expected 0 to {1}", propertyIndex, _values.Count - 1));
            }

            return _values[propertyIndex];
        }


        /// <summary>
        /// Children and ICloneable values are deep-copied, while InfoObject is shared by reference.
        /// The returned node has no Parent, so callers attach it themselves.
        /// </summary>
        public CoOpenTreeNode CloneTreeNode(CoOpenTreeNode node)
        {
            CoOpenTreeNode newNode = new CoOpenTreeNode(node._id, node._isHierarchical, node._uuid)
            {
                _infoObject = node._infoObject,
                _isShortcut = node._isShortcut,
                _docVersion = node._docVersion,
                _icon = node._icon,
                _childrenLoaded = node._childrenLoaded,
                IsExpanded = node.IsExpanded,
                PlaceHierarchicalNodeAtTopWhenSorted = node.PlaceHierarchicalNodeAtTopWhenSorted
            };
            if (node.Children != null)
            {
                foreach (CoOpenTreeNode child in node.Children)
                {
                    CoOpenTreeNode newChild = CloneTreeNode(child);
                    newChild.Parent = newNode;
                    newNode.Children.Add(newChild);
                }
            }
            if (node._values != null)
            {
                foreach (object value in node._values)
                {
                    if (value is ICloneable cloneableValue)
                    {
                        newNode._values.Add(cloneableValue.Clone());
                    }
                    else
                    {
                        newNode._values.Add(value);
                    }
                }
            }
            return newNode;
        }

        /// <summary>
        /// Returns the path of node IDs without osid 
        /// file://server/path/pathTo/Node/node/
        /// </summary>
        /// <param name="rootNodeId">
        /// Node id, which will be added to the front of path.
        /// If last node is node with this id, it will be ignored.
        /// For HieraNode is not guaranteed that it is starting from it.
        /// </param>
        /// <returns></returns>
        public List<string> GetPath(string rootNodeId)
        {
            // Ids run from the topmost ancestor down to this node.
            var path = new List<string>();
            var node = this;

            // Add all parents
            do
            {
                path.Insert(0, node.Id);
                node = node.Parent;
            } while (node != null);

            // rootNodeId is prepended only if it appears nowhere in the chain. For the chain R, F,
            // N: "S" gives [S, R, F, N], and "F" gives [R, F, N].
            if(!string.IsNullOrWhiteSpace(rootNodeId) && !path.Contains(rootNodeId))
            {
                path.Insert(0, rootNodeId);
            }

            return path;
        }

        #region serialization/deserialization

        /// <summary>
        /// Each part is written in its own try, so a failing part is logged and skipped while the
        /// rest is still written. The element order must match the reading order in Deserialize.
        /// </summary>
        public void Serialize(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("OpenTreeNode");
            try
            {
                xmlWriter.WriteElementString("Id", this._id);
            }
            catch (Exception ex)
            {
                CoLogger.Write("Error while serializing Id to local trace dir", ex, CoLogger.Severity.Warning);
            }

            try
            {
                xmlWriter.WriteElementString("Uuid", this._uuid);
            }
            catch (Exception ex)
            {
                CoLogger.Write("Error while serializing Uuid to local trace dir", ex, CoLogger.Severity.Warning);
            }

            try
            {
                // A null InfoObject throws here, is logged, and leaves out both the type name and
                // the object.
                Type objectType = _infoObject.GetType();
                string objectTypeName = objectType.AssemblyQualifiedName;
                xmlWriter.WriteElementString("TypeNameOfInfoObject", objectTypeName);
                var _xmlSerizlizerInfoObject = new System.Xml.Serialization.XmlSerializer(objectType);
                _xmlSerizlizerInfoObject.Serialize(xmlWriter, _infoObject);
            }
            catch (Exception ex)
            {
                CoLogger.Write("Error while serializing InfoObject to local trace dir", ex, CoLogger.Severity.Warning);
            }

            try
            {
                // bool.ToString() yields "True" or "False", which Deserialize compares against.
                xmlWriter.WriteElementString("HierarchicalNode", this.HierarchicalNode.ToString());
            }
            catch (Exception ex)
            {
                CoLogger.Write("Error while serializing HierarchicalNode to local trace dir", ex, CoLogger.Severity.Warning);
            }

            try
            {
                var _xmlSerizlizerValues = new System.Xml.Serialization.XmlSerializer(this._values.GetType());
                _xmlSerizlizerValues.Serialize(xmlWriter, this._values);
            }
            catch (Exception ex)
            {
                CoLogger.Write("Error while serializing Values to local trace dir", ex, CoLogger.Severity.Warning);
            }

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// The elements are read in the fixed order that Serialize writes them. Each is optional,
        /// but the values list is always read last.
        /// </summary>
        public static CoOpenTreeNode Deserialize(XmlReader xmlReader)
        {
            CoOpenTreeNode result = null;
            xmlReader.Read();
            if ((xmlReader.Name == "OpenTreeNode") && (xmlReader.NodeType == XmlNodeType.Element))
            {
                result = new CoOpenTreeNode();
                xmlReader.Read();
            }

            if ((xmlReader.Name == "Id") && (xmlReader.NodeType == XmlNodeType.Element))
            {
                result.Id = xmlReader.ReadElementContentAsString();
            }

            if ((xmlReader.Name == "Uuid") && (xmlReader.NodeType == XmlNodeType.Element))
            {
                result.Uuid = xmlReader.ReadElementContentAsString();
            }

            //deserialize infoObject
            if ((xmlReader.Name == "TypeNameOfInfoObject") && (xmlReader.NodeType == XmlNodeType.Element))
            {
                // Expects the assembly-qualified name written by Serialize. An unresolvable name
                // gives null and skips the info object.
                Type infoObjectType = Type.GetType(xmlReader.ReadElementContentAsString());
                if (infoObjectType != null)
                {
                    System.Xml.Serialization.XmlSerializer _xmlSerializerInfoObject = new System.Xml.Serialization.XmlSerializer(infoObjectType);
                    result.InfoObject = _xmlSerializerInfoObject.Deserialize(xmlReader);
                }
            }

            if ((xmlReader.Name == "HierarchicalNode") && (xmlReader.NodeType == XmlNodeType.Element))
            {
                string hierarchicalString = xmlReader.ReadElementContentAsString();
                // Only the exact text "True" counts as hierarchical.
                result.HierarchicalNode = hierarchicalString == "True";
            }

            //deserialize Values
            System.Xml.Serialization.XmlSerializer _xmlSerializerValues = new System.Xml.Serialization.XmlSerializer(typeof(List<object>));
            result._values.AddRange((List<object>)_xmlSerializerValues.Deserialize(xmlReader));

            return result;
        }

        private CoOpenTreeNode FindNodeById(CoOpenTreeNode newTree, List<CoOpenTreeNode> pathToRoot)
        {
            // The search starts at Count-2 because the last entry is the root, which newTree
            // already is. If several children share an Id, the last one wins. With no match, the
            // search stays at the current level.
            for (int i = pathToRoot.Count - 2; i >= 0; i--)
            {
                foreach (CoOpenTreeNode child in newTree.Children)
                {
                    if (child.Id == pathToRoot[i].Id)
                    {
                        newTree = child;
                    }
                }
            }
            return newTree;
        }

        #endregion
    }

}
