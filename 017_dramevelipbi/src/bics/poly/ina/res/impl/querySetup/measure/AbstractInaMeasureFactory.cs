/*
 * Turns measure metadata held by a subclass into measure objects and a list of reserved
 * calculated-member names. The constructor keeps the structure properties and the per-measure
 * properties collection, and resolves four presentations once. The public entry,
 * newMeasuresAndCapabilities, first walks indices 0 to memberSize()-1 through the abstract
 * accessors. For each index it looks up the measure's properties and builds a unit and a flat
 * measure or tree node through the supplied factories. It then scans the property names for the
 * C4A#CALC prefix to build the reserved names, and wraps both results in an
 * InaMeasuresAndCapabilities.
 */
using java;
using java.lang;
using java.util;
using IKVM.Attributes;

using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting;
using dramevel.ip.bi.bics.poly.api.response.querySetup;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.conn.api.factory;
using dramevel.ip.bi.bics.poly.conn.api.querySetup;
using dramevel.ip.bi.bics.poly.ina.res.api;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure
{
	public abstract class AbstractInaMeasureFactory : java.lang.Object
	{
		/// <summary>
		/// Backs measureStructureProperties; its id and default hierarchy id become the first two
		/// parts of every reserved member name.
		/// </summary>
		internal IInaMeasureStructureProperties structurePropertiesValue;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IInaMeasurePropertiesCollection measureProperties;

		/// <summary>
		/// The four presentation fields are first set by the constructor from a single presentation
		/// list and are read back through the properties below.
		/// </summary>
		internal IPolyPresentation keyPresentationValue;

		internal IPolyPresentation displayKeyPresentationValue;

		internal IPolyPresentation textPresentationValue;

		internal IPolyPresentation idPresentationValue;

		protected internal IInaMeasureStructureProperties measureStructureProperties
		{
			[HideFromJava]
			get
			{
				return structurePropertiesValue;
			}
			internal set
			{
				structurePropertiesValue = value;
			}
		}

		protected internal IPolyPresentation keyPresentation
		{
			[HideFromJava]
			get
			{
				return keyPresentationValue;
			}
			internal set
			{
				keyPresentationValue = value;
			}
		}

		protected internal IPolyPresentation displayKeyPresentation
		{
			[HideFromJava]
			get
			{
				return displayKeyPresentationValue;
			}
			internal set
			{
				displayKeyPresentationValue = value;
			}
		}

		protected internal IPolyPresentation textPresentation
		{
			[HideFromJava]
			get
			{
				return textPresentationValue;
			}
			internal set
			{
				textPresentationValue = value;
			}
		}

		protected internal IPolyPresentation idPresentation
		{
			[HideFromJava]
			get
			{
				return idPresentationValue;
			}
			internal set
			{
				idPresentationValue = value;
			}
		}

		/// <summary>
		/// Builds one measure per index in index order, so list position i holds measure i. When
		/// hasParentIndices() is true, each node receives the already built measure at
		/// getParentIndex(i), or null for -1. A parent index must therefore be lower than i, or
		/// ArrayList.get throws IndexOutOfBoundsException. Otherwise every measure is created flat.
		/// </summary>
		[Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;>(Lcom/sap/ip/bi/bi" +
			"cs/poly/conn/api/factory/IConnMeasureFactory<TMeasureT;>;Lcom/sap/ip/bi/bics/poly/" +
			"conn/api/factory/IConnUnitFactory;)Ljava/util/List<TMeasureT;>;")]
		[LineNumberTable(new byte[]
		{
			25, 108, 103, 104, 104, 113, 130, 105,
			117, 103, 159, 18, 107, 105, 139, 107,
			121, 165, 105, 105, 125, 253, 41, 240,
			89
		})]
		private List newMeasures(IConnMeasureFactory measureFactory, IConnUnitFactory unitFactory)
		{
			ArrayList arrayList = new ArrayList(memberSize());
			for (int i = 0; i < memberSize(); i++)
			{
				string key = getKey(i);
				string displayKey = getDisplayKey(i);
				// An absent or empty display key falls back to the key: key "M1" with display key
				// "" yields display key "M1".
				if (displayKey == null || displayKey.Length == 0)
				{
					displayKey = key;
				}
				string measureText = getText(i);
				// The lookup key comes from the subclass and can differ from the plain key; the
				// same key is computed again for the error message.
				IInaMeasureProperties property = measureProperties.getProperty(getMeasurePropertiesKey(key, i));
				if (property == null)
				{
					// One measure without properties aborts the whole build, so no partial list is
					// returned.
					throw new InaRuntimeException(new java.lang.StringBuilder("No properties found for measure with id '").append(getMeasurePropertiesKey(key, i)).append("'").ToString());
				}
				string internalId = getInternalId(property, i);
				PolyValueType valueType = property.getValueType();
				IPolyUnitDefinition unitDefinition = newUnitDefinition(unitFactory, property);
				if (!hasParentIndices())
				{
					arrayList.add(measureFactory.newMeasure(key, displayKey, measureText, internalId, valueType, null, unitDefinition, false));
				}
				else
				{
					int parentIndex = getParentIndex(i);
					int displayLevel = getDisplayLevel(i);
					// -1 marks a root node; any other value indexes the list built so far.
					IPolyMeasure parentMeasure = (parentIndex != -1) ? (IPolyMeasure)arrayList.get(parentIndex) : null;
					arrayList.add(measureFactory.newMeasureNode(key, displayKey, measureText, internalId, valueType, null, unitDefinition, false, parentMeasure, displayLevel));
				}
			}
			return arrayList;
		}

		/// <summary>
		/// Builds one name per C4A#CALC-prefixed measure name in the form [structure id].[default
		/// hierarchy id].&amp;[C4A#CALC&lt;n&gt;]. Example: structure id M, hierarchy id H and
		/// names C4A#CALC2, Sales, C4A#CALC0 give [M].[H].&amp;[C4A#CALC0] followed by
		/// [M].[H].&amp;[C4A#CALC2]. The capacity is the count of all measure names, an upper bound
		/// on the result size.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			64, 118, 125, 127, 73, 13, 203
		})]
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		private List newReservedMemberNames()
		{
			ArrayList arrayList = new ArrayList(measureProperties.getMeasureNames().size());
			Iterator iterator = newMemberIndices().iterator();
			while (iterator.hasNext())
			{
				Integer integer = (Integer)iterator.next();
				// Appending the Integer writes its decimal form, so a name parsed from suffix 007
				// comes back as C4A#CALC7.
				string reservedName = new java.lang.StringBuilder("[").append(measureStructureProperties.getId()).append("].[").append(measureStructureProperties.getHierarchies().getDefaultHierarchy().getId()).append("].&[").append("C4A#CALC").append((object)integer).append("]").ToString();
				// Appending in sorted order keeps the names in ascending number order; numbers need
				// not start at 0 or be free of gaps.
				arrayList.add(reservedName);
			}
			return arrayList;
		}

		/// <summary>
		/// Number of measures; newMeasures reads it again on every loop pass, so it has to stay
		/// constant during a build.
		/// </summary>
		internal abstract int memberSize();

		internal abstract string getKey(int index);

		internal abstract string getDisplayKey(int index);

		internal abstract string getText(int index);

		/// <summary>
		/// Maps a measure's key and index to the key of its entry in the properties collection.
		/// </summary>
		internal abstract string getMeasurePropertiesKey(string key, int index);

		/// <summary>
		/// Derives the measure's internal id from its properties entry and index.
		/// </summary>
		internal abstract string getInternalId(IInaMeasureProperties properties, int index);

		/// <summary>
		/// A percent measure always gets the percent unit, and its currency flag is ignored; any
		/// other measure gets a unit with no type that carries the currency flag. Scaling factor
		/// and decimal places pass through unchanged in both cases.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			55, 103, 103, 107, 140
		})]
		private IPolyUnitDefinition newUnitDefinition(IConnUnitFactory unitFactory, IInaMeasureProperties properties)
		{
			int scalingFactor = properties.getScalingFactor();
			int decimalPlaces = properties.getDecimalPlaces();
			if (properties.isPercent())
			{
				return newPercentUnit(unitFactory, scalingFactor, decimalPlaces);
			}
			return newDefaultUnit(unitFactory, scalingFactor, decimalPlaces, properties.isCurrency());
		}

		/// <summary>
		/// Chooses flat measures or tree nodes for the whole list; getParentIndex and
		/// getDisplayLevel are only called when this returns true.
		/// </summary>
		internal abstract bool hasParentIndices();

		internal abstract int getParentIndex(int index);

		internal abstract int getDisplayLevel(int index);

		/// <summary>
		/// Percent units show a "%" suffix and are never marked as currency.
		/// </summary>
		[LineNumberTable(140)]
		private IPolyUnitDefinition newPercentUnit(IConnUnitFactory unitFactory, int scalingFactor, int decimalPlaces)
		{
			return unitFactory.newUnitDefinition(PolyUnitType.PERCENT, PolyUnitPosition.SUFFIX, "%", false, scalingFactor, decimalPlaces);
		}

		/// <summary>
		/// No unit type, position or symbol is set; only the currency flag tells currency amounts
		/// apart.
		/// </summary>
		[LineNumberTable(136)]
		private IPolyUnitDefinition newDefaultUnit(IConnUnitFactory unitFactory, int scalingFactor, int decimalPlaces, bool isCurrency)
		{
			return unitFactory.newUnitDefinition(PolyUnitType.NONE, null, null, isCurrency, scalingFactor, decimalPlaces);
		}

		/// <summary>
		/// Collects the number after the C4A#CALC prefix of each matching measure name, using
		/// ordinal, case-sensitive matching. A suffix that is not a decimal int makes
		/// Integer.valueOf throw NumberFormatException. Equal numbers are kept twice, so C4A#CALC1
		/// and C4A#CALC01 both yield 1.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			73, 102, 107, 127, 3, 112, 110, 233,
			61, 232, 70, 102
		})]
		[Signature("()Ljava/util/List<Ljava/lang/Integer;>;")]
		private List newMemberIndices()
		{
			ArrayList arrayList = new ArrayList();
			int prefixLength = "C4A#CALC".Length;
			Iterator iterator = measureProperties.getMeasureNames().iterator();
			while (iterator.hasNext())
			{
				string measureName = (string)iterator.next();
				if (measureName.StartsWith("C4A#CALC", System.StringComparison.Ordinal))
				{
					Integer integer = Integer.valueOf(measureName.Substring(prefixLength));
					arrayList.add(integer);
				}
			}
			// Sorting gives ascending order so that appends in newReservedMemberNames
			// run from the lowest index up.
			Collections.sort(arrayList);
			return arrayList;
		}

		/// <summary>
		/// Without a default hierarchy the presentations come from the dimension presentation list,
		/// otherwise from the hierarchy list; each of the four presentation types is then looked up
		/// in that one list.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			1, 104, 103, 135, 135, 108, 102, 103,
			101, 167, 114, 114, 114, 114
		})]
		public AbstractInaMeasureFactory(IInaMeasureStructureProperties measureStructureProperties, IInaMeasurePropertiesCollection measureProperties)
		{
			structurePropertiesValue = measureStructureProperties;
			this.measureProperties = measureProperties;
			IInaAttributesAndPresentationsOfDrillable presentations = measureStructureProperties.getPresentations();
			IPolyHierarchy defaultHierarchy = measureStructureProperties.getHierarchies().getDefaultHierarchy();
			List list;
			if (defaultHierarchy == null)
			{
				list = presentations.getDimensionPresentations();
			}
			else
			{
				list = presentations.getHierarchyPresentations();
			}
			keyPresentationValue = presentations.getPresentation(PolyPresentationType.KEY, list);
			displayKeyPresentationValue = presentations.getPresentation(PolyPresentationType.DISPLAY_KEY, list);
			textPresentationValue = presentations.getPresentation(PolyPresentationType.TEXT, list);
			idPresentationValue = presentations.getPresentation(PolyPresentationType.INTERNAL_ID, list);
		}

		/// <summary>
		/// Measures are built before reserved names, so a missing properties entry throws before
		/// the measure names are scanned.
		/// </summary>
		[Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;>(Lcom/sap/ip/bi/bi" +
			"cs/poly/conn/api/factory/IConnMeasureFactory<TMeasureT;>;Lcom/sap/ip/bi/bics/poly/" +
			"conn/api/factory/IConnUnitFactory;)Lcom/sap/ip/bi/bics/poly/api/response/querySetup/" +
			"IPolyMeasuresAndCapabilities<TMeasureT;>;")]
		[LineNumberTable(71)]
		public virtual IPolyMeasuresAndCapabilities newMeasuresAndCapabilities(IConnMeasureFactory measureFactory, IConnUnitFactory unitFactory)
		{
			return new InaMeasuresAndCapabilities(newMeasures(measureFactory, unitFactory), newReservedMemberNames());
		}
	}
}
