/*
 * Finds resources bundled alongside a class by passing each name to that class's
 * getResourceAsStream, and returns an ArchiveResource that keeps the class for later reads. The
 * class is either looked up by name through ObjectFactoryService or passed in directly, and it
 * stays fixed for the connection's lifetime.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess;
using dramevel.ip.bi.bics.dataaccess.resource.impl.file.connection;
using dramevel.ip.bi.@base.application.service.connection.file;
using dramevel.ip.bi.@base.service.objectfactory;
using java.io;
using java.lang;
using java.util;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.connection
{
	internal sealed class ArchiveConnection : ResourceConnection
	{
		
		public ArchiveConnection(Map @params, string resourcePath, string resourceClassName) : base(@params)
		{
			// A null or empty class name fails at once with MISSING_CLASS, quoting the path,
			// before any lookup.
			if (resourceClassName == null || resourceClassName.Length == 0)
			{
				throw new ResourceConnectionException(Util.getClassFromTypeHandle(typeof(LocalizationKeys).TypeHandle), "MISSING_CLASS", new object[]
				{
					resourcePath
				});
			}
			try
			{
				// Any lookup failure is rethrown as CLASS_NOT_FOUND, carrying the path, the class
				// name and the cause.
				this.clazz = ObjectFactoryService.getInstance().getClassOrException(resourceClassName);
			}
			catch (java.lang.Exception ex)
			{
				throw new ResourceConnectionException(Util.getClassFromTypeHandle(typeof(LocalizationKeys).TypeHandle), "CLASS_NOT_FOUND", new object[]
				{
					resourcePath,
					resourceClassName
				}, ex);
			}
		}

		public ArchiveConnection(Map @params, Class resourceClass) : base(@params)
		{
			this.clazz = resourceClass;
		}

		protected internal override IResource getLowLevelResource(string resourceName, string resourcePath)
		{
			ArchiveResource result = null;
			if (resourcePath != null)
			{
				// The stream is opened only to test that the resource exists and is closed right
				// away; an IOException on close is ignored, so the resource is still returned.
				InputStream inputStream = this.clazz.getResourceAsStream(resourcePath);
				if (inputStream != null)
				{
					result = new ArchiveResource(resourceName, resourcePath, this.clazz);
					try
					{
						inputStream.close();
					}
					catch (IOException)
					{
					}
				}
			}
			else
			{
				// Without a path, the name itself is the lookup path, with ".csv" added unless it
				// already ends that way, compared case-insensitively: "sales" becomes "sales.csv",
				// while "Sales.CSV" stays as it is. The result is null when nothing is found.
				if (!resourceName.ToLowerInvariant().EndsWith(".csv", StringComparison.Ordinal))
				{
					resourceName = resourceName + ".csv";
				}
				InputStream inputStream2 = this.clazz.getResourceAsStream(resourceName);
				if (inputStream2 != null)
				{
					result = new ArchiveResource(resourceName, resourceName, this.clazz);
					try
					{
						inputStream2.close();
					}
					catch (IOException)
					{
					}
				}
			}
			return result;
		}

		public override IResource getDefaultResource()
		{
			// Looks up the resource with the fixed name "default" through the base class.
			return this.getResource("default");
		}

		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/lang/Class<*>;")]
		private Class clazz;
	}
}
