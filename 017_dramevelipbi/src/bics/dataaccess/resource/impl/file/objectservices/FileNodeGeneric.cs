using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices
{
	/// <summary>
	/// Base of the nodes of the file system object services: a provider node of the file system
	/// gateway with its node type, technical name, text and folder flag.
	/// </summary>
	public abstract class FileNodeGeneric : OsProviderNode
	{
		private readonly FileSystemObjectServices providerGateway;

		private readonly string technicalName;

		private readonly string text;

		protected internal readonly OsNodeType m_nodeType;

		// True for nodes that hold other nodes, such as folders, info areas and the system.
		protected internal readonly bool bdu;

		protected internal FileNodeGeneric(FileSystemObjectServices providerGateway, OsNodeType nodeType, string technicalName, string text, bool isFolder) : base(providerGateway.getApplication())
		{
			this.providerGateway = providerGateway;
			this.m_nodeType = nodeType;
			this.technicalName = technicalName;
			this.text = text;
			this.bdu = isFolder;
		}

		public virtual FileSystemObjectServices getProviderGateway()
		{
			return this.providerGateway;
		}

		public override string getTechnicalName()
		{
			return this.technicalName;
		}

		public override string getText()
		{
			return this.text;
		}

		public override OsNodeType getType()
		{
			return this.m_nodeType;
		}

		public override OsNodeType getIconType()
		{
			return this.m_nodeType;
		}

		public override bool isFolder()
		{
			return this.bdu;
		}
	}
}
