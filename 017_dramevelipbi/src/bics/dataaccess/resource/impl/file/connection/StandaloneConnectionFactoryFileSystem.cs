/*
 * Builds a resource connection for a system alias from connection properties, handling only the
 * "FILE" connection type. Each property key is matched without regard to case and sorted into a
 * physical path, a create flag, a class path or a named sub-path. Exactly one of the physical path
 * and the class path must be set. A physical path produces a FileConnection and a class path
 * produces an ArchiveConnection.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.connection
{
	using System;
	using ConnectionException = dramevel.ip.bi.@base.service.connection.impl.ConnectionException;
	using StandaloneConnectionFactory = dramevel.ip.bi.@base.service.connection.impl.StandaloneConnectionFactory;
	using IResourceConnection = dramevel.ip.bi.@base.application.service.connection.file.IResourceConnection;
	using ResourceConnectionException = dramevel.ip.bi.@base.application.service.connection.file.ResourceConnectionException;
	using ConnectionParameter = dramevel.ip.bi.@base.service.connection.ConnectionParameter;
	using HashMap = java.util.HashMap;
	using Iterator = java.util.Iterator;
	using Map = java.util.Map;
	using MapEntry = java.util.MapEntry;
	using Properties = java.util.Properties;

	public class StandaloneConnectionFactoryFileSystem : StandaloneConnectionFactory
	{
		/// <exception cref="ConnectionException"> </exception>
		public override object createConnection(string systemAlias, Properties parameters)
		{
			IResourceConnection resourceConnection = null;
			string connectionType = ConnectionParameter.CONNECTION_TYPE.getValue(parameters);
			// The type comparison is case-sensitive. For any other type, or a missing type, no
			// connection is built and null is returned.
			if ("FILE".Equals(connectionType))
			{
				string physPath = null;
				int createPath = 0;
				string classPath = null;
				Map subPaths = new HashMap();
				Iterator it = parameters.entrySet().iterator();
				while (it.hasNext())
				{
					MapEntry currentParam = (MapEntry) it.next();
					string propertyName = (string) currentParam.getKey();
					string propertyValue = (string) currentParam.getValue();
					if (string.Equals("PATH", propertyName, StringComparison.OrdinalIgnoreCase))
					{
						physPath = propertyValue;
					}
					else if (string.Equals("CREATE_PATH", propertyName, StringComparison.OrdinalIgnoreCase))
					{
						// Creation is enabled only when the value is "true", in any case. Any
						// other value, or no value, leaves it disabled.
						createPath = "true".Equals(propertyValue, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
					}
					else if (string.Equals("CLASS", propertyName, StringComparison.OrdinalIgnoreCase))
					{
						classPath = propertyValue;
					}
					else if (propertyName.Length > "PATH_".Length)
					{
						// Keys longer than "PATH_" that start with it in any case define
						// sub-paths. A bare "PATH_" key is ignored.
						string prefix = propertyName.Substring(0, "PATH_".Length);
						if (string.Equals("PATH_", prefix, StringComparison.OrdinalIgnoreCase))
						{
							string subPath = propertyName.Substring("PATH_".Length);
							// The sub-path name is stored lowercased. For example,
							// "PATH_Images=/data/img" becomes the entry "images" -> "/data/img".
							string relPath = subPath.ToLowerInvariant();
							subPaths.put(relPath, propertyValue);
						}
					}
				}
				// A configuration with neither PATH nor CLASS is rejected as missing a path. One
				// with both is rejected as invalid, so the two connection kinds never mix.
				if (physPath == null && classPath == null)
				{
					throw new ResourceConnectionException(typeof(LocalizationKeys), "MISSING_PATH", new object[] { systemAlias });
				}
				if (physPath != null && classPath != null)
				{
					throw new ResourceConnectionException(typeof(LocalizationKeys), "INVALID_CONFIG", new object[] { systemAlias });
				}
				if (physPath != null)
				{
					resourceConnection = createFileConnection(systemAlias, subPaths, physPath, createPath == 1);
				}
				else if (classPath != null)
				{
					resourceConnection = createArchiveConnection(systemAlias, subPaths, classPath);
				}
			}
			return resourceConnection;
		}

		/// <exception cref="ResourceConnectionException"> </exception>
		private IResourceConnection createFileConnection(string systemAlias, Map subPaths, string path, bool create)
		{
			IResourceConnection result = new FileConnection(subPaths, systemAlias, path, create);
			return result;
		}

		/// <exception cref="ResourceConnectionException"> </exception>
		private IResourceConnection createArchiveConnection(string systemAlias, Map subPaths, string classPath)
		{
			IResourceConnection result = new ArchiveConnection(subPaths, systemAlias, classPath);
			return result;
		}
	}

}
