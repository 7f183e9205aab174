/*
 * Lists a directory of the local file system as object-services nodes. Each node builds its
 * absolute path by appending its own name to its parent's path, and getProviderChildren lists the
 * real directory at that path. Subdirectories become folder nodes. Each plain file is offered to
 * the gateway's node factories for the requested node types, falls back to a generic file node,
 * and is kept only if its resulting type was requested. The result puts all folders before all
 * matching files.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode" })]
	public abstract class FileNodeBase : FileNodeGeneric, global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode, global::dramevel.ip.bi.bics.objectservices.generic.IOsNode, global::dramevel.ip.bi.bics.objectservices.search.IOsSearch, global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderSearch
	{
		// The name is passed twice to the base constructor, so the node's two name values start
		// out identical.
		protected internal FileNodeBase(global::dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices.FileSystemObjectServices providerGateway, FileNodeBase parentNode, global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType nodeType, string name, bool isFolder)
			: base(providerGateway, nodeType, name, name, isFolder)
		{
			this.parentNodeValue = parentNode;
		}

		internal FileNodeBase parentNodeValue;

		// Builds the path recursively from the parent chain using the platform separator. Example:
		// a parent path /data and name sales.csv give /data/sales.csv on Unix.
		[global::IKVM.Attributes.LineNumberTable(135)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPath()
		{
			FileNodeBase fileNodeBase = this;
			return new global::java.lang.StringBuilder(global::java.lang.String.valueOf(fileNodeBase.parentNode.getPath())).append(global::java.io.File.separator).append(getName()).ToString();
		}

		// Returns the gateway from the base class typed as FileSystemObjectServices, as
		// getProviderChildren needs it.
		[global::IKVM.Attributes.HideFromReflection]
		public override FileSystemObjectServices getProviderGateway()
		{
			return base.getProviderGateway();
		}

		// Both the property and the internal field hold the parent that getPath appends to.
		protected internal FileNodeBase parentNode
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return this.parentNodeValue;
			}
			internal set
			{
				this.parentNodeValue = value;
			}
		}

		// Lists the directory on each call, so the result reflects the file system at that moment
		// rather than a cache.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 190, 162, 103, 103, 167, 102, 194,
			103, 102, 144, 105, 103, 199, 182, 106,
			172, 151, 165, 163, 124, 109, 108, 229,
			61, 233, 71, 140, 209, 127, 14, 234,
			35, 239, 102, 150, 104, 51, 209, 104,
			59, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] getProviderChildren(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] nodeTypes, global::dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode displayMode)
		{
			string path = getPath();
			global::java.io.File file = new global::java.io.File(path);
			string[] array = file.list();
			// java.io.File.list returns null when the path is not a directory or cannot be read,
			// and that null is passed on to the caller.
			if (array == null)
			{
				return null;
			}
			FileSystemObjectServices providerGateway = getProviderGateway();
			// Without an explicit filter, only info-provider nodes are searched for among files.
			if (nodeTypes == null)
			{
				nodeTypes = new global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[]
				{
					global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.INFOPROVIDER
				};
			}
			// The factories are fetched once for the whole listing and tried in list order for
			// every file.
			global::java.util.List providerNodeFactoryList = providerGateway.getProviderNodeFactoryList(nodeTypes);
			
			global::java.util.LinkedList list = new global::java.util.LinkedList();
			global::java.util.LinkedList list2 = new global::java.util.LinkedList();
			string[] array2 = array;
			int count;
			int index;
			for (count = array2.Length, index = 0; index < count; index++)
			{
				string fileName = array2[index];
				global::java.io.File file2 = new global::java.io.File(file, fileName);
				// Directories bypass the factories and the type filter, so they are returned
				// whatever nodeTypes contains.
				if (file2.isDirectory())
				{
					list2.add(new global::dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices.FileNodeFolder(providerGateway, this, global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.FOLDER, true, fileName));
				}
				else
				{
					// The first factory that returns a non-null node wins and the rest are
					// skipped.
					object serializable = null;
					global::java.util.Iterator iterator = providerNodeFactoryList.iterator();
					while (iterator.hasNext())
					{
						global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactory osProviderNodeFactory = (global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactory)iterator.next();
						serializable = osProviderNodeFactory.createOsProviderNode(providerGateway, file2, this);
						if (serializable != null)
						{
							break;
						}
					}
					// Files that no factory claims become generic FILE nodes. These still go
					// through the type filter below, so they are dropped unless FILE was
					// requested.
					if (serializable == null)
					{
						serializable = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices.FileNodeFile(providerGateway, this, global::dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.FILE, fileName, false);
					}
					global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] array3 = nodeTypes;
					object node = serializable;
					
					global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode osProviderNode = node as global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode;
					// A factory result that does not implement IOsProviderNode stops the whole
					// listing with an IncompatibleClassChangeError.
					if (!(node is global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode) && node != null)
					{
						throw new global::java.lang.IncompatibleClassChangeError("dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode");
					}
					if (global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType.isInArray(array3, osProviderNode.getType()))
					{
						list.add(serializable);
					}
				}
			}
			// Example: 2 folders and 3 matching files give an array of 5, with the folders at
			// indexes 0 to 1 and the files at 2 to 4, each group in directory-listing order.
			global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] array4 = new global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[list2.size() + list.size()];
			int position = 0;
			while (position < list2.size())
			{
				array4[position] = (global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode)list2.get(position);
				position++;
			}
			position = 0;
			while (position < list.size())
			{
				array4[position + list2.size()] = (global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode)list.get(position);
				position++;
			}
			return array4;
		}

		// Uses the OPEN display mode.
		[global::IKVM.Attributes.LineNumberTable(126)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] getProviderChildren(global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] nodeTypes)
		{
			return this.getProviderChildren(nodeTypes, global::dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode.OPEN);
		}

		// The native path equals the path built from the parent chain.
		[global::IKVM.Attributes.LineNumberTable(143)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getNativePath()
		{
			return this.getPath();
		}

		// Returns a fresh Properties object with a single entry that maps this node's name to the
		// node itself.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			103, 102, 110
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::java.util.Properties getProperties()
		{
			global::java.util.Properties properties = new global::java.util.Properties();
			properties.put(this.getName(), this);
			return properties;
		}

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isFolder()
		{
			return base.isFolder();
		}

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getTechnicalName()
		{
			return base.getTechnicalName();
		}

		[global::IKVM.Attributes.HideFromReflection]
		public override string getText()
		{
			return base.getText();
		}

		[global::IKVM.Attributes.HideFromReflection]
		public override global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType getType()
		{
			return base.getType();
		}

		[global::IKVM.Attributes.HideFromReflection]
		public override global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType getIconType()
		{
			return base.getIconType();
		}

		[global::IKVM.Attributes.HideFromReflection]
		protected internal global::dramevel.ip.bi.bics.objectservices.generic.OsNodeType m_nodeType
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return base.m_nodeType;
			}
		}

		[global::IKVM.Attributes.HideFromReflection]
		protected internal bool a_
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return this.bdu;
			}
		}
	}
}
