/*
 * Reads one dimension of an INA result set from its JSON object and turns it into a member value
 * factory. The dimension JSON is stored at construction and read by each call. Its Name becomes
 * the id, and its Attributes array provides, per attribute, an optional Values array and an
 * optional ValuesException array. newMemberValueFactory gathers these arrays by attribute position
 * and records which position carries each presentation type known to the caller. It takes the row
 * count either from the given node properties or from the shortest Values array.
 */
using System;
using System.Runtime.CompilerServices;
using global::dramevel.ip.bi.bics.json.api;
using global::dramevel.ip.bi.bics.poly.api.id;
using global::dramevel.ip.bi.bics.poly.api.types;
using global::dramevel.ip.bi.bics.poly.conn.api.factory;
using global::dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
using global::dramevel.ip.bi.bics.poly.ina.res.impl.listEncoding;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnRsDrillable" })]
	public abstract class AbstractInaRsDrillable : global::java.lang.Object, global::dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnRsDrillable, global::dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable
	{
		// Parsed dimension JSON. The Name, Attributes and MemberTypes entries are read from it on
		// demand.
		internal global::dramevel.ip.bi.bics.json.api.IJsonObject dimensionValue;

		// Both arrays are indexed by attribute position and handed to the factory before they are
		// filled. The loop below completes them after construction.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 173, 113, 103, 103, 103, 121, 126,
			109, 104, 106, 110, 106, 103, 139, 127,
			8, 255, 8, 56, 238, 75
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.InaRsMemberValueFactory newMemberValueFactory(global::dramevel.ip.bi.bics.poly.conn.api.factory.IConnPresentationFactory valueFactory, global::dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.InaRsNodeProperties nodeProperties)
		{
			global::dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.AbstractInaRsDrillable abstractInaRsDrillable = this;
			global::dramevel.ip.bi.bics.json.api.IJsonArray jsonArray = abstractInaRsDrillable.dimensionValue.getJSONArray("Attributes");
			int attributeCount = jsonArray.length();
			global::dramevel.ip.bi.bics.json.api.IJsonArray[] array = new global::dramevel.ip.bi.bics.json.api.IJsonArray[attributeCount];
			global::dramevel.ip.bi.bics.json.api.IJsonArray[] array2 = new global::dramevel.ip.bi.bics.json.api.IJsonArray[attributeCount];
			int size;
			// Node properties, when given, override the size derived from the attribute value
			// arrays.
			if (nodeProperties != null)
			{
				size = nodeProperties.getSize();
			}
			else
			{
				size = this.getSize();
			}
			// The list for MemberTypes is built for the same row count as the factory.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.listEncoding.IHanaList hanaList = global::dramevel.ip.bi.bics.poly.ina.res.impl.listEncoding.HanaListFactory.INSTANCE.newHanaList(abstractInaRsDrillable.dimensionValue.getJSONObject("MemberTypes"), size);
			global::dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.InaRsMemberValueFactory inaRsMemberValueFactory = new global::dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.InaRsMemberValueFactory(array, array2, hanaList, size);
			// Attributes whose name the presentation factory does not recognise are given no index
			// but still fill their array slots.
			for (int i = 0; i < attributeCount; i++)
			{
				global::dramevel.ip.bi.bics.json.api.IJsonObject jsonObject = jsonArray.getJSONObject(i);
				string @string = jsonObject.getString("Name");
				global::dramevel.ip.bi.bics.poly.api.types.PolyPresentationType presentationType = valueFactory.getPresentationType(@string);
				if (presentationType != null)
				{
					inaRsMemberValueFactory.setIndex(presentationType, i);
				}
				// A missing entry leaves null in that slot instead of failing.
				array[i] = (!jsonObject.has("ValuesException") ? null : jsonObject.getJSONArray("ValuesException"));
				array2[i] = (!jsonObject.has("Values") ? null : jsonObject.getJSONArray("Values"));
			}
			return inaRsMemberValueFactory;
		}

		// Computes the row count as the smallest Values length among the attributes. Example:
		// lengths 5, 3 and 4 give 5, then 3, then 3 stays, so the result is 3. With no attributes
		// the loop does not run and the result is 0.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			3, 98, 113, 103, 103, 105, 113, 130,
			115, 247, 58, 232, 72
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int getSize()
		{
			global::dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.AbstractInaRsDrillable abstractInaRsDrillable = this;
			int size = 0;
			global::dramevel.ip.bi.bics.json.api.IJsonArray jsonArray = abstractInaRsDrillable.dimensionValue.getJSONArray("Attributes");
			int attributeCount = jsonArray.length();
			for (int i = 0; i < attributeCount; i++)
			{
				global::dramevel.ip.bi.bics.json.api.IJsonObject jsonObject = jsonArray.getJSONObject(i);
				// A single attribute without Values makes the whole size 0.
				if (!jsonObject.has("Values"))
				{
					return 0;
				}
				int valueCount = jsonObject.getJSONArray("Values").length();
				// Because 0 also means no count yet, a zero-length array does not fix the result
				// at 0: the next attribute's count replaces it.
				size = ((size != 0 && valueCount >= size) ? size : valueCount);
			}
			return size;
		}

		protected internal global::dramevel.ip.bi.bics.json.api.IJsonObject dimension
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return this.dimensionValue;
			}
			internal set
			{
				this.dimensionValue = value;
			}
		}

		// The JSON object is kept as given and is read again on every later call.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 159, 104, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractInaRsDrillable(global::dramevel.ip.bi.bics.json.api.IJsonObject dimension)
		{
			this.dimensionValue = dimension;
		}

		// The dimension's Name string serves as the identifier.
		[global::IKVM.Attributes.LineNumberTable(23)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getId()
		{
			global::dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.AbstractInaRsDrillable abstractInaRsDrillable = this;
			return abstractInaRsDrillable.dimensionValue.getString("Name");
		}

		// Without node properties, the size comes from the Values arrays.
		[global::IKVM.Attributes.LineNumberTable(27)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.InaRsMemberValueFactory newMemberValueFactory(global::dramevel.ip.bi.bics.poly.conn.api.factory.IConnPresentationFactory valueFactory)
		{
			return this.newMemberValueFactory(valueFactory, null);
		}
	}
}
