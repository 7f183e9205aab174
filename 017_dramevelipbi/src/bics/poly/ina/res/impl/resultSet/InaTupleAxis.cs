using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
using dramevel.ip.bi.bics.poly.ina.res.impl.listEncoding;
using java;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet {

    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnTupleAxis" })]
    public class InaTupleAxis : Object, IConnTupleAxis {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private InaRsNodeProperties[] nodeProperties; // InaRsNodeProperties[] for all dimensions
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int tupleCount;

        /// <summary>
        /// Constructs a new instance of InaTupleAxis
        /// </summary>
        /// <param name="axisJson"> JSON of the axis </param>
        /// <param name="memberOnlyAxis"> Whether the axis holds members only </param>
        /// <returns> a new instance of InaTupleAxis </returns>
        public static InaTupleAxis newInstance(IJsonObject axisJson, bool memberOnlyAxis) {
            // The dimension count comes from the length of "Dimensions". "Tuples" is then read at
            // the same positions, one entry per dimension.
            int dimensionCount = axisJson.getJSONArray("Dimensions").length();
            // TupleCount sets the length of every list read for this axis.
            int tupleCount = axisJson.getInt("TupleCount");
            InaRsNodeProperties[] properties = new InaRsNodeProperties[dimensionCount];
            for (int i = 0; i < dimensionCount; i++) {
                properties[i] = newNodeProperties(axisJson, i, tupleCount, memberOnlyAxis);
            }
            return new InaTupleAxis(properties, tupleCount);
        }

        /// <summary>
        /// Returns the node properties of the dimension under the specified index.
        /// </summary>
        /// <param name="dimensionIndex"> Dimension index </param>
        /// <returns> InaRsNodeProperties for the specified dimension </returns>
        public virtual InaRsNodeProperties getNodeProperties(int dimensionIndex) {
            // There is no range check here. An index outside 0..dimensionCount-1 throws an array
            // index exception.
            return nodeProperties[dimensionIndex];
        }

        private static InaRsNodeProperties newNodeProperties(IJsonObject json, int dimensionIndex, int tupleCount, bool memberOnlyAxis) {
            IJsonArray tuples = json.getJSONArray("Tuples");
            IJsonObject dimensionTuples = tuples.getJSONObject(dimensionIndex);
            // Member indexes, parent indexes and drill states are required for each dimension.
            // Only the level lists are optional.
            IHanaList memberIndexes = HanaListFactory.INSTANCE.newHanaList(dimensionTuples.getJSONObject("MemberIndexes"), tupleCount);
            IHanaList parentIndexes = HanaListFactory.INSTANCE.newHanaList(dimensionTuples.getJSONObject("ParentIndexes"), tupleCount);
            IHanaList drillStates = HanaListFactory.INSTANCE.newHanaList(dimensionTuples.getJSONObject("DrillState"), tupleCount);
            IHanaList levels = null;
            IHanaList displayLevels = null;
            if (dimensionTuples.has("DisplayLevel")) {
                IJsonObject displayLevelJson = dimensionTuples.getJSONObject("DisplayLevel");
                // A level list whose "Size" is zero or less counts as absent. A list with no
                // "Size" key is still read.
                if (!displayLevelJson.has("Size") || displayLevelJson.getInt("Size") > 0) {
                    displayLevels = HanaListFactory.INSTANCE.newHanaList(displayLevelJson, tupleCount);
                }
            }
            if (dimensionTuples.has("Level")) {
                IJsonObject levelJson = dimensionTuples.getJSONObject("Level");
                if (!levelJson.has("Size") || levelJson.getInt("Size") > 0) {
                    levels = HanaListFactory.INSTANCE.newHanaList(levelJson, tupleCount);
                }
            }
            // When "Level" is missing or empty, display levels stand in for levels. Both may stay
            // null if neither list has entries.
            if (levels == null) {
                levels = displayLevels;
            }
            return new InaRsNodeProperties(memberIndexes, parentIndexes, drillStates, levels, displayLevels, memberOnlyAxis);
        }

        /// <summary>
        /// Constructs a new instance of InaTupleAxis
        /// </summary>
        /// <param name="nodeProperties"> Node properties of all dimensions </param>
        /// <param name="tupleCount"> Number of tuples in the axis </param>
        private InaTupleAxis(InaRsNodeProperties[] nodeProperties, int tupleCount) {
            this.nodeProperties = nodeProperties;
            this.tupleCount = tupleCount;
        }

        /// <summary>
        /// Returns the index of the member for the tuple at the specified index and dimension index.
        /// </summary>
        /// <param name="index"> Tuple index </param>
        /// <param name="dimensionIndex"> Dimension index </param>
        /// <returns> The index of the member for the tuple at the specified index and dimension index </returns>
        public virtual int getMemberIndexOfTuple(int index, int dimensionIndex) {
            // The tuple index is passed on unchecked to that dimension's member index list.
            return nodeProperties[dimensionIndex].getTupleMemberIndex(index);
        }

        /// <summary>
        /// Returns the number of tuples in the axis.
        /// </summary>
        /// <returns> The number of tuples in the axis </returns>
        public virtual int size() {
            // This is the TupleCount value from the JSON, not a count taken from the lists.
            return tupleCount;
        }
    }
}
