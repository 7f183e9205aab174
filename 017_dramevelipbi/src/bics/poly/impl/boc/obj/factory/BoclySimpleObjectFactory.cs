/*
 * Adapts the pipe and connection factory interfaces to a single IPolyMultiFactory. Each creation
 * method asks the multi-factory for the matching sub-factory and passes its arguments on. The
 * sub-factory is fetched on every call, not cached, so each call uses whatever the multi-factory
 * returns at that moment. Some inputs change on the way: object keys are cast to string, measures
 * always get SUM aggregation, and dimensions get two fixed extra arguments. The two overloads that
 * take short, medium and long texts throw instead of building anything.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.api.query.member.attribute;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting;
using dramevel.ip.bi.bics.poly.api.resultSet;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.conn.api.factory;
using dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory;

namespace dramevel.ip.bi.bics.poly.impl.boc.obj.factory
{
    [Implements(new string[]{"dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeSimpleObjectFactory"})]
	[Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeSimpleObjectFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
	public class BoclySimpleObjectFactory : java.lang.Object, IPipeSimpleObjectFactory, IConnDimensionFactory, IConnMeasureFactory
	{
		// Set once in the constructor and read by every creation method; if it is null, each
		// forwarding call throws when it tries to get a sub-factory.
		[Signature("Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPolyMultiFactory polyFactory;

		[LineNumberTable(new byte[]
		{
			159,
			175,
			104,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;)V")]
		public BoclySimpleObjectFactory(IPolyMultiFactory polyFactory)
		{
			this.polyFactory = polyFactory;
		}

		[LineNumberTable(39)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueException;Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;ZLcom/sap/ip/bi/bics/poly/api/query/member/measure/preexisting/IPolyUnitDefinition;)TDataCellT;")]
		public virtual IPolyDataCell newDataCell(PolyValueType valueType, PolyValueException valueException, object dataCellValue, IPolyMeasure measure, bool supportsPlanning, IPolyUnitDefinition unitDefinition)
		{
			// All six arguments go unchanged to the data cell factory, null valueException or
			// unitDefinition included, so how nulls are handled is left to that factory.
			return polyFactory.getDataCellFactory().newDataCell(valueType, valueException, dataCellValue, measure, supportsPlanning, unitDefinition);
		}

		[Signature("()Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
		public virtual IPolyMultiFactory getPolyFactory()
		{
			return this.polyFactory;
		}

		[LineNumberTable(49)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getInternalId(IPolyQueryId queryId)
		{
			// The internal id is the query id's own string, with no mapping or prefix added; a
			// null queryId throws here.
			return queryId.getId();
		}

		[LineNumberTable(54)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Lcom/sap/ip/bi/bics/poly/api/types/PolySemanticValueType;Ljava/util/List<+TAttributeT;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyVariableSelectionCapability;>;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyResultAggregationType;>;ZLcom/sap/ip/bi/bics/poly/api/types/PolyReadMode;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyReadMode;>;)TDimensionT;")]
		public virtual IPolyDimension newDimension(string internalId, string text, PolyValueType memberValueType, PolySemanticValueType semanticType, List attributes, List presentations, List defaultResultSetPresentations, PolyPresentationType defaultTextPresentationType, IPolyHierarchy defaultHierarchy, List hierarchies, List hierarchiesPresentations, PolyAxis defaultAxis, List capabilities, List visibileAggregations, bool isConditionalAggregationVisibility, PolyReadMode defaultReadMode, List supportedReadModes)
		{
			// Passes the caller's arguments on in order but adds two constants the caller cannot
			// set: false right after hierarchiesPresentations, and PolyReadMode.MASTER right
			// before defaultReadMode. Every dimension built here therefore gets those two values
			// whatever the input.
			return polyFactory.getDimensionFactory().newDimension(internalId, text, memberValueType, semanticType, attributes, presentations, defaultResultSetPresentations, defaultTextPresentationType, defaultHierarchy, hierarchies, hierarchiesPresentations, false, defaultAxis, capabilities, visibileAggregations, isConditionalAggregationVisibility, PolyReadMode.MASTER, defaultReadMode, supportedReadModes);
		}

		[LineNumberTable(59)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Lcom/sap/ip/bi/bics/poly/api/types/PolySemanticValueType;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;)TAttributeT;")]
		public virtual IPolyAttribute newAttribute(string key, string text, PolyValueType memberValueType, PolySemanticValueType semanticType, List presentations, List resultSetPresentations, PolyPresentationType defaultTextPresentationType)
		{
			// A direct pass-through: the seven arguments go to the attribute factory in the same
			// order.
			return polyFactory.getAttributeFactory().newAttribute(key, text, memberValueType, semanticType, presentations, resultSetPresentations, defaultTextPresentationType);
		}

		[LineNumberTable(64)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/query/member/measure/preexisting/IPolyUnitDefinition;Z)TMeasureT;")]
		public virtual IPolyMeasure newMeasure(string key, string displayKey, string text, string internalId, PolyValueType dataCellValueType, string dataCellAggregationTypeId, IPolyUnitDefinition unit, bool isPreExistingFormula)
		{
			// dataCellAggregationTypeId and isPreExistingFormula are not used. Every measure is
			// built as a classic measure with PolyDataCellAggregationType.SUM, so whatever string
			// the id holds, the resulting measure sums.
			return polyFactory.getMeasureFactory().newClassicMeasure(key, displayKey, text, internalId, dataCellValueType, PolyDataCellAggregationType.SUM, unit);
		}

		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/query/member/measure/preexisting/IPolyUnitDefinition;ZTMeasureT;I)TMeasureT;")]
		[LineNumberTable(69)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPolyMeasure newMeasureNode(string key, string displayKey, string text, string internalId, PolyValueType dataCellValueType, string dataCellAggregationTypeId, IPolyUnitDefinition unit, bool isPreExistingFormula, IPolyMeasure parent, int displayLevel)
		{
			// Changes the arguments the same way as newMeasure: SUM replaces
			// dataCellAggregationTypeId, isPreExistingFormula is dropped, and parent and
			// displayLevel are passed on as the last two arguments.
			return polyFactory.getMeasureFactory().newClassicMeasureNode(key, displayKey, text, internalId, dataCellValueType, PolyDataCellAggregationType.SUM, unit, parent, displayLevel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(74)]
		public virtual IPolyInfoObjectAncillaryFactory getAncillaryFactory()
		{
			// Hands out the multi-factory's ancillary factory as it is, without wrapping it.
			return polyFactory.getInfoObjectAncillaryFactory();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(TDimensionT;Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;)TMemberT;")]
		[LineNumberTable(79)]
		public virtual IPolyDrillableMember newMember(IPolyDimension dimension, object key, string displayKey, string text, List attributeMembers)
		{
			// key is declared as object but cast to string, so a non-string key such as a boxed
			// number throws InvalidCastException here, while a null key passes through as null.
			return polyFactory.getDimensionMemberFactory().newMember(dimension, (string)key, displayKey, text, attributeMembers);
		}

		[Signature("(TDimensionT;Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;)TMemberT;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(84)]
		public virtual IPolyDrillableMember newMember(IPolyDimension dimension, object key, string displayKey, string shortText, string mediumText, string longText, string keyNotCompound, string displayKeyNotCompound, List attributeMembers)
		{
			// This overload, with separate short, medium and long texts and non-compound keys,
			// always throws; member creation works only through the five-argument form, which
			// takes a single text.
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[Signature("(TAttributeT;Ljava/lang/Object;)TAttributeMemberT;")]
		[LineNumberTable(89)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPolyAttributeMember newAttributeMember(IPolyAttribute attribute, object key)
		{
			// Applies the same string cast as newMember, so the key must be a string or null.
			return polyFactory.getAttributeMemberFactory().newMember(attribute, (string)key);
		}

		[Signature("(TAttributeT;Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)TAttributeMemberT;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(94)]
		public virtual IPolyAttributeMember newAttributeMember(IPolyAttribute attribute, object key, string displayKey, string shortText, string mediumText, string longText, string keyNotCompound, string displayKeyNotCompound)
		{
			// After the key cast, the three text lengths and both non-compound keys are passed on
			// unchanged.
			return polyFactory.getAttributeMemberFactory().newMember(attribute, (string)key, displayKey, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound);
		}

		[Signature("(TDimensionT;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;TMemberT;ZII)TMemberT;")]
		[LineNumberTable(99)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPolyDrillableMember newNode(IPolyDimension dimension, string key, string displayKey, string text, string internalId, List attributeMembers, IPolyHierarchy hierarchy, IPolyDrillableMember parent, bool isLeaf, int levelNumber, int displayLevel)
		{
			// Hierarchy placement values are passed on as given; isLeaf, levelNumber and
			// displayLevel are not checked here against parent or hierarchy.
			return polyFactory.getDimensionMemberFactory().newNode(dimension, key, displayKey, text, internalId, attributeMembers, hierarchy, parent, isLeaf, levelNumber, displayLevel);
		}

		[LineNumberTable(104)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(TDimensionT;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;TMemberT;ZII)TMemberT;")]
		public virtual IPolyDrillableMember newNode(IPolyDimension dimension, string key, string displayKey, string shortText, string mediumText, string longText, string keyNotCompound, string displayKeyNotCompound, string internalId, List attributeMembers, IPolyHierarchy hierarchy, IPolyDrillableMember parent, bool isLeaf, int levelNumber, int displayLevel)
		{
			// Like the extended newMember, this multi-text form of newNode always throws
			// UnsupportedOperationException; hierarchy nodes can only be built through the
			// single-text newNode.
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
	}
}
