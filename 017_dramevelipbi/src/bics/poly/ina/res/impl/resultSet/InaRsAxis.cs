/*
 * Wraps one axis of an InA JSON result set and turns it into connection-level objects.
 * newDrillables() maps each entry of the axis's Dimensions array to either a measure structure or
 * a plain dimension. newTuples() builds the axis's tuple view once and caches it. Each drillable
 * gets a node-properties factory holding its index and this axis, which can resolve properties
 * later through getNodeProperties and the cached tuples.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
{
	[Implements(new string[]
    {
        "dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnRsAxis"
    })]
    public class InaRsAxis : Object, IConnRsAxis
	{
		[LineNumberTable(new byte[]
        {
            159,
            137,
            163,
            104,
            103,
            103,
            103
        })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InaRsAxis(IJsonObject axisJson, string measureStructureId, bool memberOnlyAxis)
        {
			int memberOnly = memberOnlyAxis ? 1 : 0;
			this.axisJson = axisJson;
			this.measureStructureId = measureStructureId;
			this.memberOnlyAxis = (memberOnly != 0);
		}

		[HideFromJava]
		IConnTupleAxis IConnRsAxis.newTuples()
		{
            return this.__n1c5facb4bd39adb070e1846b();
		}

		[LineNumberTable(57)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isMeasureStructure(IJsonObject dimension)
		{
			bool result;
			// A null measureStructureId means no dimension on this axis counts as the measure
			// structure; otherwise the dimension's "Name" must equal it exactly.
			if (this.measureStructureId != null && String.instancehelper_equals(this.measureStructureId, dimension.getString("Name")))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsDrillable;>;")]
		[LineNumberTable(new byte[]
        {
            159,
            173,
            113,
            108,
            103,
            104,
            108,
            122,
            101,
            250,
            59,
            237,
            72
        })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List newDrillables()
		{
			IJsonArray jsonArray = this.axisJson.getJSONArray("Dimensions");
			// Capacity is the array length because exactly one drillable is added per JSON entry,
			// in JSON order.
			ArrayList arrayList = new ArrayList(jsonArray.length());
			int i = 0;
			while (i < jsonArray.length())
			{
				IJsonObject jsonObject = jsonArray.getJSONObject(i);
				// Example: Dimensions named A, M, B with measureStructureId "M" yield a dimension
				// for index 0, a measure structure for index 1 and a dimension for index 2.
				if (this.isMeasureStructure(jsonObject))
				{
					((List)arrayList).@add(new InaRsMeasureStructure(jsonArray.getJSONObject(i), new InaRsNodePropertiesFactory(i, this)));
				}
				else
				{
					((List)arrayList).@add(new InaRsDimension(jsonArray.getJSONObject(i), new InaRsNodePropertiesFactory(i, this)));
				}
				i++;
			}
			return arrayList;
		}

		[LineNumberTable(53)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual InaRsNodeProperties getNodeProperties(int dimensionIndex)
		{
			// Goes through newTuples, so the tuple view is built at most once and shared by all
			// node-property lookups.
			InaTupleAxis inaTupleAxis = this.newTuples();
			return inaTupleAxis.getNodeProperties(dimensionIndex);
		}
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        [NameSig("newTuples", "()Ldramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnTupleAxis;")]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public virtual IConnTupleAxis __n1c5facb4bd39adb070e1846b()
        {
            return this.newTuples();
        }

        [LineNumberTable(new byte[]
        {
            159,
            188,
            107,
            151
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual InaTupleAxis newTuples()
        {
			// The first call builds the tuple view from the axis JSON and the member-only flag,
			// and every later call returns that same instance.
			if (this.tupleCache == null)
			{
				this.tupleCache = InaTupleAxis.newInstance(this.axisJson, this.memberOnlyAxis);
			}
			return this.tupleCache;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IJsonObject axisJson;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool memberOnlyAxis;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string measureStructureId;

		// Null until newTuples is first called.
		private InaTupleAxis tupleCache;
	}
}
