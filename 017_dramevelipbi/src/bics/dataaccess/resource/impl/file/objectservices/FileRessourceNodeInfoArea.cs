/*
 * Builds the top-level info-area node of a file resource connection, whose children are one leaf
 * info-provider node per resource name the connection reports. getChildren creates these nodes on
 * its first call, keeps them in a field, and returns a new copy of that array on each call. Both
 * getProviderChildren overloads pass through to getChildren and ignore the node types and display
 * mode.
 */
using System;
using System.ComponentModel;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices
{
	using IResourceConnection = dramevel.ip.bi.@base.application.service.connection.@file.IResourceConnection;
	using IOsNode = dramevel.ip.bi.bics.objectservices.generic.IOsNode;
	using OsMasterDisplayMode = dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode;
	using OsNodeType = dramevel.ip.bi.bics.objectservices.generic.OsNodeType;
	using OsNodeTypeLeaf = dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf;
	using OsNodeTypeTopLevel = dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel;
	using IOsProviderNode = dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode;
	
	public class FileRessourceNodeInfoArea:FileNodeBase
	{
		public override global::dramevel.ip.bi.bics.objectservices.generic.IOsNode[] getChildren(OsNodeType[] leafTypes)
		{
			if (this.children == null)
			{
				// The children are built only once, so resource names added to the connection
				// later do not appear.
				this.children = new IOsProviderNode[this.connection.getResourceNames().Length];
				int idx = 0;
				string[] arr = this.connection.getResourceNames();
				int len = arr.Length;
				for (int i = 0; i < len; i++)
				{
					string resource = arr[i];
					// Each resource becomes an INFOPROVIDER leaf whose name is the resource
					// string.
					children[idx++] = new FileOsInfoProvider(getProviderGateway(), null, OsNodeTypeLeaf.INFOPROVIDER, resource, false);
				}
			}
			// Callers get a fresh array, so replacing its slots does not change the cache, but the
			// node objects in it are shared.
			return (IOsProviderNode[]) java.lang.Object.instancehelper_clone(children);
		}

		/// <summary>
		/// The node has the SYS_INFOAREA_TOPLEVEL type and no parent or name, and the connection
		/// supplies the children.
		/// </summary>
		public FileRessourceNodeInfoArea(FileSystemObjectServices providerGateway, IResourceConnection connection):base(providerGateway, null, OsNodeTypeTopLevel.SYS_INFOAREA_TOPLEVEL, null, true)
		{
			this.connection = connection;
		}
		
		public override string getPath()
		{
			// This top-level node has no path and reports null.
			return null;
		}

		public override IOsProviderNode[] getProviderChildren(OsNodeType[] nodeTypes)
		{
			return (IOsProviderNode[])this.getChildren(nodeTypes);
		}

		public override IOsProviderNode[] getProviderChildren(OsNodeType[] nodeTypes, OsMasterDisplayMode displayMode)
		{
			return (IOsProviderNode[])this.getChildren(nodeTypes);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never), IKVM.Attributes.NameSig("getChildren", "([Ldramevel.ip.bi.bics.objectservices.generic.OsNodeType;)[Ldramevel.ip.bi.bics.objectservices.generic.IOsNode;")]
		public virtual IOsNode[] __n0ebd1e50be9ff5fbd16c8de4(OsNodeType[] ontarr)
		{
			return this.getChildren(ontarr);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool isFolder()
		{
			return base.isFolder();
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string getTechnicalName()
		{
			return base.getTechnicalName();
		}
		
		private readonly IResourceConnection connection;
		/// <summary>
		/// Null until the first getChildren call, and reused after that.
		/// </summary>
		private IOsProviderNode[] children;
	}
}
