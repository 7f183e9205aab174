/*
 * Turns the per-presentation columns of a connection result set into attribute members for one
 * member row. The constructor indexes the drillable properties, mapping each presentation id to
 * its attribute and to its presentation type. newAttributeMemberList first matches each connection
 * column directly to a dimension attribute by name. Only when no column matches does it group the
 * columns by presentation id under their owning attribute. Each group is filled by a
 * MemberBuilder, which collects one value per presentation type and then asks an attribute-member
 * factory for the finished member.
 */
using System;
using IKVM.Attributes;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using java;

using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.api.query.member;
using dramevel.ip.bi.bics.poly.api.query.member.attribute;
using dramevel.ip.bi.bics.poly.api.request;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.conn.api.factory;
using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
using dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.resultSet;
using dramevel.ip.bi.bics.poly.api.query;

namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory
{
	[Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForAttributeMembers<TAttributeMemberT;>;")]
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForAttributeMembers"
	})]
	public class PipeMemberCollectionForAttributesFactory : java.lang.Object, dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForAttributeMembers
	{
		// Collects the values for one attribute member of one row, keyed by presentation type, and
		// builds the member once all presentations have been added.
		[Signature("<AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>Ljava/lang/Object;")]
		[SourceFile("PipeMemberCollectionForAttributesFactory.java")]
		[InnerClass(null, Modifiers.Private | Modifiers.Static)]
		internal sealed class MemberBuilder : java.lang.Object
		{
			[Signature("Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForAttributes<TAttributeMemberT;>;")] 
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForAttributes attributeMemberFactory;

			/// <summary>
			/// Holds one value per presentation type. A second presentation of the same type
			/// overwrites the first.
			/// </summary>
			[Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;Ljava/lang/Object;>;")] 
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private java.util.Map presentationToAttributeMemberValue;

			/// <summary>
			/// The row read from every connection column added to this builder; it is fixed when
			/// the builder is created.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Final)] 
			private int memberIndex;

			/// <summary>
			/// This is the outer factory's type map, shared rather than copied, so all builders see
			/// the same lookups.
			/// </summary>
			[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;>;")] 
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private java.util.Map idToPolyPresentation;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 98, 103, 114, 102, 134, 109, 110 })]
			public void addPresentation(IConnRsAttribute conceptPresentation)
			{
				string presId = conceptPresentation.getName();
				PolyPresentationType polyPresentation = (PolyPresentationType)this.idToPolyPresentation.@get(presId);
				// A name that is missing from the type map is stored as KEY. This includes a plain
				// attribute name matched directly in newAttributeMemberList.
				if (polyPresentation == null)
				{
					polyPresentation = PolyPresentationType.KEY;
				}
				// The value is taken from the row given by memberIndex, so one column gives a
				// different value for each row.
				object attributeMemberValue = conceptPresentation.getAttributeMember(this.memberIndex);
				this.presentationToAttributeMemberValue.put(polyPresentation, attributeMemberValue);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("()TAttributeMemberT;")]
			[LineNumberTable(new byte[]
			{
				87, 113, 118, 118, 118, 119, 119, 119
			})]
			public IPolyAttributeMember toAttributeMember()
			{
				// A type that was never added reads as null. KEY stays an object, but the other
				// six are cast to string, so those presentations must hold strings or null.
				object key = this.presentationToAttributeMemberValue.@get(PolyPresentationType.KEY);
				string displayKey = (string)this.presentationToAttributeMemberValue.@get(PolyPresentationType.DISPLAY_KEY);
				string shortText = (string)this.presentationToAttributeMemberValue.@get(PolyPresentationType.SHORT_TEXT);
				string mediumText = (string)this.presentationToAttributeMemberValue.@get(PolyPresentationType.MEDIUM_TEXT);
				string longText = (string)this.presentationToAttributeMemberValue.@get(PolyPresentationType.LONG_TEXT);
				string keyNotCompound = (string)this.presentationToAttributeMemberValue.@get(PolyPresentationType.KEY_NOT_COMPOUND);
				string displayKeyNotCompound = (string)this.presentationToAttributeMemberValue.@get(PolyPresentationType.DISPLAY_KEY_NOT_COMPOUND);
				// Each builder has its own member factory, created for its attribute in
				// createMemberBuilder.
				return this.attributeMemberFactory.newMember(key, displayKey, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[Signature("(Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForAttributes<TAttributeMemberT;>;ILjava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;>;)V")]
			[LineNumberTable(new byte[]
			{
				79, 104, 103, 107, 103, 103
			})]
			public MemberBuilder(
				dramevel.ip.bi.bics.poly.conn.api.factory.IConnMemberFactoryForAttributes attributeMemberFactory,
				int memberIndex,
				java.util.Map idToPolyPresentation)
			{
				this.attributeMemberFactory = attributeMemberFactory;
				this.presentationToAttributeMemberValue = new java.util.HashMap();
				this.memberIndex = memberIndex;
				this.idToPolyPresentation = idToPolyPresentation;
			}
		}

		// Used only to match connection column names directly to attributes.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension;

		// Connection columns whose names are either attribute names or presentation ids; which
		// kind they are decides the path taken in newAttributeMemberList.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsAttribute;>;")] 
		private java.util.List attributesOrPresentations;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;TDimensionT;+Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;TAttributeT;TAttributeMemberT;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;")] 
		private dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeObjectFactory factory;

		// Maps a presentation id to its owning attribute. It is filled once in the constructor and
		// used by the grouping path.
		[Signature("Ljava/util/Map<Ljava/lang/String;TAttributeT;>;")] 
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.util.Map presentationIdToAttribute;

		// Maps a presentation id to its presentation type. Builders use it to decide under which
		// type a value is stored.
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;>;")] 
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.util.Map presentationIdToType;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			66, 109
		})]		
		[Signature("(TAttributeT;I)Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/PipeMemberCollectionForAttributesFactory$MemberBuilder<TAttributeMemberT;>;")] 
		private MemberBuilder createMemberBuilder(IPolyAttribute attribute, int memberIndex)
		{
			// A new member factory is requested for each builder, even when several builders
			// belong to the same attribute.
			IConnMemberFactoryForAttributes attributeMemberFactory = this.factory.newAttributeMemberFactory(attribute);
			return new MemberBuilder(attributeMemberFactory, memberIndex, this.presentationIdToType);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{ 
			41, 102, 120, 119, 102, 115, 103, 106, 143, 232, 56, 232, 75
		})]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsAttribute;>;I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/PipeMemberCollectionForAttributesFactory$MemberBuilder<TAttributeMemberT;>;>;")]
		private java.util.List createAttributesForPresentations(java.util.List _presentations, int memberIndex)
		{
			// The linked map keeps attributes in the order their first presentation appears, so
			// the resulting members follow column order.
			java.util.LinkedHashMap attributeBuilderByIdMap = new java.util.LinkedHashMap();
			java.util.Iterator conceptPresentationIterator = _presentations.iterator();
			while (conceptPresentationIterator.hasNext())
			{
				IConnRsAttribute conceptPresentation = (IConnRsAttribute)conceptPresentationIterator.next();
				string presentationName = conceptPresentation.getName();
				// Columns whose id belongs to no known attribute are dropped without error.
				IPolyAttribute attribute = (IPolyAttribute)this.presentationIdToAttribute.@get(presentationName);
				if (attribute != null)
				{
					// Grouping by attribute id puts all presentations of one attribute into one
					// builder. Example: columns A_KEY, A_TEXT and B_KEY, where A owns the first
					// two, give two builders: A with two values, then B with one.
					MemberBuilder attributeBuilder = (MemberBuilder)attributeBuilderByIdMap.@get(attribute.getId());
					if (attributeBuilder == null)
					{
						attributeBuilder = this.createMemberBuilder(attribute, memberIndex);
						attributeBuilderByIdMap.put(attribute.getId(), attributeBuilder);
					}                    
					attributeBuilder.addPresentation(conceptPresentation);
				}
			}
			// Returns a new list, so the caller does not hold a view of the map.
			return new java.util.ArrayList(attributeBuilderByIdMap.values());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			57, 108, 120, 45, 200
		})]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/pipe/impl/response/resultSet/factory/PipeMemberCollectionForAttributesFactory$MemberBuilder<TAttributeMemberT;>;>;)Ljava/util/List<TAttributeMemberT;>;")] 
		private java.util.List toAttributeMembers(java.util.List attributeBuilders)
		{
			// Members come out in builder order, one member per builder.
			java.util.ArrayList members = new java.util.ArrayList(attributeBuilders.size());
			java.util.Iterator builderIterator = attributeBuilders.iterator();
			while (builderIterator.hasNext())
			{
				MemberBuilder attributeBuilder = (MemberBuilder)builderIterator.next();
				((java.util.List)members).@add(attributeBuilder.toAttributeMember());
			}
			return members;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsAttribute;>;Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;TDimensionT;+Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;TAttributeT;TAttributeMemberT;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>;Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyDrillableProperties;)V")]
		[LineNumberTable(new byte[]
		{
			159, 180, 104, 103, 103, 103, 107, 107, 126, 105,
			102, 127, 1, 105, 111, 245, 61, 233, 61, 232, 74
		})]
		public PipeMemberCollectionForAttributesFactory(dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension,
		                                                java.util.List attributes,
		                                                dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeObjectFactory factory,
		                                                dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillableProperties properties)
		{
			this.dimension = dimension;
			this.attributesOrPresentations = attributes;
			this.factory = factory;
			this.presentationIdToAttribute = new java.util.HashMap();
			this.presentationIdToType = new java.util.HashMap();
			// Only attributes listed in the properties get entries; attributes with no properties
			// are skipped at the check below.
			java.util.Iterator iter = properties.getAttributes().iterator();
			while(iter.hasNext())
			{
				IPolyAttribute attr = (IPolyAttribute)iter.next();
				IPolyInfoObjectProperties attrProps = properties.getAttributeProperties(attr);
				if (attrProps == null)
				{
					continue;
				}
				java.util.Iterator presentationIter = attrProps.getPresentations().iterator();
				while(presentationIter.hasNext())
				{
					IPolyPresentation pres = (IPolyPresentation)presentationIter.next();
					string presId = pres.getId();
					// If two attributes list the same presentation id, the one read later wins in
					// both maps.
					this.presentationIdToAttribute.put(presId, attr);
					this.presentationIdToType.put(presId, pres.getPresentationType());
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			8, 112, 136, 102, 230, 70, 157, 115, 135, 104, 
			101, 107, 104, 238, 55, 232, 77, 144, 169
		})]
		[Signature("(I)Ljava/util/List<TAttributeMemberT;>;")] 
		public virtual java.util.List newAttributeMemberList(int memberIndex)
		{
			// Returns the shared empty list, which cannot be modified, when the result set has no
			// attribute columns.
			if (this.attributesOrPresentations.size() == 0)
			{
				return java.util.Collections.emptyList();
			}
			java.util.List attributeBuilders = new java.util.ArrayList();
			java.util.ArrayList iteratedConceptPresentations = new java.util.ArrayList();
			java.util.Iterator conceptPresentationIterator = this.attributesOrPresentations.iterator();
			while (conceptPresentationIterator.hasNext())
			{
				IConnRsAttribute conceptPresentation = (IConnRsAttribute)conceptPresentationIterator.next();
				// A column whose name is an attribute of the dimension gets its own builder with
				// that single value. Any other column is kept aside for the grouping path.
				IPolyAttribute attribute = this.dimension.getAttribute(conceptPresentation.getName());
				if (attribute == null)
				{
					((java.util.List)iteratedConceptPresentations).@add(conceptPresentation);
				}
				else
				{					
					MemberBuilder attributeBuilder = this.createMemberBuilder(attribute, memberIndex);
					attributeBuilder.addPresentation(conceptPresentation);
					attributeBuilders.@add(attributeBuilder);
				}
			}
			// The columns kept aside are used only when no column matched directly. If even one
			// matched, the kept columns are ignored.
			if (attributeBuilders.isEmpty())
			{
				attributeBuilders = this.createAttributesForPresentations(iteratedConceptPresentations, memberIndex);
			}
			// Each builder is turned into exactly one attribute member, in the order the builders
			// were created.
			return this.toAttributeMembers(attributeBuilders);
		}
	}
}
