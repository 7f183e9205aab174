/*
 * Connects to resources stored as files under one root directory. The constructor normalises the
 * given path: a path to an existing file makes its parent the root and its name the default
 * resource. A missing directory is created only when createOnDemand is set, and otherwise the
 * constructor fails. set records the root, its absolute path with a trailing separator, and the
 * default name. Lookups resolve logical names against that root, and createResourceName maps a
 * file back to a name relative to it.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using ikvm.runtime;


namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.connection
{

	using dramevel.ip.bi.@base.application.service.connection.file;

	using java.io;
	using java.lang;
	using java.util;


	[Implements(new string[] { "dramevel.ip.bi.base.application.service.connection.file.IFileConnection" })]
	[Modifiers(Modifiers.Super)]
	sealed internal class FileConnection : ResourceConnection, IFileConnection
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string systemAlias;
		private java.io.File rootFolder;
		private string defaultResourceName;
		private string rootFolderPath;
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void iew()
		{
		}

		[LineNumberTable(new byte[] { 159, 136, 67, 137, 135, 113, 223, 10, 103, 130, 107, 103, 104, 233, 70, 112, 124, 101, 163, 169, 108, 102, 104, 101, 191, 15, 108, 223, 15, 105 }), MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;Ljava/lang/String;Ljava/lang/String;Z)V")]
		public FileConnection(Map configParams, string systemAlias, string resourceBasePath, bool createOnDemand) : base((Map)configParams)
		{
			this.systemAlias = systemAlias;

			// A null or empty path throws ResourceConnectionException with key "MISSING_PATH" and
			// the system alias.
			if (resourceBasePath == null || String.instancehelper_length(resourceBasePath) == 0)
			{
				ResourceConnectionException.epg();
				throw Throwable.__unmap(new ResourceConnectionException(Util.getClassFromTypeHandle(typeof(LocalizationKeys).TypeHandle), "MISSING_PATH", (object[])new object[]
				{
					systemAlias
				}));
			}
			java.io.File propertyFile = new java.io.File(resourceBasePath);

			string defaultName = null;

			// For an existing file such as "/data/res/app.properties", the name "app.properties"
			// becomes the default resource and "/data/res" becomes the base path.
			if (propertyFile.isFile())
			{
				defaultName = propertyFile.getName();
				java.io.File parentFile = new java.io.File(propertyFile.getAbsolutePath()).getParentFile();
				resourceBasePath = parentFile.getAbsolutePath();
			}

			string path;

			// Adds a trailing separator when it is missing, so "/data/res" becomes "/data/res/".
			if (!String.instancehelper_endsWith(resourceBasePath, java.io.File.separator))
			{
				path = new StringBuilder(String.valueOf((object)resourceBasePath)).append(java.io.File.separator).ToString();
			}
			else
			{
				path = resourceBasePath;
			}

			java.io.File fileRoot = new java.io.File(path);

			if (!fileRoot.exists())
			{
				// With createOnDemand the missing directories are created. Without it, the
				// constructor throws "IS_NO_DIRECTORY" with the alias and path.
				if (createOnDemand)
				{
					fileRoot.mkdirs();
				}
				else
				{
					ResourceConnectionException.epg();
					throw Throwable.__unmap(new ResourceConnectionException(Util.getClassFromTypeHandle(typeof(LocalizationKeys).TypeHandle), "IS_NO_DIRECTORY", (object[])new object[]
					{
						systemAlias,
						path
					}));
				}
			}
			else if (!fileRoot.isDirectory())
			{
				// The path exists but names a regular file, so it cannot serve as the root.
				ResourceConnectionException.epg();
				throw Throwable.__unmap(new ResourceConnectionException(Util.getClassFromTypeHandle(typeof(LocalizationKeys).TypeHandle), "IS_NO_DIRECTORY", (object[])new object[]
				{
					systemAlias,
					path
				}));
			}

			set(fileRoot, defaultName);
		}

		[LineNumberTable(new byte[] { 26, 135, 102, 103, 101, 171, 135, 112, 187, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
		private void set(java.io.File fileRoot, string defaultName)
		{
			rootFolder = fileRoot;
			if (defaultName != null)
			{
				defaultResourceName = defaultName;
			}
			else
			{
				// When the path named a directory, the default resource name is "default".
				defaultResourceName = "default";
			}

			// Stored with a trailing separator so that getRootFolderPath always ends in one.
			string pathName = fileRoot.getAbsolutePath();

			if (!String.instancehelper_endsWith(pathName, java.io.File.separator))
			{
				pathName = new StringBuilder(String.valueOf((object)pathName)).append(java.io.File.separator).ToString();
			}

			rootFolderPath = pathName;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(95)]
		public override IResource getDefaultResource()
		{
			// Resolves the default name through getResource, for example "app.properties" or
			// "default".
			return getResource(defaultResourceName);
		}

		[LineNumberTable(new byte[] { 50, 141, 107, 138 }), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override IResource getLowLevelResource(string fileName, string logicalResourceName)
		{
			// The logical name is resolved relative to the root folder. The result is null unless
			// it names an existing regular file; directories and missing entries also give null.
			java.io.File file = new java.io.File(rootFolder, logicalResourceName);

			if (file.isFile())
			{
				return new FileResource(fileName, file);
			}
			return null;
		}

		[LineNumberTable(new byte[] { 60, 103, 172, 174, 98, 108, 205, 118, 136 }), MethodImpl(MethodImplOptions.NoInlining)]
		public string createResourceName(java.io.File file)
		{
			string filePath = file.getAbsolutePath();
			string idPath = rootFolder.getAbsolutePath();

			// Compares the leading part of the file path with the root path, ignoring case. A file
			// outside the root gives null.
			string pathStart = String.instancehelper_substring(filePath, 0, String.instancehelper_length(idPath));

			string resource = null;

			if (String.instancehelper_equalsIgnoreCase(pathStart, idPath))
			{
				resource = String.instancehelper_substring(filePath, String.instancehelper_length(idPath));
			}

			// Strips the separator left after the root. Example with "/" as separator: root
			// "/data/res" and file "/data/res/sub/a.txt" give "/sub/a.txt", then "sub/a.txt".
			if (resource != null && String.instancehelper_startsWith(resource, java.io.File.separator))
			{
				resource = String.instancehelper_substring(resource, 1);
			}

			return resource;
		}

		public java.io.File getRootFolder()
		{
			return rootFolder;
		}

		public string getRootFolderPath()
		{
			return rootFolderPath;
		}

		public string getSystemAlias()
		{
			return systemAlias;
		}
		[HideFromJava]
		static FileConnection()
		{
			ResourceConnection.arx();
		}
	}

}
