/*
 * Loads a named file through the resource lookup of a given class and serves it as raw bytes or as
 * a buffered text reader. The byte content is read once and kept in memory, while the reader opens
 * a new stream on every call and never touches that cache.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.connection
{
	using ResourceConnectionException = dramevel.ip.bi.@base.application.service.connection.@file.ResourceConnectionException;
	using StreamUtils = dramevel.ip.bi.util.StreamUtils;

	using Class = java.lang.Class;
	using BufferedReader = java.io.BufferedReader;
	using InputStream = java.io.InputStream;
	using InputStreamReader = java.io.InputStreamReader;
	using IOException = java.io.IOException;
	using Reader = java.io.Reader;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using Modifiers = IKVM.Attributes.Modifiers;
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	using ThrowsAttribute = IKVM.Attributes.ThrowsAttribute;

	internal sealed class ArchiveResource : ResourceBase
	{
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/lang/Class<*>;")]
		private java.lang.Class m_theClass;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string m_fileName;
		/// <summary>
		/// Stays null until the first successful getContentAsRaw call, then holds the whole file
		/// for reuse.
		/// </summary>
		private byte[] m_rawContent;

		[LineNumberTable(new byte[] { 159, 181, 105, 103, 103 }), Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Class<*>;)V")]
		public ArchiveResource(string __logicSystemAlias, string __fileName, Class theClass) : base(__logicSystemAlias)
		{
			m_fileName = __fileName;
			m_theClass = theClass;
		}

		protected internal override string getFileName()
		{
			return m_fileName;
		}

		[LineNumberTable(new byte[] { 1, 107, 114, 102, 191, 15, 127, 21, 102, 191, 16}), Throws(new string[] { "dramevel.ip.bi.base.application.service.connection.file.ResourceConnectionException" })]
		public override byte[] getContentAsRaw()
		{
			// A failed read throws before this field is set, so the next call tries the resource
			// lookup again.
			if (m_rawContent == null)
			{
				InputStream @is = m_theClass.getResourceAsStream(m_fileName);
				// getResourceAsStream returns null when the resource cannot be found; this is
				// reported as READ_ERROR with the file name as argument.
				if (@is == null)
				{
					ResourceConnectionException.epg();
					throw new ResourceConnectionException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(LocalizationKeys).TypeHandle), @"READ_ERROR", new object[] { m_fileName });
				}

				try
				{
					m_rawContent = StreamUtils.readInputStream(@is);
				}
				catch (IOException e)
				{
					ResourceConnectionException.epg();
					throw new ResourceConnectionException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(LocalizationKeys).TypeHandle), @"READ_ERROR", new object[] { m_fileName }, e);
				}
			}

			// Returns a copy, so a caller that changes the array does not change the cached
			// content.
			return (byte[]) m_rawContent.Clone();
		}

		[LineNumberTable(new byte[] { 17, 114, 103})]
		public override BufferedReader getContentReader()
		{
			InputStream @is = m_theClass.getResourceAsStream(m_fileName);
			// No charset is given, so the platform default encoding decodes the bytes.
			InputStreamReader isr = new InputStreamReader(@is);
			return new BufferedReader(isr);
		}

	}

}
