/*
 * Reads an application's named resources out of the registered bundles. Every lookup goes through
 * getMimeUrl, which builds the resource path with getCompleteString and asks each registered
 * activator in turn, taking the first URL found. The existence checks and getResource need only
 * that URL, while getMimeContent and getReader open it as a stream through getMimeInputStream. A
 * resource that cannot be found gives null, or an empty array when listing, whereas failures while
 * opening or reading are wrapped in BIBaseRuntimeException.
 */
#pragma warning disable 1718

namespace dramevel.ip.bi.@base.service.resource.impl
{
	using java;
	using java.io;
	using java.lang;
	using java.lang.reflect;
	using java.net;
	using java.util;
	using dramevel.ip.bi.@base.bundle;
	using dramevel.ip.bi.@base.exception;
	using dramevel.ip.bi.@base.service.objectfactory;
	using dramevel.ip.bi.util;
	using IKVM.Attributes;

	[ImplementsAttribute(new string[] {"dramevel.ip.bi.base.service.resource.IResourceReader"})]
	public class ResourceReaderService : DefaultFileReaderService, IResourceReader, IFileReader, ICoreService
	{
		// The prefixed path appears only in error messages. The lookups themselves use the
		// unprefixed path from getCompleteString.
		private const string PREFIX_RES = "res/";


		// Instances come from init, which hands a new reader to FileReaderService.
		[LineNumberTable(new byte[] {159, 174, 102})]
		protected internal ResourceReaderService()
		{
		}


		[LineNumberTable(new byte[] {160, 176, 137, 112, 125, 205, 138, 103, 165, 227, 53, 232, 78})]
		private URL getMimeUrl(string applicationName, string mimeName)
		{
			string mimePath = getCompleteString(applicationName, mimeName);
			// A TreeMap iterates in key order, so when several bundles carry the same path, the
			// bundle with the lowest key supplies the URL.
			TreeMap registeredBundles = ObjectFactoryService.getInstanceBase().getRegistrationActivator().getRegisteredBundles();
			Iterator iterator = registeredBundles.entrySet().iterator();
			while (iterator.hasNext())
			{
				MapEntry entry = (MapEntry)iterator.next();
				IActivatorBase activator = (IActivatorBase)entry.getValue();
				URL url = activator.getResource(mimePath);
				if (url == null)
				{
					continue;
				}

				return url;
			}

			return null;
		}


		[LineNumberTable(new byte[] {159, 113, 137, 105, 151, 138, 103, 167, 137, 108, 137, 177, 159, 1, 130,
			159, 9, 255, 19, 115, 113, 131, 250, 69, 103, 201, 113, 170, 108, 176, 127, 38,
			170, 137, 135, 159, 5, 102, 109, 101, 137, 119, 102, 127, 5, 187, 102, 127, 5,
			251, 56, 239, 79, 185})]
		private string[] listContent(string bundleName, string folder, bool listFiles, bool listFolders, bool listNames)
		{
			string mimePath = getCompleteString(bundleName, folder);
			string mimePath2 = new StringBuilder(PREFIX_RES).append(mimePath).ToString();
			URL mimeUrl = getMimeUrl(bundleName, folder);
			// A folder that no bundle provides lists as an empty array rather than null or an
			// exception.
			if (mimeUrl == null)
			{
				return new string[0];
			}

			string protocol = mimeUrl.getProtocol();
			// Bundle-relative URLs are resolved first, and the protocol is read again because
			// resolution can return a URL with a different scheme.
			mimeUrl = resolveUrlForBundleResource(mimeUrl, protocol);
			protocol = mimeUrl.getProtocol();
			if ("jar".Equals(protocol))
			{
				// The path is cut from index 5 up to the '!' separator. For example, the path
				// "file:/a/b.jar!/res/x" gives "/a/b.jar".
				string pathToJar = mimeUrl.getPath().Substring(5, mimeUrl.getPath().IndexOf('!') - 5);
				try
				{
					throw new NoClassDefFoundError("java.util.jar.JarFile");
				}
				catch (IOException e)
				{
					throw new BIBaseRuntimeException(new StringBuilder("Reading of '").append(mimePath2).append("' was not possible").ToString(), e);
				}
			}

			if ("file".Equals(protocol))
			{
				mimeUrl.getFile();
				throw new NoSuchMethodError("java.net.URLDecoder.decode(Ljava.lang.String;Ljava.lang.String;)Ljava.lang.String;");
			}

			// Any protocol other than jar or file ends in UnsupportedOperationException, with the
			// URL in the message.
			throw new UnsupportedOperationException(new StringBuilder("Cannot list files for URL ").append(mimeUrl).ToString());
		}


		[LineNumberTable(new byte[] {160, 152, 105, 150, 137, 102, 226, 69, 127, 18, 103, 191, 18, 102, 162})]
		private InputStream getMimeInputStream(string bundleName, string resourcePath)
		{
			string res = getCompleteString(bundleName, resourcePath);
			string mimePath = new StringBuilder(PREFIX_RES).append(res).ToString();
			URL mimeUrl = getMimeUrl(bundleName, resourcePath);
			if (mimeUrl == null)
			{
				return null;
			}

			InputStream inP;
			try
			{
				// An IOException from openStream is rethrown as BIBaseRuntimeException, with the
				// prefixed path in the message.
				inP = mimeUrl.openStream();
			}
			catch (IOException e)
			{
				throw new BIBaseRuntimeException(new StringBuilder("Reading of '").append(mimePath).append("' was not possible").ToString(), e);
			}

			if (inP != null)
			{
				return inP;
			}
			else
			{
				return null;
			}
		}


		[LineNumberTable(new byte[] {160, 136, 144, 144, 102, 127, 0, 159, 69, 102, 191, 7})]
		private URL resolveUrlForBundleResource(URL nrUrl, string protocol)
		{
			// Only bundleresource URLs are changed. URLs with any other protocol are returned as
			// passed in.
			if ("bundleresource".Equals(protocol))
			{
				try
				{
					// The platform class is looked up by name at run time. If the lookup returns
					// null, the URL stays unresolved.
					Class platformClass = ObjectFactoryService.getInstanceBase().getClass("org.eclipse.core.runtime.Platform");
					if (platformClass != null)
					{
						Method resolveMethod = platformClass.getDeclaredMethod("resolve", new Class[] {global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(URL).TypeHandle)});
						nrUrl = (URL)resolveMethod.invoke(platformClass, new object[] {nrUrl});
					}
				}
				catch (Exception e)
				{
					throw new BIBaseRuntimeException(new StringBuilder("Resource could not be loaded: ").append(protocol).ToString(), e);
				}
			}

			return nrUrl;
		}


		[LineNumberTable(new byte[]{159, 181, 116, 139})]
		public static void init()
		{
			// A new reader is offered to FileReaderService only when getInstance or
			// getResourceInstance returns null.
			if (FileReaderService.getInstance() == null || FileReaderService.getResourceInstance() == null)
			{
				FileReaderService.setInstanceIfNotSet(new ResourceReaderService());
			}
		}


		[LineNumberTable(new byte[]{159, 188, 137, 102, 162})]
		public override bool existsMime(string applicationName, string mimeName)
		{
			URL mime = getMimeUrl(applicationName, mimeName);
			if (mime != null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		[LineNumberTable(57)]
		public override bool existsMimeFolder(string applicationName, string mimePath)
		{
			if (listContent(applicationName, mimePath, false, false, true).Length == 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		[LineNumberTable(new byte[] {12, 105, 150, 137, 102, 194, 127, 26, 98})]
		public override byte[] getMimeContent(string applicationName, string mimeName)
		{
			string res = getCompleteString(applicationName, mimeName);
			string mimePath = new StringBuilder(PREFIX_RES).append(res).ToString();
			InputStream mimeInputStream = getMimeInputStream(applicationName, mimeName);
			// A null stream means the resource was not found and gives null, while a failed read
			// throws instead.
			if (mimeInputStream == null)
			{
				return null;
			}

			try
			{
				return StreamUtils.readInputStream(mimeInputStream);
			}
			catch (IOException e)
			{
				throw new BIBaseRuntimeException(new StringBuilder("Reading of '").append(mimePath).append("' was not possible").ToString(), e);
			}
		}


		[LineNumberTable(80)]
		public override string[] getMimeFileNames(string applicationName, string mimePath)
		{
			return listContent(applicationName, mimePath, true, false, false);
		}


		[LineNumberTable(85)]
		public override string[] getMimeFolderNames(string applicationName, string mimePath)
		{
			return listContent(applicationName, mimePath, false, true, false);
		}


		[LineNumberTable(new byte[] {40, 105, 150, 137, 102, 162})]
		public virtual IBiResource getResource(string applicationName, string mimeName)
		{
			URL mime = getMimeUrl(applicationName, mimeName);
			if (mime == null)
			{
				return null;
			}
			else
			{
				// The URL is only wrapped here and is not opened, so a read error can surface
				// later, when the resource is used.
				return new BiResource(mime);
			}
		}


		[LineNumberTable(new byte[] {54, 137, 102, 162, 130, 135})]
		public override Reader getReader(string applicationName, string mimeName)
		{
			InputStream input = getMimeInputStream(applicationName, mimeName);
			if (input == null)
			{
				return null;
			}
			else
			{
				// InputStreamReader without a charset decodes with the platform default encoding.
				Reader reader = new InputStreamReader(input);
				return reader;
			}
		}
	}
}


#pragma warning restore 1718
