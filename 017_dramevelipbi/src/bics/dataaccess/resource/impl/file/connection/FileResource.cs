/*
 * Serves one local file as a resource, either as a byte array that is read once and cached, or as
 * a new buffered character reader on each call. Read failures are rethrown as
 * ResourceConnectionException with the READ_ERROR key and the file name.
 */
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.@base.application.service.connection.@file;
using dramevel.ip.bi.util;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.connection
{
	internal sealed class FileResource : ResourceBase
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.io.File @file;

		private byte[] rawContent;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(50)]
		protected internal override string getFileName()
		{
			return @file.getName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 172, 105, 103 })]
		public FileResource(string path, java.io.File paramFile)
			: base(path)
		{
			@file = paramFile;
		}

		[Throws(new string[] { "dramevel.ip.bi.base.application.service.connection.file.ResourceConnectionException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 178, 139, 127, 26, 102, 103, 191, 11 })]
		public override byte[] getContentAsRaw()
		{
			// Only the first successful call reads the file, and later calls reuse the cache, so
			// later changes to the file are not seen. A failed read leaves the cache null, so the
			// next call tries again.
			if (rawContent == null)
			{
				try
				{
					rawContent = FileUtils.readFile(@file);
				}
				catch (java.io.IOException e)
				{
					string fileName = getFileName();
					ResourceConnectionException.epg();
					throw new ResourceConnectionException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(LocalizationKeys).TypeHandle), "READ_ERROR", new object[1]
					{
						fileName
					}, e);
				}
			}
			// Each caller gets its own copy, so changing the returned array cannot alter the
			// cached bytes.
			return (byte[])rawContent.Clone();
		}

		[LineNumberTable(new byte[]
		{
			10, 108, 127, 24, 97, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override java.io.BufferedReader getContentReader()
		{
			try
			{
				// A new reader is opened on every call and the caller must close it; FileReader
				// decodes with the platform default charset.
				java.io.FileReader fr = new java.io.FileReader(@file);
				return new java.io.BufferedReader(fr);
			}
			catch (java.io.FileNotFoundException e)
			{
				string fileName = getFileName();
				ResourceConnectionException.epg();
				throw new ResourceConnectionException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(LocalizationKeys).TypeHandle), "READ_ERROR", new object[1]
				{
					fileName
				}, e);
			}
		}
	}
}
