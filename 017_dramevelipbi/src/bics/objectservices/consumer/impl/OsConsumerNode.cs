/*
 * Models a consumer-side node in an object-services tree as a plain holder of values that setters
 * fill and the interface getters read back. Nodes are built by one of three static factories: from
 * a native path, from a name with a parent, or as a system root whose children wrap provider
 * nodes. Only the root factory fills the children array, so every child lookup on other nodes sees
 * null. Search, link creation and top-level lookups are answered with null or false, so this node
 * offers none of them.
 */
using System;
using java.util;
using dramevel.ip.bi.bics.objectservices.consumer.impl.nodes;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.bics.objectservices.search;

namespace dramevel.ip.bi.bics.objectservices.consumer.impl
{
	public class OsConsumerNode : OsNode, IOsConsumerNode, IOsNode, IOsSearch, IOsConsumerSearch
	{
		/// <summary>
		/// Returned by both getType and getIconType, so the icon always follows the node type.
		/// </summary>
		private OsNodeType m_objectType;

		private bool m_IsFolder;

		private string m_nativePath;

		private string m_name;

		private string m_description;

		private string m_fileName;

		/// <summary>
		/// Set by createByName and by setParent; getNativeDirectory reads the parent's native path
		/// from it, so a node without a parent has no directory.
		/// </summary>
		private IOsConsumerNode m_parent;

		private string m_system;

		private string m_objectServicesPath;

		private OsNodeTypeTopLevel m_topLevelType;

		/// <summary>
		/// Filled only by createWithChildren; every getChildren and getConsumerChildren overload
		/// returns this same array and ignores its filter arguments.
		/// </summary>
		private IOsConsumerNode[] m_children;

		public OsConsumerNode()
		{
		}

		public virtual void setType(OsNodeType objectType)
		{
			m_objectType = objectType;
		}

		public virtual void setFolder(bool isFolder)
		{
			m_IsFolder = isFolder;
		}

		public virtual void setNativePath(string path)
		{
			m_nativePath = path;
		}

		public virtual void setName(string name)
		{
			m_name = name;
		}

		public virtual void setText(string description)
		{
			m_description = description;
		}

		public virtual void setObjectServicesFileName(string fileName)
		{
			m_fileName = fileName;
		}

		public virtual void setParent(IOsConsumerNode parent)
		{
			m_parent = parent;
		}

		public virtual void setSystem(string system)
		{
			m_system = system;
		}

		public override string getTechnicalName()
		{
			return m_name;
		}

		public virtual IOsConsumerNode[] getConsumerChildren(OsNodeType[] leafTypes)
		{
			return m_children;
		}

		public virtual IOsConsumerNode getConsumerChildByTopLevelType(OsNodeTypeTopLevel nodeType, OsMasterDisplayMode displayMode)
		{
			return null;
		}

		public override IOsNode[] getChildren(OsNodeType[] leafTypes)
		{
			return m_children;
		}

		/// <summary>
		/// Passes a null filter, which the overload ignores, so both forms return the same array.
		/// </summary>
		public override IOsNode[] getChildren()
		{
			return getChildren(null);
		}

		/// <summary>
		/// Sets no parent or system, so getNativeDirectory and getSystem return null for such a
		/// node; nativePath must not be null, because it is searched for a slash.
		/// </summary>
		public static IOsConsumerNode createByNativePath(OsNodeType nodeType, string nativePath, bool isFolderType)
		{
			int folder = isFolderType ? 1 : 0;
			OsConsumerNode osConsumerNode = new OsConsumerNode();
			osConsumerNode.setType(nodeType);
			osConsumerNode.setFolder(folder != 0);
			osConsumerNode.setNativePath(nativePath);
			// The name is the part after the last slash: "/a/b" gives "b". With no slash,
			// LastIndexOf returns -1 and the whole path is used.
			string name = nativePath.Substring(nativePath.LastIndexOf('/') + 1);
			osConsumerNode.setName(name);
			osConsumerNode.setText(name);
			osConsumerNode.setObjectServicesFileName(name);
			return osConsumerNode;
		}

		/// <summary>
		/// Leaves the native path and file name unset, so getNativePath returns null unless
		/// setNativePath is called later.
		/// </summary>
		public static IOsConsumerNode createByName(OsNodeType nodeType, string name, string description, IOsConsumerNode parent, bool isFolderType)
		{
			int folder = isFolderType ? 1 : 0;
			OsConsumerNode osConsumerNode = new OsConsumerNode();
			osConsumerNode.setType(nodeType);
			osConsumerNode.setFolder(folder != 0);
			osConsumerNode.setName(name);
			osConsumerNode.setText(description);
			osConsumerNode.setParent(parent);
			return osConsumerNode;
		}

		/// <summary>
		/// children must not be null; an empty array gives an empty, non-null child array.
		/// </summary>
		public static IOsConsumerNode createWithChildren(IAccessContainer accessContainer, string system, OsNodeType nodeType, string name, string description, IOsProviderNode[] children, bool isFolderType)
		{
			int folder = isFolderType ? 1 : 0;
			OsConsumerNode osConsumerNode = new OsConsumerNode();
			osConsumerNode.setType(nodeType);
			osConsumerNode.setFolder(folder != 0);
			osConsumerNode.setName(name);
			osConsumerNode.setText(description);
			osConsumerNode.setParent(null);
			osConsumerNode.setSystem(system);
			ArrayList arrayList = new ArrayList();
			IOsProviderNode[] array = children;
			int count = array.Length;
			for (int i = 0; i < count; i++)
			{
				IOsProviderNode osProviderNode = array[i];
				// Each provider node is wrapped with this node as parent and with the same system
				// and access container, and the input order is kept.
				OsConsumerNodeProvider value = new OsConsumerNodeProvider(accessContainer, osConsumerNode, osProviderNode, system);
				arrayList.add(value);
			}
			osConsumerNode.m_children = (IOsConsumerNode[])arrayList.toArray(new IOsConsumerNode[0]);
			return osConsumerNode;
		}

		public virtual string getSystem()
		{
			return m_system;
		}

		/// <summary>
		/// The id is the technical name, which is m_name.
		/// </summary>
		public override string getId()
		{
			return getTechnicalName();
		}

		public override string getDefaultAttributeTechnicalName()
		{
			return null;
		}

		public override string getDefaultAttributeText()
		{
			return null;
		}

		public override string getNativePath()
		{
			return m_nativePath;
		}

		public virtual string getNativeDirectory()
		{
			if (m_parent != null)
			{
				return m_parent.getNativePath();
			}
			return null;
		}

		/// <summary>
		/// Returns the first child whose id equals id under string Equals, or null if none matches;
		/// it relies on the children array set by createWithChildren.
		/// </summary>
		public virtual IOsConsumerNode getConsumerChild(OsNodeType[] leafTypes, string id)
		{
			IOsConsumerNode[] consumerChildren = getConsumerChildren(leafTypes);
			IOsConsumerNode[] array = consumerChildren;
			foreach (IOsConsumerNode osConsumerNode in array)
			{
				if (osConsumerNode.getId().Equals(id))
				{
					return osConsumerNode;
				}
			}
			return null;
		}

		/// <summary>
		/// Both type and technical name must match; the type is compared with ==.
		/// </summary>
		public virtual IOsConsumerNode getConsumerChild(OsNodeType[] leafTypes, string name, OsNodeType type)
		{
			IOsConsumerNode[] consumerChildren = getConsumerChildren(leafTypes);
			IOsConsumerNode[] array = consumerChildren;
			foreach (IOsConsumerNode osConsumerNode in array)
			{
				if (osConsumerNode.getType() == type && osConsumerNode.getTechnicalName().Equals(name))
				{
					return osConsumerNode;
				}
			}
			return null;
		}

		public virtual IOsConsumerNode[] getConsumerChildren(OsNodeType[] leafTypes, OsMasterDisplayMode displayMode)
		{
			return m_children;
		}

		public override OsNodeType getType()
		{
			return m_objectType;
		}

		public override OsNodeType getIconType()
		{
			return m_objectType;
		}

		public override bool isFolder()
		{
			return m_IsFolder;
		}

		public override string getText()
		{
			return m_description;
		}

		public virtual string getObjectServicesPath()
		{
			return m_objectServicesPath;
		}

		public virtual void setObjectServicesPath(string path)
		{
			m_objectServicesPath = path;
		}

		public virtual string getObjectServicesFileName()
		{
			return m_fileName;
		}

		public virtual IOsConsumerNode[] getObjectServicesPathArray()
		{
			return null;
		}

		public virtual IOsConsumerNode getParent()
		{
			return m_parent;
		}

		public virtual OsNodeTypeTopLevel getTopLevelFolderType()
		{
			return m_topLevelType;
		}

		public virtual void setTopLevelFolderType(OsNodeTypeTopLevel topLevelType)
		{
			m_topLevelType = topLevelType;
		}

		/// <summary>
		/// Delegates with a null display mode; the target overload returns null, so this one does
		/// too.
		/// </summary>
		[Obsolete]
		public virtual IOsConsumerNode getConsumerChildByTopLevelType(OsNodeTypeTopLevel nodeType)
		{
			return getConsumerChildByTopLevelType(nodeType, null);
		}

		public virtual bool hasCreateLinkCapability()
		{
			return false;
		}

		/// <summary>
		/// No search is supported: search returns null and both support checks return false.
		/// </summary>
		public virtual IOsConsumerSearchResult search(IOsSearchCriteria searchCriteria)
		{
			return null;
		}

		public virtual bool isAdvancedSearchSupported(OsNodeTypeLeaf leafType)
		{
			return false;
		}

		public virtual bool isSimpleSearchSupported(OsNodeTypeLeaf leafType)
		{
			return false;
		}

		/// <summary>
		/// The cast succeeds because m_children is declared as an IOsConsumerNode array, which
		/// getChildren returns unchanged; a null array casts to null.
		/// </summary>
		IOsConsumerNode[] IOsConsumerNode.getChildren(OsNodeType[] leafTypes)
		{
			return (IOsConsumerNode[])getChildren(leafTypes);
		}

		IOsConsumerNode[] IOsConsumerNode.getChildren()
		{
			return (IOsConsumerNode[])getChildren();
		}
	}
}
