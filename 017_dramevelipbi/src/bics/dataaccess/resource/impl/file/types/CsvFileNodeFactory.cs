/*
 * Turns file system entries with a CSV name into leaf nodes of a Csv node type for file
 * connections. createOsProviderNode checks that the gateway's connection is a file connection and
 * that the native object is a File. The private helper then applies the static suffix filter and
 * builds the node. Any other input yields null.
 */
using dramevel.ip.bi.@base.application.service.connection.@file;
using dramevel.ip.bi.bics.dataaccess.resource.impl.file.objectservices;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.provider;
using dramevel.ip.bi.util;
using java.io;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.types
{
	public class CsvFileNodeFactory : java.lang.Object, IOsProviderNodeFactory
	{
		internal static OsNodeTypeLeaf csvNodeType;
		private static FilenameFilter FILTER;
		private const string CSV_SUFFIX = ".csv";

		public static OsNodeTypeLeaf CSV
		{
			get
			{
				return CsvFileNodeFactory.csvNodeType;
			}
		}

		private IOsProviderNode createProviderNode(FileSystemObjectServices fso, File file, IOsProviderNode parent)
		{
			FileNodeFile fileNodeFile = null;
			string fileName = file.getName();

			if (FILTER.accept(file.getParentFile(), fileName))
			{
				// The parent must be a FileNodeBase, or this cast throws InvalidCastException.
				fileNodeFile = new FileNodeFile(fso, (FileNodeBase)parent, CSV, fileName, false);
			}
			return fileNodeFile;
		}
		public virtual OsNodeTypeLeaf getSupportedNodeType()
		{
			return CSV;
		}

		public CsvFileNodeFactory()
			: base()
		{
		}

		public virtual IOsProviderNode createOsProviderNode(IOsProviderGateway providerGateway, object nativeNodeObject, IOsProviderNode parentNode)
		{
			object connection = providerGateway.getSystemDescription().getConnection();
			IOsProviderNode result = null;
			if (connection is IFileConnection && nativeNodeObject is File)
			{
				// The gateway must itself be FileSystemObjectServices; any other gateway with a
				// file connection makes this cast throw.
				result = this.createProviderNode((FileSystemObjectServices)providerGateway, (File)nativeNodeObject, parentNode);
			}
			return result;
		}
		public virtual string getSupportedConnectionType()
		{
			return "FILE";
		}

		/// <summary>
		/// This explicit interface form returns the same leaf type, typed as the OsNodeType the
		/// interface expects.
		/// </summary>
		OsNodeType IOsProviderNodeFactory.getSupportedNodeType()
		{
			return this.getSupportedNodeType();
		}

		static CsvFileNodeFactory()
		{
			CsvFileNodeFactory.csvNodeType = OsNodeTypeLeaf.createLeafType("Csv", new OsNodeTypeLeaf[]
		{
			OsNodeTypeLeaf.FILE
		});
			CsvFileNodeFactory.FILTER = FileUtils.getFileNameFilter(CsvFileNodeFactory.CSV_SUFFIX);
		}
	}
}
