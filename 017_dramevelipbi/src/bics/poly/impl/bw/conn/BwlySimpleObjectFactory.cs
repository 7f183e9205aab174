/*
 * Adapts a multi-factory to the simple object factory, dimension factory and measure factory
 * interfaces. Each creation method gets the matching sub-factory from the one IPolyMultiFactory
 * given to the constructor and forwards its arguments to it. Several methods change the input on
 * the way: newDataCell maps ERROR to UNDEFINED and converts the value first, newDimension replaces
 * the caller's read-mode list with a fixed one, the measure methods fix aggregation to SUM, and
 * the member methods cast object keys to String. The only state is the factory reference, set
 * once.
 */
using System;
namespace dramevel.ip.bi.bics.poly.impl.bw.conn
{
	[global::IKVM.Attributes.Implements(new global::System.String[] { "dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeSimpleObjectFactory" })]
	[global::IKVM.Attributes.Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;DimensionT::Lcom/sap/i" +
		"p/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/p" +
		"oly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/b" +
		"ics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bi" +
		"cs/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/b" +
		"ics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultS" +
		"et/IPolyDataCell;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/pipe/api/response/o" +
		"bj/factory/IPipeSimpleObjectFactory<TMeasureT;TDimensionT;TMemberT;TAttributeT;T" +
		"AttributeMemberT;TTupleT;TDataCellT;>;")]
	public class BwlySimpleObjectFactory : global::java.lang.Object, global::dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeSimpleObjectFactory, global::dramevel.ip.bi.bics.poly.conn.api.factory.IConnDimensionFactory, global::dramevel.ip.bi.bics.poly.conn.api.factory.IConnMeasureFactory
	{

		// Every creation method depends on this reference. It is set once in the constructor, and
		// each call asks it afresh for a sub-factory rather than caching one.
		[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<TMeasureT;TDimensionT;TMemberT;TAt" +
			"tributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.poly.api.factory.IPolyMultiFactory polyFactory;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<TMeasureT;TDimensionT;TMemberT;" +
			"TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 176, 104, 103 })]
		public BwlySimpleObjectFactory(global::dramevel.ip.bi.bics.poly.api.factory.IPolyMultiFactory polyFactory) 
		{
			this.polyFactory = polyFactory;
		}

		// Builds a data cell in two steps: it adjusts the exception and value first, then
		// delegates to the data cell factory.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 132, 99, 120, 108 })]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Lcom/sap/ip/bi/bics/poly/api/types/Po" +
			"lyValueException;Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/query/member/measu" +
			"re/IPolyMeasure;ZLcom/sap/ip/bi/bics/poly/api/query/member/measure/preexisting/" +
			"IPolyUnitDefinition;)TDataCellT;")]
		public virtual global::dramevel.ip.bi.bics.poly.api.resultSet.IPolyDataCell newDataCell(global::dramevel.ip.bi.bics.poly.api.types.PolyValueType valueType, global::dramevel.ip.bi.bics.poly.api.types.PolyValueException valueException, global::System.Object dataCellValue, global::dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure measure, global::System.Boolean supportsPlanning, global::dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition unitDefinition) 
		{
			// Compared by reference: ERROR becomes UNDEFINED, and any other value, null included,
			// passes through unchanged. For example, a cell reported with ERROR reaches both the
			// converter and the data cell factory as UNDEFINED.
			global::dramevel.ip.bi.bics.poly.api.types.PolyValueException __valueException = (!global::System.Object.ReferenceEquals(valueException, global::dramevel.ip.bi.bics.poly.api.types.PolyValueException.ERROR)) ? valueException : global::dramevel.ip.bi.bics.poly.api.types.PolyValueException.UNDEFINED;
			// Conversion must come after the mapping above, because the converter receives the
			// mapped exception and not the caller's original one.
			global::System.Object dataCellValue_1 = global::dramevel.ip.bi.bics.poly.impl.bw.conn.BwlyValueConverter.convertIfNecessary(dataCellValue, valueType, __valueException, unitDefinition);
			// The same mapped exception goes to the factory as went to the converter, so the
			// created cell and its converted value agree on it.
			return polyFactory.getDataCellFactory().newDataCell(valueType, __valueException, dataCellValue_1, measure, supportsPlanning, unitDefinition);
		}

		// Returns the wrapped factory itself, so callers can reach sub-factories this adapter does
		// not expose.
		[global::IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMultiFactory<TMeasureT;TDimensionT;TMemberT;" +
			"TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
		public virtual global::dramevel.ip.bi.bics.poly.api.factory.IPolyMultiFactory getPolyFactory() 
		{
			return polyFactory;
		}

		// The internal id is simply the id carried by the query id. Nothing is mapped or prefixed,
		// and calling this with a null queryId throws NullReferenceException.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(53)]
		public virtual global::System.String getInternalId(global::dramevel.ip.bi.bics.poly.api.query.IPolyQueryId queryId) 
		{
			return queryId.getId();
		}

		// Forwards to the dimension factory, but does not pass every argument through unchanged;
		// see the two steps below.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;" +
			"Lcom/sap/ip/bi/bics/poly/api/types/PolySemanticValueType;Ljava/util/List<+TAttrib" +
			"uteT;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation" +
			"/IPolyPresentation;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoOb" +
			"ject/presentation/IPolyPresentation;>;Lcom/sap/ip/bi/bics/poly/api/types/PolyPre" +
			"sentationType;Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPol" +
			"yHierarchy;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarch" +
			"y/IPolyHierarchy;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/p" +
			"resentation/IPolyPresentation;>;Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;Ljava/u" +
			"til/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyVariableSelectionCapability;>;Ljava/util/" +
			"List<Lcom/sap/ip/bi/bics/poly/api/types/PolyResultAggregationType;>;ZLcom/sap/ip/bi/" +
			"bics/poly/api/types/PolyReadMode;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/type" +
			"s/PolyReadMode;>;)TDimensionT;")]
		[global::IKVM.Attributes.LineNumberTable(58)]
		public virtual global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension newDimension(global::System.String internalId, global::System.String text, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType memberValueType, global::dramevel.ip.bi.bics.poly.api.types.PolySemanticValueType semanticType, global::java.util.List attributes, global::java.util.List presentations, global::java.util.List defaultResultSetPresentations, global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType defaultTextPresentationType, global::dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy defaultHierarchy, global::java.util.List hierarchies, global::java.util.List hierarchiesPresentations, global::dramevel.ip.bi.bics.poly.api.util.PolyAxis defaultAxis, global::java.util.List capabilities, global::java.util.List visibleAggregations, global::System.Boolean isConditionalAggregationVisibility, global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode defaultReadMode, global::java.util.List supportedReadModes) 
		{
			{
				// The caller's supportedReadModes argument is not forwarded. The dimension always
				// receives this fixed list of MASTER, BOOKED and DIMENSION_TABLE. Arrays.asList
				// returns a fixed-size list, so code that tries to add to or remove from it throws
				// UnsupportedOperationException.
				global::java.util.List fallbackReadModes = global::java.util.Arrays.asList(new global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode[] { global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode.MASTER, global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode.BOOKED, global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode.DIMENSION_TABLE});
				// Compared with the parameter list, the call inserts a literal false after
				// hierarchiesPresentations and MASTER before defaultReadMode. All other arguments
				// keep their original order.
				return polyFactory.getDimensionFactory().newDimension(internalId, text, memberValueType, semanticType, attributes, presentations, defaultResultSetPresentations, defaultTextPresentationType, defaultHierarchy, hierarchies, hierarchiesPresentations, false, defaultAxis, capabilities, visibleAggregations, isConditionalAggregationVisibility, global::dramevel.ip.bi.bics.poly.api.types.PolyReadMode.MASTER, defaultReadMode, fallbackReadModes);
			}
		}

		// Pure pass-through to the attribute factory, with the arguments in the same order and
		// nothing added or dropped.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;" +
			"Lcom/sap/ip/bi/bics/poly/api/types/PolySemanticValueType;Ljava/util/List<+Lcom/sa" +
			"p/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Ljava/uti" +
			"l/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;" +
			">;Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;)TAttributeT;")]
		[global::IKVM.Attributes.LineNumberTable(63)]
		public virtual global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute newAttribute(global::System.String internalId, global::System.String text, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType memberValueType, global::dramevel.ip.bi.bics.poly.api.types.PolySemanticValueType semanticType, global::java.util.List presentations, global::java.util.List resultSetPresentations, global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType defaultTextPresentationType) 
		{
			return polyFactory.getAttributeFactory().newAttribute(internalId, text, memberValueType, semanticType, presentations, resultSetPresentations, defaultTextPresentationType);
		}

		// Creates a classic measure. The dataCellAggregationTypeId and isPreExistingFormula
		// arguments are not forwarded.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(68)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/b" +
			"ics/poly/api/types/PolyValueType;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/" +
			"query/member/measure/preexisting/IPolyUnitDefinition;Z)TMeasureT;")]
		public virtual global::dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure newMeasure(global::System.String key, global::System.String displayKey, global::System.String text, global::System.String internalId, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType dataCellValueType, global::System.String dataCellAggregationTypeId, global::dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition unit, global::System.Boolean isPreExistingFormula) 
		{
			// Aggregation is always SUM, whatever aggregation type id the caller supplied.
			return polyFactory.getMeasureFactory().newClassicMeasure(key, displayKey, text, internalId, dataCellValueType, global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType.SUM, unit);
		}

		// The node variant of newMeasure. It also drops dataCellAggregationTypeId and
		// isPreExistingFormula, fixes aggregation to SUM, and adds the parent and display level.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/b" +
			"ics/poly/api/types/PolyValueType;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/" +
			"query/member/measure/preexisting/IPolyUnitDefinition;ZTMeasureT;I)TMeasureT;")]
		[global::IKVM.Attributes.LineNumberTable(73)]
		public virtual global::dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure newMeasureNode(global::System.String key, global::System.String displayKey, global::System.String text, global::System.String internalId, global::dramevel.ip.bi.bics.poly.api.types.PolyValueType dataCellValueType, global::System.String dataCellAggregationTypeId, global::dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition unit, global::System.Boolean isPreExistingFormula, global::dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure parent, global::System.Int32 displayLevel) 
		{
			// Calls newClassicMeasureNode with the same leading arguments as newMeasure, followed
			// by parent and displayLevel in that order.
			return polyFactory.getMeasureFactory().newClassicMeasureNode(key, displayKey, text, internalId, dataCellValueType, global::dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType.SUM, unit, parent, displayLevel);
		}

		// Hands out the multi-factory's ancillary factory directly, with no wrapping.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(78)]
		public virtual global::dramevel.ip.bi.bics.poly.api.factory.IPolyInfoObjectAncillaryFactory getAncillaryFactory() 
		{
			return polyFactory.getInfoObjectAncillaryFactory();
		}

		// Creates a dimension member with a single text.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(TDimensionT;Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom" +
			"/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;)TMemberT;")]
		[global::IKVM.Attributes.LineNumberTable(83)]
		public virtual global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newMember(global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension, global::System.Object key, global::System.String displayKey, global::System.String text, global::java.util.List attributeMembers) 
		{
			// The key is declared as object but is cast to String. A null key passes through as
			// null, and a key of any other type throws InvalidCastException before the member
			// factory is reached.
			return polyFactory.getDimensionMemberFactory().newMember(dimension, (global::System.String) key, displayKey, text, attributeMembers);
		}

		// The overload with short, medium and long texts and with the non-compound key variants.
		// It uses the same key cast as the single-text overload.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(TDimensionT;Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljav" +
			"a/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/" +
			"bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;)TMemberT;")]
		[global::IKVM.Attributes.LineNumberTable(88)]
		public virtual global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newMember(global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension, global::System.Object key, global::System.String displayKey, global::System.String shortText, global::System.String mediumText, global::System.String longText, global::System.String keyNotCompound, global::System.String displayKeyNotCompound, global::java.util.List attributeMembers) 
		{
			// Apart from the String cast on key, the arguments go to the member factory in the
			// order they arrive.
			return polyFactory.getDimensionMemberFactory().newMember(dimension, (global::System.String) key, displayKey, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound, attributeMembers);
		}

		// Creates an attribute member from its key alone. The key gets the same String cast as the
		// dimension member methods, so a non-string key throws InvalidCastException.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(TAttributeT;Ljava/lang/Object;)TAttributeMemberT;")]
		[global::IKVM.Attributes.LineNumberTable(93)]
		public virtual global::dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember newAttributeMember(global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute attribute, global::System.Object key) 
		{
			return polyFactory.getAttributeMemberFactory().newMember(attribute, (global::System.String) key);
		}

		// The overload that also carries display key, texts and non-compound keys for the
		// attribute member.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(TAttributeT;Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lj" +
			"ava/lang/String;Ljava/lang/String;Ljava/lang/String;)TAttributeMemberT;")]
		[global::IKVM.Attributes.LineNumberTable(98)]
		public virtual global::dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember newAttributeMember(global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute attribute, global::System.Object key, global::System.String displayKey, global::System.String shortText, global::System.String mediumText, global::System.String longText, global::System.String keyNotCompound, global::System.String displayKeyNotCompound) 
		{
			// Apart from the String cast on key, every argument is forwarded in its original
			// position.
			return polyFactory.getAttributeMemberFactory().newMember(attribute, (global::System.String) key, displayKey, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound);
		}

		// Creates a hierarchy node. The key is already typed as String here, so no cast happens
		// and all eleven arguments go to the member factory's newNode unchanged.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(TDimensionT;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljav" +
			"a/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMe" +
			"mber;>;Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;TMemberT;Z" +
			"II)TMemberT;")]
		[global::IKVM.Attributes.LineNumberTable(103)]
		public virtual global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newNode(global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension, global::System.String key, global::System.String displayKey, global::System.String text, global::System.String internalId, global::java.util.List attributeMembers, global::dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy hierarchy, global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember parent, global::System.Boolean isLeaf, global::System.Int32 levelNumber, global::System.Int32 displayLevel) 
		{
			return polyFactory.getDimensionMemberFactory().newNode(dimension, key, displayKey, text, internalId, attributeMembers, hierarchy, parent, isLeaf, levelNumber, displayLevel);
		}

		// The multi-text overload of newNode. It also forwards every argument unchanged and in
		// order, including parent, isLeaf, levelNumber and displayLevel.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(TDimensionT;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljav" +
			"a/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Lis" +
			"t<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;Lcom/s" +
			"ap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;TMemberT;ZII)TMemberT;")]
		[global::IKVM.Attributes.LineNumberTable(108)]
		public virtual global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember newNode(global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension, global::System.String key, global::System.String displayKey, global::System.String shortText, global::System.String mediumText, global::System.String longText, global::System.String keyNotCompound, global::System.String displayKeyNotCompound, global::System.String internalId, global::java.util.List attributeMembers, global::dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy hierarchy, global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember parent, global::System.Boolean isLeaf, global::System.Int32 levelNumber, global::System.Int32 displayLevel) 
		{
			return polyFactory.getDimensionMemberFactory().newNode(dimension, key, displayKey, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound, internalId, attributeMembers, hierarchy, parent, isLeaf, levelNumber, displayLevel);
		}
	}
}
