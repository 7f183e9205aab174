/*
 * Answers, for each cell of a result set, whether that cell accepts planning input, using two
 * parts of a JSON response. The grid supplies a table of readiness-state lists. The cells supply
 * an index list that maps each cell to one entry of that table. supportsPlanning follows that
 * mapping and leaves the decision to InaInputReadinessState.
 */
using ikvm.@internal;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.ina.res.impl.type;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.ina.res.impl.resultSet;
using dramevel.ip.bi.bics.poly.ina.res.impl.listEncoding;
using java;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
{
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.IInaInputReadiness" })]
    public class InaInputReadiness : java.lang.Object, dramevel.ip.bi.bics.poly.ina.res.impl.resultSet.IInaInputReadiness
    {
        // The outer list is the table of state combinations; each inner list holds the states
        // decoded from one JSON array of Flag objects.
        [Signature("Ljava/util/List<Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaInputReadinessState;>;>;")]
        [Modifiers(Modifiers.Final | Modifiers.Protected)]
        private java.util.List states;

        // One entry per cell, each an index into states. For example, states [[A],[B,C]] with
        // indices [1,0,1] give cells 0 and 2 the states B and C, and cell 1 the state A.
        [Modifiers(Modifiers.Final | Modifiers.Protected)]
        private IHanaList indices;

        [Modifiers(Modifiers.Final | Modifiers.Protected)]
        private int size;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonArray;)Ljava/util/List<Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaInputReadinessState;>;>;")]
        [LineNumberTable(new byte[] { 159, 178, 108, 103, 104, 108, 104, 116, 14, 208, 232, 57, 237, 73 })]
        private java.util.List newInputEnabledIndices(dramevel.ip.bi.bics.json.api.IJsonArray readinessStates)
        {
            // Keeps the JSON order at both levels, so a cell's index refers to the same position
            // the entry has in the response; every inner element must be an object with a string
            // Flag.
            java.util.ArrayList list = new java.util.ArrayList(readinessStates.length());
            for (int index1 = 0; index1 < readinessStates.length(); ++index1)
            {
                IJsonArray jsonArray = readinessStates.getJSONArray(index1);
                java.util.ArrayList arrayList = new java.util.ArrayList(jsonArray.length());
                for (int index2 = 0; index2 < jsonArray.length(); ++index2)
                {
                    string readinessFlag = jsonArray.getJSONObject(index2).getString("Flag");
                    arrayList.add((object)InaInputReadinessState.of(readinessFlag));
                }
                list.add((object)arrayList);
            }
            return (java.util.List)list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 163, 104, 119, 124, 103 })]
        public InaInputReadiness(IJsonObject grid, IJsonObject cells, int size)
        {
            this.states = this.newInputEnabledIndices(grid.getJSONArray("InputReadinessStates"));
            // The index list is decoded from the cells object's InputReadinessIndex entry, with
            // the cell count passed to the list factory.
            this.indices = (IHanaList)HanaListFactory.INSTANCE.newHanaList(cells.getJSONObject("InputReadinessIndex"), size);
            this.size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(28)]
        public virtual bool supportsPlanning(int index)
        {
            // Two lookups: the cell's index picks an inner list of states, which is then judged as
            // a whole; an index outside states makes get throw.
            return InaInputReadinessState.supportsPlanning((java.util.List)(object)this.states.get(this.indices.getInt(index)));
        }

        public virtual int getSize()
        {
            return this.size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("toString", "()Ljava.lang.String;")]
        [LineNumberTable(new byte[] { 1, 102, 103, 63, 9, 178 })]
        public override string ToString()
        {
            // Writes each cell's state list in order, each followed by " | ", so the text ends
            // with a separator. The loop length comes from indices.size(), not from the size
            // field.
            java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder();
            for (int index = 0; index < this.indices.size(); ++index)
            {
                stringBuilder.append(this.states.get(this.indices.getInt(index))).append(" | ");
            }
            return stringBuilder.ToString();
        }
    }
}
