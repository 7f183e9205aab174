/*
 * Builds variable objects from a query setup response. It reads the Cube's Variables array and
 * skips entries of unknown type. For each remaining entry it derives the priority, value type and
 * dependency, and for dimension-member entries also the selection values, filter capabilities and
 * owning dimension. The objects themselves are created through the caller's variable factory, so
 * this class only reads the JSON and picks the factory method. The dimension is either matched by
 * id in a supplied list or, when that list is empty, built from the Cube's Dimensions array by
 * InaDimensionFactory.
 */
using ikvm.@internal;
using ikvm.runtime;

using System;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.variables
{
	public partial class InaVariableFactory : dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.AbstractInaDimensionListFactory
	{
		/// <summary>
		/// Returns Collections.emptyList() when the Cube has no Variables key. Otherwise it returns
		/// a new list in response order, without the entries it skips.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 187, 113, 112, 136, 108, 102, 103, 105, 115, 108, 165, 127, 15, 110, 110, 110, 120, 110, 127, 6, 104, 108, 99, 113, 99, 101, 163, 120, 99, 127, 6, 116, 138, 108, 159, 20, 108, 120, 103, 99, 127, 6, 115, 120, 110, 110, 104, 117, 127, 6, 103, 103, 127, 3, 110, 110, 104, 113, 17, 209, 103, 111, 175, 127, 6, 127, 10, 127, 6, 250, 44, 244, 87, 127, 6, 103, 113, 110, 113, 110, 118, 110, 113, 110, 104, 107, 113, 103, 229, 60, 241, 74, 159, 0, 107, 109, 101, 107, 120, 110, 113, 142, 201, 103, 144, 108, 110, 127, 20, 101, 255, 18, 159, 150, 240, 160, 110 })]
		[global::IKVM.Attributes.Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>(Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyVariableFactory<TT;" + ">;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnDimensionFactory<+Lcom/sap/ip/bi/bi" + "cs/poly/api/query/infoObject/IPolyDimension;+Lcom/sap/ip/bi/bics/poly/api/query/infoOb" + "ject/IPolyAttribute;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObj" + "ect/IPolyDimension;>;)Ljava/util/List<+TT;>;")]
		public virtual java.util.List newVariables(dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyVariableFactory variableFactory, dramevel.ip.bi.bics.poly.conn.api.factory.IConnDimensionFactory dimensionFactory, java.util.List dimensions)
		{
			global::dramevel.ip.bi.bics.json.api.IJsonObject cube = this.querySetupResponse.getJSONObject("Cube");
			if (!cube.has("Variables"))
			{
				return java.util.Collections.emptyList();
			}
			global::dramevel.ip.bi.bics.json.api.IJsonArray variableArray = cube.getJSONArray("Variables");
			java.util.List result = new java.util.ArrayList();
			for (int index = 0; index < variableArray.length(); index++)
			{
				global::dramevel.ip.bi.bics.json.api.IJsonObject variable = variableArray.getJSONObject(index);
				global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaVariableType type = global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaVariableType
					.of(variable.getString("VariableType"));
				if (type == global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaVariableType
					.UNKNOWN)
				{
					// Entries of UNKNOWN type are dropped without any report.
					continue;
				}
				// Without a SemanticType key the subtype is NONE; otherwise it is mapped from the
				// SemanticType string.
				global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType subType = !variable
					.has("SemanticType") ? global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType
					.NONE : global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaVariableSubType.
					of(variable.getString("SemanticType"));
				string description = variable.getString("Description");
				string name = variable.getString("Name");
				bool visible = variable.getBoolean("InputEnabled");
				// True when InputType equals Optional. The factory calls below receive the
				// negation of this flag.
				bool mandatory = "Optional".Equals(variable.getString("InputType"));
				int screenOrder = variable.getInt("ScreenOrder");
				// -1 marks a missing ProcessingPriority and is then replaced from the subtype:
				// NODE gives 3, HIERARCHY gives 2, and anything else gives 0. An explicit -1 in
				// the JSON is treated the same as a missing key.
				int processingPriority = !variable.has("ProcessingPriority") ? -1 : variable.getInt
					("ProcessingPriority");
				if (processingPriority == -1)
				{
					if (subType == global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType.NODE
						)
					{
						processingPriority = 3;
					}
					else
					{
						if (subType == dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType.HIERARCHY)
						{
							processingPriority = 2;
						}
						else
						{
							processingPriority = 0;
						}
					}
				}
				dramevel.ip.bi.bics.poly.api.types.PolyValueType valueType = dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType
					.of(variable.getString("ValueType")).getPolyValueType();
				// Only the first entry of DependentOfVariable is used. An absent or empty array
				// leaves the id null.
				string dependsOnVariableId = null;
				dramevel.ip.bi.bics.json.api.IJsonArray dependentOfVariable = !variable.has("DependentOfVariable"
					) ? null : variable.getJSONArray("DependentOfVariable");
				if (dependentOfVariable != null && dependentOfVariable.length() > 0)
				{
					dependsOnVariableId = dependentOfVariable.getString(0);
				}
				// SIMPLE and DIMENSION_MEMBER are the only types turned into variables. Any other
				// known type passes through the loop without adding anything.
				if (type == global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaVariableType.SIMPLE
					)
				{
					// The default value is the first SimpleNumericValues entry, or null when that
					// key is absent or its array is empty.
					result.add(variableFactory.newSimpleValueVariable(name, description, valueType, 
						subType, processingPriority, screenOrder, visible, !mandatory, this.getDefaultVariableOfNumericValue
						(variable), dependsOnVariableId));
				}
				if (type == global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaVariableType.DIMENSION_MEMBER
					)
				{
					// This name is used below to look up or build the dimension the variable
					// belongs to.
					string dimensionIdOfVariable = variable.getJSONObject("DimensionReference").getString
						("Name");
					java.util.List selection = new java.util.ArrayList();
					string fieldName = null;
					dramevel.ip.bi.bics.json.api.IJsonObject values = !variable.has("Values") ? null : variable.getJSONObject
						("Values");
					// Without Values, or with an empty Values object, the selection stays empty
					// and fieldName stays null.
					if (values != null && values.length() != 0)
					{
						dramevel.ip.bi.bics.json.api.IJsonObject selections = values.getJSONObject("Selection"
							).getJSONObject("SetOperand");
						fieldName = selections.getString("FieldName");
						dramevel.ip.bi.bics.json.api.IJsonArray selectionArray = selections.getJSONArray(
							"Elements");
						for (int indexSelection = 0; indexSelection < selectionArray.length(); indexSelection
							++)
						{
							// Reads the Elements array again on every pass; it is the same array
							// as selectionArray.
							dramevel.ip.bi.bics.json.api.IJsonObject selectionJson = selections.getJSONArray
								("Elements").getJSONObject(indexSelection);
							string lowValue = !selectionJson.has("Low") ? null : selectionJson.getString("Low"
								);
							java.util.List supplementaryKeyValues = new java.util.ArrayList();
							java.util.List supplementaryKeyIds = new java.util.ArrayList();
							// Supplements are read only when the element has LowSupplements and
							// the set operand lists SupplementsFieldNames. Values and field names
							// are paired by index.
							if (selectionJson.has("LowSupplements") && selections.has("SupplementsFieldNames"
								))
							{
								dramevel.ip.bi.bics.json.api.IJsonArray lowSupplemtents = selectionJson.getJSONArray
									("LowSupplements");
								dramevel.ip.bi.bics.json.api.IJsonArray supplementsFieldNames = selections.getJSONArray
									("SupplementsFieldNames");
								for (int i = 0; i < lowSupplemtents.length(); i++)
								{
									supplementaryKeyValues.add(lowSupplemtents.getString(i));
									supplementaryKeyIds.add(supplementsFieldNames.getString(i));
								}
								// When an element has no Low, the first supplement stands in as
								// the low value. Its field name then replaces fieldName for the
								// whole variable, and later elements keep that value.
								if (lowValue == null)
								{
									lowValue = (string)supplementaryKeyValues.get(0);
									fieldName = (string)supplementaryKeyIds.get(0);
								}
							}
							string highValue = !selectionJson.has("High") ? null : selectionJson.getString("High"
								);
							// When absent, Comparison defaults to EQUAL and IsExcluding defaults
							// to false.
							string comparison = !selectionJson.has("Comparison") ? "EQUAL" : selectionJson.getString
								("Comparison");
							bool isExcluding = selectionJson.has("IsExcluding") && selectionJson.getBoolean(
								"IsExcluding");
							selection.add(this.createPolyVariableValue(lowValue, supplementaryKeyValues, highValue, isExcluding
								, comparison, supplementaryKeyIds));
						}
					}
					bool multipleValues = variable.has("MultipleValues") && variable.getBoolean("MultipleValues"
						);
					// filterCapability stays empty unless FilterCapability supplies a
					// ComparisonGroup, or its Comparison.Including list contains "=", which maps
					// to SingleValue. For example, Including ["<", "="] gives SingleValue.
					string filterCapability = "";
					if (variable.has("FilterCapability"))
					{
						dramevel.ip.bi.bics.json.api.IJsonObject filterCapabilityJson = variable.getJSONObject
							("FilterCapability");
						// ComparisonGroup wins over Comparison when both are present.
						if (filterCapabilityJson.has("ComparisonGroup"))
						{
							filterCapability = filterCapabilityJson.getString("ComparisonGroup");
						}
						else
						{
							if (filterCapabilityJson.has("Comparison"))
							{
								dramevel.ip.bi.bics.json.api.IJsonObject comparisonJson = filterCapabilityJson.getJSONObject
									("Comparison");
								if (comparisonJson.has("Including"))
								{
									dramevel.ip.bi.bics.json.api.IJsonArray including = comparisonJson.getJSONArray("Including"
										);
									for (int i = 0; i < including.length(); i++)
									{
										string temp = including.getString(i);
										if ("=".Equals(temp))
										{
											filterCapability = "SingleValue";
											break;
										}
									}
								}
							}
						}
					}
					// The NODE subtype is what turns on node selection among the capabilities.
					java.util.List capabilities = this.getCapabilities(filterCapability
						, multipleValues, subType == global::dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType
						.NODE);
					global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension;
					// An empty list means the dimension is built from the response. Otherwise it
					// must be found by id in the list, and only a dimension found there can have
					// its hierarchy updated from the Hierarchy name.
					if (dimensions.isEmpty())
					{
						dimension = this.newDimension(dimensionFactory, dimensionIdOfVariable, capabilities
							);
					}
					else
					{
						dimension = this.getDimension(dimensionIdOfVariable, dimensions);
						if (dimension != null && variable.has("Hierarchy"))
						{
							dramevel.ip.bi.bics.json.api.IJsonObject hierarchyVariable = variable.getJSONObject
								("Hierarchy");
							if (hierarchyVariable.has("Name"))
							{
								string curHierarchyName = hierarchyVariable.getString("Name");
								dimension.updateHierarchy(curHierarchyName);
							}
						}
					}
					// Either path yields null when no dimension has the referenced name. That
					// throws and ends the whole call, so no list is returned for variables already
					// collected.
					if (dimension == null)
					{
						throw new java.lang.IllegalStateException("Dimension not Found");
					}
					// The HIERARCHY subtype additionally reads HierachyBaseDimension, under
					// exactly that key.
					if (subType == dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType.HIERARCHY)
					{
						string dimensionIdOfHierarchyBase = variable.getString("HierachyBaseDimension");
						result.add(variableFactory.newHierarchyVariable(name, description
							, valueType, subType, processingPriority, screenOrder, visible, !mandatory, selection
							, dimension, fieldName, dimensionIdOfHierarchyBase, dependsOnVariableId));
					}
					else
					{
						result.add(variableFactory.newDimensionMemberVariable(name, description
							, valueType, subType, processingPriority, screenOrder, visible, !mandatory, selection
							, dimension, fieldName, dependsOnVariableId));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the first numeric default of a simple variable, ignoring any later entries. It
		/// returns null when the key is missing or the array is empty.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 69, 112, 130, 108 })]
		private java.lang.Double getDefaultVariableOfNumericValue(dramevel.ip.bi.bics.json.api.IJsonObject
			 variable)
		{
			if (!variable.has("SimpleNumericValues"))
			{
				return null;
			}
			dramevel.ip.bi.bics.json.api.IJsonArray simpleNumericValuesArray = variable.getJSONArray
				("SimpleNumericValues");
			return simpleNumericValuesArray.length() != 0 ? java.lang.Double.valueOf(simpleNumericValuesArray.getDouble
				(0)) : null;
		}

		[global::IKVM.Attributes.LineNumberTable(192)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/util/List<Ljava/lang/String;>;Ljava/lang/String;ZLjava/lang/S" +
 "tring;Ljava/util/List<Ljava/lang/String;>;)Lcom/sap/ip/bi/bics/poly/api/query/variab" +
 "le/IPolyVariableValue;")]
		private dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariableValue createPolyVariableValue(string
			 lowValue, java.util.List supplementaryKeyValues, string highValue, 
			bool isExcluding, string comparison, java.util.List supplementaryKeyIds
			)
		{
			// All the parsed element parts are handed to InaVariableFactory_1, together with this
			// factory.
			return new global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.variables.InaVariableFactory_1
				(this, lowValue, supplementaryKeyValues, highValue, isExcluding, comparison, supplementaryKeyIds
				);
		}

		/// <summary>
		/// The result order is MULTIPLE, then NODE_SELECTION, then at most one of SINGLE_VALUE,
		/// INTERVAL or RANGE. An empty or unrecognised string adds none of the last three. Example:
		/// ("Range", true, false) gives [MULTIPLE, RANGE].
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 101, 102, 102, 102, 140, 102, 140, 112, 108, 117, 108, 117, 140 })]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;ZZ)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/a" + "pi/types/PolyVariableSelectionCapability;>;")]
		private java.util.List getCapabilities(string capability, bool multipleValues
			, bool nodeSelection)
		{
			java.util.List results = new java.util.ArrayList();
			if (multipleValues)
			{
				results.add(dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability
					.MULTIPLE);
			}
			if (nodeSelection)
			{
				results.add(dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability
					.NODE_SELECTION);
			}
			if ("SingleValue".Equals(capability))
			{
				results.add(dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability
					.SINGLE_VALUE);
			}
			else
			{
				if ("Interval".Equals(capability))
				{
					results.add(dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability
						.INTERVAL);
				}
				else
				{
					if ("Range".Equals(capability))
					{
						results.add(dramevel.ip.bi.bics.poly.api.types.PolyVariableSelectionCapability
							.RANGE);
					}
				}
			}
			return results;
		}

		/// <summary>
		/// Searches the Cube's Dimensions array in order for the first entry whose Name equals
		/// dimensionId, and builds it with a new InaDimensionFactory. Returns null when no entry
		/// matches.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 125, 123, 103, 109, 118, 103, 235, 60, 237, 71 })]
		[global::IKVM.Attributes.Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;Attr" +
 "ibuteT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>(Lcom/sap/ip/bi" +
 "/bics/poly/conn/api/factory/IConnDimensionFactory<TDimensionT;TAttributeT;>;Ljava/lang" +
 "/String;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/types/PolyVariableSelectionCapab" +
 "ility;>;)TDimensionT;")]
		private global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension newDimension
			(dramevel.ip.bi.bics.poly.conn.api.factory.IConnDimensionFactory dimensionFactory, string 
			dimensionId, java.util.List capabilities)
		{
			global::dramevel.ip.bi.bics.json.api.IJsonArray dimensionArray = this.querySetupResponse.getJSONObject
				("Cube").getJSONArray("Dimensions");
			for (int index = 0; index < dimensionArray.length(); index++)
			{
				global::dramevel.ip.bi.bics.json.api.IJsonObject item = (global::dramevel.ip.bi.bics.json.api.IJsonObject
					)dimensionArray.get(index);
				if (item.getString("Name").Equals(dimensionId))
				{
					global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaDimensionFactory
						 factory = new global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaDimensionFactory
						(item);
					return factory.newDimension(dimensionFactory, capabilities);
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first listed dimension whose id equals dimensionId, or null when none does.
		/// dimensionId sits on the left of Equals, so a dimension with a null id does not throw.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 137, 120, 113, 2, 232, 69 })]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObjec" +
 "t/IPolyDimension;>;)Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;")]
		private dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension getDimension
			(string dimensionId, java.util.List dimensions)
		{
			for (java.util.Iterator iterator = dimensions.iterator(); iterator
				.hasNext(); )
			{
				dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension = (dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension
					)iterator.next();
				if (dimensionId.Equals(dimension.getId()))
				{
					return dimension;
				}
			}
			return null;
		}

		/// <summary>
		/// The response goes to the base class, and the methods here read it through
		/// querySetupResponse.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 179, 103 })]
		public InaVariableFactory(dramevel.ip.bi.bics.json.api.IJsonObject querySetupResponse
			)
			: base(querySetupResponse)
		{
		}

		/// <summary>
		/// Overload that supplies no known dimensions, so every dimension-member variable gets a
		/// newly built dimension and no hierarchy update is applied.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(41)]
		[global::IKVM.Attributes.Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariable;>(Lcom/sap/ip/bi/bi" +
 "cs/poly/api/factory/additionalObjects/IPolyVariableFactory<TT;>;Lcom/sap/ip/bi/bics" +
 "/poly/conn/api/factory/IConnDimensionFactory<+Lcom/sap/ip/bi/bics/poly/api/query/in" +
 "foObject/IPolyDimension;+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute" +
 ";>;)Ljava/util/List<+TT;>;")]
		public virtual java.util.List newVariables(dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyVariableFactory variableFactory, dramevel.ip.bi.bics.poly.conn.api.factory.IConnDimensionFactory dimensionFactory)
		{
			return this.newVariables(variableFactory, dimensionFactory
				, java.util.Collections.EMPTY_LIST);
		}

		/// <summary>
		/// Override of the base dimension-list hook that answers false for every factory passed in.
		/// </summary>
		protected internal override bool exitCondition(global::dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.dimension.InaDimensionFactory
			 factory)
		{
			return false;
		}
	}
}
