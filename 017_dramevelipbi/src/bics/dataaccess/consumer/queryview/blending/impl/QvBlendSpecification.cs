/*
 * Holds a blend specification: a primary query view plus a list of mappings, owned by a blended
 * service description that supplies the session anchor. Setting a different primary source clears
 * the mappings, so mappings are meant to be added after the primary source is chosen. isValid
 * needs a primary source, a non-empty mapping list and every mapping valid. getStateXml builds a
 * BLEND_SPECIFICATION DOM, where writeStateIntoDom writes the primary source's name, its state XML
 * and a type attribute before the mapping list appends its own state, and then serializes it as
 * UTF-8 text.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.runtime;
using java;
using java.io;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IQvBlendSpecification" })]
	[Modifiers(Modifiers.Final)]
	internal sealed class QvBlendSpecification : EventSource, IQvBlendSpecification
	{
		// Two constants in ordinal order, QUERY then BLENDED_QUERY; their names match the type
		// attribute strings that writeStateIntoDom writes.
		[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/impl/QvBlendSpecification$SourceType;>;")]
		[SourceFile("QvBlendSpecification.java")]
		[InnerClass(null, Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		[Modifiers(Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
		internal sealed class SourceType : Enum
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static SourceType QUERY;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static SourceType BLENDED_QUERY;

			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static SourceType[] allValues;

			[LineNumberTable(new byte[] { 159, 164, 107, 101, 107, 229, 60 })]
			static SourceType()
			{
				QUERY = new SourceType("QUERY", 0);
				BLENDED_QUERY = new SourceType("BLENDED_QUERY", 1);
				allValues = new SourceType[] { QUERY, BLENDED_QUERY };
			}

			[LineNumberTable(21)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private SourceType(string name, int ordinal)
				: base(name, ordinal)
			{
			}

			[Modifiers(Modifiers.Public | Modifiers.Static)]
			[LineNumberTable(1)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static SourceType[] values()
			{
				// Returns a fresh copy, so a caller that changes the returned array cannot alter
				// the shared allValues.
				SourceType[] source = allValues;
				int length = source.Length;
				SourceType[] copy = new SourceType[length];
				System2.arraycopy(source, 0, copy, 0, length);
				return copy;
			}

			[LineNumberTable(1)]
			[Modifiers(Modifiers.Public | Modifiers.Static)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static SourceType valueOf(string name)
			{
				// Looks the constant up by exact name through java.lang.Enum.valueOf, which throws
				// IllegalArgumentException for an unknown name.
				return (SourceType)Enum.valueOf(ClassLiteral<SourceType>.Value, name);
			}
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private BlendedQvServiceDescription blendedQvServiceDescription;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private QvMappingList mappings;

		// Stays null until setPrimaryBlendingSource is called; isValid reports false while it is
		// null, and writeStateIntoDom needs it set.
		private IQueryView primarySource;

		[HideFromJava]
		IModifiableList IQvBlendSpecification.getMappings()
		{
			return getMappings();
		}

		public IQueryView getPrimaryBlendingSource()
		{
			return primarySource;
		}

		[LineNumberTable(new byte[] { 48, 118, 121, 127, 1, 108, 134, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void writeStateIntoDom(IDomWriter domWriter, long timestamp)
		{
			// The primary source must also implement IObject and IStateSerializer, because it is
			// cast to both to get its name and its state XML.
			domWriter.addNode("PRIMARY_SOURCE", ((IObject)primarySource).getName());
			domWriter.addElement("STATE", ((IStateSerializer)primarySource).getStateXml(98L));
			// A primary source that is itself a blended query is tagged BLENDED_QUERY, and any
			// other query view is tagged QUERY.
			string type = (!(primarySource is IBlendedQueryView)) ? "QUERY" : "BLENDED_QUERY";
			domWriter.addNodeAttribute("type", type);
			domWriter.nodeCompleted();
			// The mapping list writes its state only after nodeCompleted, so its content follows
			// the finished primary-source entry.
			mappings.writeStateIntoDom(domWriter, timestamp);
		}

		public QvMappingList getMappings()
		{
			return mappings;
		}

		[LineNumberTable(new byte[] { 159, 176, 104, 103, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal QvBlendSpecification(BlendedQvServiceDescription blendedQvServiceDescription)
		{
			this.blendedQvServiceDescription = blendedQvServiceDescription;
			// The list gets a back-reference to this specification, and because the field is final
			// the same list instance lasts for the whole life of the specification.
			mappings = new QvMappingList(this);
		}

		[LineNumberTable(new byte[] { 159, 188, 108, 103, 139 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setPrimaryBlendingSource(IQueryView primaryBlendingSource)
		{
			// Compares references. Passing the current object again keeps the mappings, while any
			// other object, null included, replaces the source and clears every mapping.
			if (primaryBlendingSource != primarySource)
			{
				primarySource = primaryBlendingSource;
				((ModifiableList)mappings).clear();
			}
		}

		[LineNumberTable(54)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IQvMapping createMapping(IQueryView source, QvMappingType anchorType)
		{
			// Only builds a mapping bound to this specification and does not add it to mappings,
			// so callers must add it through getMappings() themselves.
			return new QvMapping(this, source, anchorType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 14, 98, 107, 130, 112, 98, 101, 125,
			46, 200 })]
		public bool isValid()
		{
			// An int flag combined with &= visits every mapping without stopping early. For
			// example, mappings that are valid, invalid and valid give 1&1=1, 1&0=0, 0&1=0, so the
			// result is false.
			int valid = 1;
			if (primarySource == null)
			{
				valid = 0;
			}
			if (((ModifiableList)mappings).isEmpty())
			{
				valid = 0;
			}
			else
			{
				Iterator iterator = ((ModifiableList)mappings).iterator();
				while (iterator.hasNext())
				{
					IQvMapping mapping = (IQvMapping)iterator.next();
					valid &= (((QvMapping)mapping).isValid() ? 1 : 0);
				}
			}
			return valid != 0;
		}

		[LineNumberTable(80)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ISessionAnchor getSessionAnchor()
		{
			// The session anchor always comes from the owning service description.
			return blendedQvServiceDescription.getSessionAnchor();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 34, 107, 136, 102, 136, 127, 20, 129 })]
		internal string getStateXml(long timestamp)
		{
			// The timestamp is passed both to the state writing and to the XML output. If the
			// UTF-8 conversion throws UnsupportedEncodingException, the literal text "Unsupported
			// Encoding" is returned in place of XML.
			IDomWriter domWriter = DomReaderWriterFactory.createDomWriter("BLEND_SPECIFICATION");
			writeStateIntoDom(domWriter, timestamp);
			ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
			domWriter.writeXml((OutputStream)byteArrayOutputStream, timestamp);
			try
			{
				return byteArrayOutputStream.ToString("UTF-8");
			}
			catch (UnsupportedEncodingException)
			{
			}
			return "Unsupported Encoding";
		}
	}
}
