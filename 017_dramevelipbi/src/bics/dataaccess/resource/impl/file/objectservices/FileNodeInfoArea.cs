/*
 * Top-level info-area node of the file object services: it passes no parent and
 * SYS_INFOAREA_TOPLEVEL to FileNodeBase, and returns the given root path as its path.
 */
using dramevel.ip.bi.bics.objectservices.generic;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.objectservices
{
	public class FileNodeInfoArea : FileNodeBase
	{
		private readonly string m_rootPath;

		public FileNodeInfoArea(FileSystemObjectServices providerGateway, string rootPath)
			: base(providerGateway, null, OsNodeTypeTopLevel.SYS_INFOAREA_TOPLEVEL, rootPath, true)
		{
			this.m_rootPath = rootPath;
		}

		public override string getPath()
		{
			return this.m_rootPath;
		}
	}
}
