/*
 * Holds parameters by integer position in a sorted map, so only positions that were set take any
 * space and gaps between them cost nothing. set writes or clears one position and returns the same
 * entry for chaining, get reads one position, getIndexes lists the occupied positions in ascending
 * order, and getParameters hands out the stored values. All four methods share the single map
 * created in the constructor.
 */
namespace dramevel.ip.bi.@base.parameter.impl {
    [IKVM.Attributes.Implements(new string[] {
            "dramevel.ip.bi.base.parameter.IParamterListEntry"})]
    public class SparseParameterListEntry : java.lang.Object, dramevel.ip.bi.@base.parameter.IParamterListEntry {
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        [IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/Integer;Lcom/sap/ip/bi/base/parameter/IParameter;>;")]
        private java.util.Map parameters;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                159, 159, 104, 127, 4})]
        public SparseParameterListEntry() {
            // A TreeMap keeps its keys in ascending integer order, so keySet and values both
            // iterate from the lowest index upward.
            this.parameters = new java.util.TreeMap();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                159, 165, 102, 114, 101, 179})]
        public virtual dramevel.ip.bi.@base.parameter.IParamterListEntry set(dramevel.ip.bi.@base.parameter.IParameter parameter, int index) {
            // Passing null removes the position instead of storing null, so get, getIndexes and
            // getParameters no longer see that index; removing an absent index leaves the map
            // unchanged.
            if ((parameter == null)) {
                this.parameters.remove(java.lang.Integer.valueOf(index));
            }
            else {
                java.lang.Integer indexInteger = java.lang.Integer.valueOf(index);
                // A second set on the same index replaces the earlier parameter, so each index
                // holds at most one parameter.
                this.parameters.put(indexInteger, parameter);
            }
            return this;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                159, 176, 108, 108, 98, 121, 106, 4, 200, 102})]
        public virtual int[] getIndexes() {
            java.util.Set indexSet = this.parameters.keySet();
            // Sized from the key count so each slot is filled exactly once; with keys {0, 5} the
            // array has length 2, and an empty map yields an empty array.
            int[] indexes = new int[indexSet.size()];
            int count = 0;
            java.util.Iterator keyIterator = indexSet.iterator();
            for (; keyIterator.hasNext();  count++) {
                java.lang.Integer tempIndex = ((java.lang.Integer)(keyIterator.next()));
                indexes[count] = tempIndex.intValue();
            }
            // The TreeMap already yields keys in ascending order, so the sort keeps that order;
            // after setting indexes 7, 2 and 5 the result is {2, 5, 7}.
            java.util.Arrays.sort(indexes);
            return indexes;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(47)]
        public virtual dramevel.ip.bi.@base.parameter.IParameter get(int index) {
            // Returns null for an index without a parameter, the same result as after set(null,
            // index).
            return ((dramevel.ip.bi.@base.parameter.IParameter)(this.parameters.get(java.lang.Integer.valueOf(index))));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(52)]
        [IKVM.Attributes.Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/base/parameter/IParameter;>;")]
        public virtual java.util.Collection getParameters() {
            // Map.values returns a live view ordered by index, so later set calls show through it
            // and removing from it removes the matching map entries.
            return this.parameters.values();
        }
    }
}
