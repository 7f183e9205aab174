using System;
using System.Collections.Generic;
using System.Xml;
using dramevel.ip.bi.pioneer.common.Images;


namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    #region ICoOpenTreeNode

    /// <summary>
    /// Implements ICloneable and also declares CloneTreeNode, so there are two ways to copy a node.
    /// </summary>
    public interface ICoOpenTreeNode : ICloneable
    {

        /// <summary>
        /// Add a child node
        /// </summary>
        void AddChild(ICoOpenTreeNode iNode);

        /// <summary>
        /// Adss a property( column) value
        /// </summary>
        void AddPropertyValue(object value);

        /// <summary>
        /// Returns the number of column values fof this node
        /// </summary>
        int GetNumberOfPropertyValues();

        /// <summary>
        /// Set the column property value
        /// </summary>
        void SetPropertyValue(int iColumnIndex, object value);

        /// <summary>
        /// Gets property(column) value
        /// </summary>
        object GetPropertyValue(int iPropertyIndex);

        /// <summary>
        /// Gets id
        /// </summary>
        string Id
        {
            get;
            set;
        }       

        /// <summary>
        /// Gets node's hash key
        /// </summary>
        string HashKey
        {
            // Read-only, derived by the implementation.
            get;
        }

        /// <summary>
        /// Holds the column values added by AddPropertyValue; indices match GetPropertyValue.
        /// </summary>
        List<object> Values
        {
            get;
        }

        /// <summary>
        /// Gets or sets the underlying orginal backend object data
        /// </summary>
        object InfoObject
        {
            get;
            // Untyped holder for the back end object; callers must cast.
            set;
        }

        /// <summary>
        /// Gets or sets parent node
        /// </summary>
        ICoOpenTreeNode Parent
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the boolean property indicating whether the node is hierachical node or leaf node
        /// </summary>
        bool HierarchicalNode { get; set; }

        /// <summary>
        /// Read-only reference, but the list itself can be modified; AddChild is the intended
        /// route.
        /// </summary>
        List<ICoOpenTreeNode> Children { get; }

        /// <summary>
        /// Icon name for node
        /// </summary>
        CoSharedImageList.DataSourceEnum? Icon
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets boolean property which indicating whether node children are already loadeed at runtime
        /// </summary>
        bool ChildrenLoaded { get; set; }

        /// <summary>
        /// Find the node in tree to which the current node belongs
        /// </summary>
        ICoOpenTreeNode FindNodeById(ICoOpenTreeNode iNewTree, List<ICoOpenTreeNode> iPathToRoot);

        /// <summary>
        /// Clones Open Tree Node
        /// </summary>
        ICoOpenTreeNode CloneTreeNode(ICoOpenTreeNode iNode);

        /// <summary>
        /// Gets node path
        /// </summary>
        List<string> GetPath(string iRootNodeId);

        /// <summary>
        /// Writes the node to XML through the given writer.
        /// </summary>
        void Serialize(XmlWriter iXmlWriter);

    }

    #endregion
}
