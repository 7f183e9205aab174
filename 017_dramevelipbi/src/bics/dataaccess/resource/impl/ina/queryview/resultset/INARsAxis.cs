/*
 * Turns one axis of an INA query response into a list of provider tuples, with one member per
 * characteristic in each tuple. createTuples first has createMembers fill each characteristic's or
 * hierarchy's member cache from the Dimensions JSON. It then walks TupleCount rows and, for every
 * characteristic, reads an index into its key values along with drill and level details, then
 * resolves the member from those caches. For each characteristic, the decoded arrays and iterators
 * are built once and kept in maps, so later tuples continue the same iterators. getTuples and
 * getSpecificTupleCount read the result, which stays null until createTuples runs.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.model.impl.response.encoding;
using java.lang;
using java.util;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxis"
	})]
	public class INARsAxis : java.lang.Object, IProviderRsAxis
	{
		
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsAxisTuple;>;")]
		public virtual List getTuples()
		{
			// Returns the stored list itself: null before createTuples runs, and empty when the
			// axis has no characteristics.
			return this.tuples;
		}

		// Only INAQvCharacteristic entries get members; other entries in the list are skipped. A
		// characteristic with an active hierarchy has its hierarchy build nodes from the dimension
		// JSON, and any other builds flat members; either way its result-set attributes are passed
		// along.
		private void createMembers(IJsonObject axisJSON, List axisObjectProviderChars)
		{
			IJsonArray dimensions = axisJSON.getJSONArray("Dimensions");
			for (int i = 0; i < axisObjectProviderChars.size(); i++)
			{
				INAQvAbstractCharacteristic providerChar = (INAQvAbstractCharacteristic)axisObjectProviderChars.@get(i);
				if (providerChar is INAQvCharacteristic)
				{
					IJsonObject characteristicJson = this.getCharacteristicJson((INAQvCharacteristic)providerChar, dimensions);
					List resultSetAttributes = ((INAQvCharacteristic)providerChar).getResultSetAttributes();
					if (INAQvHierarchy.hasActiveHierarchy(providerChar))
					{
						((INAQvHierarchy)((INAQvHierarchyCharacteristic)providerChar).getHierarchy()).createNodesFromDimensionJSON((INAQvHierarchyCharacteristic)providerChar, characteristicJson, resultSetAttributes);
					}
					else
					{
						((INAQvCharacteristic)providerChar).createMembersFromDimensionJSON(characteristicJson, resultSetAttributes, this.qvAxis.getQueryView());
					}
				}
			}
		}

		private int getInfoObjectIndex(INAQvAbstractCharacteristic sortMember, IJsonArray infoObjectArray)
		{
			// Structures are matched by their INA name and every other characteristic by its name
			// in the query view; the result is the first Dimensions entry with that Name, or -1.
			string nameInQuery = (!(sortMember is INAQvStructure)) ? sortMember.getNameInQuery(this.qvAxis.getQueryView()) : sortMember.getInaName();
			for (int i = 0; i < infoObjectArray.length(); i++)
			{
				IJsonObject infoObject = infoObjectArray.getJSONObject(i);
				if (infoObject.get("Name").Equals(nameInQuery))
				{
					return i;
				}
			}
			return -1;
		}

		private IJsonObject getCharacteristicJson(INAQvCharacteristic providerChar, IJsonArray infoObjectArray)
		{
			string nameInQuery = providerChar.getNameInQuery(this.qvAxis.getQueryView());
			return JSONUtil.getExistingJSONObjectWithEntry(infoObjectArray, "Name", nameInQuery);
		}

		public INARsAxis(INAQvAxis axis)
		{
			this.qvAxis = axis;
		}

		public virtual void createTuples(IJsonObject axisJSON)
		{
			int characteristicCount = this.qvAxis.getCharacteristics().size();
			// With no characteristics the response is never read, and tuples becomes an immutable
			// empty list.
			if (characteristicCount == 0)
			{
				this.tuples = Collections.emptyList();
				return;
			}
			// Members must exist before the loop, because the lookups below only read cached
			// members by key.
			this.createMembers(axisJSON, this.qvAxis.getCharacteristics());
			int tupleCount = axisJSON.getInt("TupleCount");
			this.tuples = new ArrayList(tupleCount);
			IJsonArray tuplesJson = axisJSON.getJSONArray("Tuples");
			IJsonArray dimensions = axisJSON.getJSONArray("Dimensions");
			// These maps carry per-characteristic state across tuples and are keyed by the
			// characteristic object; an entry in memberTypesByChar marks a characteristic as
			// already set up.
			HashMap memberTypesByChar = new HashMap();
			HashMap valuesByChar = new HashMap();
			HashMap valueExceptionsByChar = new HashMap();
			HashMap memberIndexesByChar = new HashMap();
			HashMap displayLevelsByChar = new HashMap();
			HashMap drillStatesByChar = new HashMap();
			HashMap parentIndexesByChar = new HashMap();
			HashMap levelsByChar = new HashMap();
			for (int i = 0; i < tupleCount; i++)
			{
				INARsAxisTuple tuple = new INARsAxisTuple(characteristicCount);
				for (int j = 0; j < characteristicCount; j++)
				{
					INAQvAbstractCharacteristic characteristic = (INAQvAbstractCharacteristic)this.qvAxis.getCharacteristics().@get(j);
					EncodedValuesArray memberTypes = (EncodedValuesArray)memberTypesByChar.@get(characteristic);
					Iterator displayLevels;
					Iterator drillStates;
					Iterator parentIndexes;
					Iterator levels;
					IJsonArray tupleValues;
					IJsonArray tupleValueExceptions;
					Iterator vkIndexesList;
					// Reusing the stored iterators is what moves each characteristic one entry
					// forward per tuple; recreating them would yield the first entry for every
					// tuple. Example: TupleCount 3 with two characteristics makes six passes, and
					// each characteristic's iterators advance three times.
					if (memberTypes != null)
					{
						tupleValues = (IJsonArray)valuesByChar.@get(characteristic);
						tupleValueExceptions = (IJsonArray)valueExceptionsByChar.@get(characteristic);
						vkIndexesList = (Iterator)memberIndexesByChar.@get(characteristic);
						displayLevels = (Iterator)displayLevelsByChar.@get(characteristic);
						drillStates = (Iterator)drillStatesByChar.@get(characteristic);
						parentIndexes = (Iterator)parentIndexesByChar.@get(characteristic);
						levels = (Iterator)levelsByChar.@get(characteristic);
					}
					else
					{
						int infoObjectIndex = this.getInfoObjectIndex(characteristic, dimensions);
						// A characteristic with no Dimensions entry raises
						// BicsProgrammErrorException naming its INA name.
						if (infoObjectIndex == -1)
						{
							throw new BicsProgrammErrorException("Dimension is not available in INA response : " + characteristic.getInaName());
						}
						IJsonObject dimensionJson = dimensions.getJSONObject(infoObjectIndex);
						memberTypes = new EncodedValuesArray(dimensionJson.getJSONObject("MemberTypes"));
						string keyAttribute = characteristic.getKeyAttributeInQuery(this.qvAxis.getQueryView());
						// For an active hierarchy on a non-structure, values come from the
						// hierarchy key attribute instead of the query key attribute, which
						// matches the unique-key lookup below.
						if (INAQvHierarchy.hasActiveHierarchy(characteristic) && !characteristic.isStructure())
						{
							keyAttribute = characteristic.getHierarchyKey();
						}
						IJsonObject keyAttributeJson = JSONUtil.getExistingJSONObjectWithEntry(dimensionJson.getJSONArray("Attributes"), "Name", keyAttribute);
						tupleValues = keyAttributeJson.getJSONArray("Values");
						tupleValueExceptions = keyAttributeJson.getJSONArray("ValuesException");
						// The Tuples array is read at the same index as the characteristic's
						// Dimensions entry.
						IJsonObject tupleJson = tuplesJson.getJSONObject(infoObjectIndex);
						vkIndexesList = INAResultEncodingHelper.getEncodedValuesIterator(tupleJson.getJSONObject("MemberIndexes"));
						displayLevels = INAResultEncodingHelper.getEncodedValuesIterator(tupleJson.getJSONObject("DisplayLevel"));
						drillStates = INAResultEncodingHelper.getEncodedValuesIterator(tupleJson.getJSONObject("DrillState"));
						parentIndexes = INAResultEncodingHelper.getEncodedValuesIterator(tupleJson.getJSONObject("ParentIndexes"));
						levels = INAResultEncodingHelper.getEncodedValuesIterator(tupleJson.getJSONObject("Level"));
						memberTypesByChar.put(characteristic, memberTypes);
						valuesByChar.put(characteristic, tupleValues);
						valueExceptionsByChar.put(characteristic, tupleValueExceptions);
						memberIndexesByChar.put(characteristic, vkIndexesList);
						displayLevelsByChar.put(characteristic, displayLevels);
						drillStatesByChar.put(characteristic, drillStates);
						parentIndexesByChar.put(characteristic, parentIndexes);
						levelsByChar.put(characteristic, levels);
					}
					// memberIndex points into the key attribute's Values, ValuesException and
					// MemberTypes, while the other four iterators give per-tuple values directly.
					int memberIndex = ((Integer)vkIndexesList.next()).intValue();
					string memberKey = tupleValues.getString(memberIndex);
					int valueException = tupleValueExceptions.getInt(memberIndex);
					int memberType = INAResultEncodingHelper.getIntValue(memberTypes, memberIndex);
					int displayLevel = ((Integer)displayLevels.next()).intValue();
					int drillState = ((Integer)drillStates.next()).intValue();
					int parentIndex = ((Integer)parentIndexes.next()).intValue();
					int level = ((Integer)levels.next()).intValue();
					object member;
					// Members are chosen in this order. A total member type on an
					// INAQvCharacteristic gives the overall result member for the first
					// characteristic and a result member for the others. Otherwise an exception
					// flag of 1 gives the null member, then an empty key gives the empty member,
					// then an active hierarchy gives a node by unique key, and anything else gives
					// a member cached by display key.
					if (INAMemberType.isTotalMemberType(memberType) && characteristic is INAQvCharacteristic)
					{
						if (j == 0)
						{
							member = ((INAQvCharacteristic)characteristic).getResultMember("OVERALL RESULT", 1);
						}
						else
						{
							member = ((INAQvCharacteristic)characteristic).getResultMember("RESULT", 1);
						}
					}
					else if (valueException == 1)
					{
						member = characteristic.getNullMember();
					}
					else if (memberKey.Length == 0)
					{
						member = characteristic.getEmptyMember();
					}
					else if (INAQvHierarchy.hasActiveHierarchy(characteristic) && !characteristic.isStructure())
					{
						member = ((INAQvHierarchy)((INAQvHierarchyCharacteristic)characteristic).getHierarchy()).getCachedMemberByUniqueKey(memberKey);
					}
					else
					{
						member = characteristic.getCachedMember(memberKey, Presentation.DISPLAY_KEY);
					}
					if (member is INAQvNode)
					{
						INAQvNode node = (INAQvNode)member;
						string parentKey = null;
						// A parent index of -1 or less means there is no parent; otherwise it
						// indexes the same Values array to give the parent's key.
						if (parentIndex > -1)
						{
							parentKey = tupleValues.getString(parentIndex);
						}
						// Each time a node appears, its parent key, display level, level and drill
						// state are recorded on its hierarchy.
						node.getHierarchy().addNodeInformation(node, parentKey, displayLevel, level, drillState);
					}
					tuple.addElement((IProviderQvCharacteristicMember)member, drillState, displayLevel);
				}
				this.tuples.add(tuple);
			}
		}

		// Returns 0 before createTuples has run, 1 for an axis with no tuples, and the tuple count
		// otherwise; for example, 4 tuples give 4.
		internal virtual int getSpecificTupleCount()
		{
			if (this.tuples == null)
			{
				return 0;
			}
			if (this.tuples.isEmpty())
			{
				return 1;
			}
			return this.tuples.size();
		}

		[Modifiers(Modifiers.Private), Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsAxisTuple;>;")]
		private List tuples;

		// Supplies the characteristics and the query view used for all name and key lookups.
		[Modifiers(Modifiers.Private)]
		private INAQvAxis qvAxis;
	}
}
