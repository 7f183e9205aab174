using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices
{
	/// <summary>
	/// The system node of a file system object service that reads a root folder: its only child
	/// is the info area of that folder.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeSystem" })]
	public class FileNodeSystem : FileNodeGeneric, IOsProviderNodeSystem
	{
		private readonly string rootFolder;

		private IOsProviderNode[] children;

		public FileNodeSystem(IOsProviderGateway providerGateway, string rootFolder)
			: base((FileSystemObjectServices)providerGateway, OsNodeTypeTopLevel.SYSTEM, rootFolder, rootFolder, true)
		{
			this.rootFolder = rootFolder;
		}

		// The child is built on the first call and reused; a copy of the array is returned.
		public override IOsProviderNode[] getProviderChildren(OsNodeType[] leafTypes)
		{
			if (this.children == null)
			{
				this.children = new IOsProviderNode[] { new FileNodeInfoArea(this.getProviderGateway(), this.rootFolder) };
			}
			return (IOsProviderNode[])global::java.lang.Object.instancehelper_clone(this.children);
		}

		public override IOsProviderNode[] getProviderChildren(OsNodeType[] leafTypes, OsMasterDisplayMode displayMode)
		{
			return this.getProviderChildren(leafTypes);
		}

		public virtual IOsProviderNode createViewFolder(string key, OsNodeType nodeType)
		{
			return null;
		}

		public virtual OsNodeTypeLeaf[] getSupportedTypes()
		{
			return OsNodeType.getLeafTypesArray(this.getProviderGateway().getSupportedTypes());
		}

		public override string getNativePath()
		{
			return this.rootFolder;
		}
	}
}
