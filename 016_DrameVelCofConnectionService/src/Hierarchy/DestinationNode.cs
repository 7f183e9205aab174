/*
 * Holds one node of a destination tree: an id, type and optional uuid set at construction, a name
 * and description settable only within the assembly, an optional destination and XML node, and
 * links up to a parent and down to a child list. AddChild keeps the parent and child links in
 * step, and UniqueId derives the key a node is known by from the uuid, the destination and the
 * type.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DrameVel.Cof.ConnectionService.SAPUILandscape;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.ConnectionService.Hierarchy
{

    #region embeded classes from IDestinationHierarchyNode
    /**
     * Internal class: Represents a destination node in the hierarchy container with references
     *                 to the parent node and a list of child nodes... See IDestinationHierarchy
     *                 for methods required in setting up the hierarchy based on XML
     * */

    class DestinationNode : IDestinationNode
    {

        public DestinationNode() : base()
        {
        }

        /// <summary>
        /// iUuid defaults to empty, which makes UniqueId fall back to the id.
        /// </summary>
        public DestinationNode(string iId, DestinationNodeType iType, string iUuid = "")
            : this()
        {
            this._id = iId;
            this._type = iType;
            this._uuid = iUuid;
        }

        private string _uuid;
        public string Id
        {
            get { return _id; }
        }
        private string _id;

        public string Name
        {
            get { return _name; }
            internal set { _name = value; }
        }
        private string _name;

        public string Description
        {
            get { return _description; }
            internal set { _description = value; }
        }
        private string _description;

        public IDestination Destination
        {
            get { return _destination; }
            set { _destination = value; }
        }

        private IDestination _destination;

        public IDestinationNode Parent
        {
            get { return _parentNode; }
            set { _parentNode = value; }
        }
        private IDestinationNode _parentNode;

        public List<IDestinationNode> Nodes
        {
            get { return _nodes; }
        }
        /// <summary>
        /// The list is created with the node and has no setter, so callers can change its contents
        /// but never replace it. Adding through Nodes directly does not set Parent; AddChild does
        /// both.
        /// </summary>
        private List<IDestinationNode> _nodes = new List<IDestinationNode>();

        /// <summary>
        /// A non-empty uuid always wins. Otherwise only a shortcut node without a destination gets
        /// a prefix, and every other node uses its id. Example: id "A1", empty uuid, ShortcutNode,
        /// no destination gives "Shortcut_A1"; the same node with a destination gives "A1".
        /// </summary>
        public string UniqueId
        {
            get
            {
                if (!string.IsNullOrEmpty(_uuid))
                {
                    return _uuid;
                }
                else
                {
                    if (Destination != null)
                        return _id;
                    if (Type == DestinationNodeType.ShortcutNode)
                        return "Shortcut_" + _id;
                    return _id;
                }
            }
        }
        /// <summary>
        /// Neither duplicates nor an existing parent are checked. A child added twice appears
        /// twice, and a child taken from another node stays in that node's list while Parent points
        /// here.
        /// </summary>
        public void AddChild(DestinationNode child)
        {
            Nodes.Add(child);
            child.Parent = this;
        }


        public XmlNode XmlNode
        {
            get { return _xmlNode; }
            set { _xmlNode = value; }
        }
        private XmlNode _xmlNode;

        public DestinationNodeType Type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }
        private DestinationNodeType _type;
    }

    # endregion


}
