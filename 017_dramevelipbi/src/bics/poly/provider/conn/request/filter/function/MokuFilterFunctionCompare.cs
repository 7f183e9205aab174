/* eclipse formatter OFF */

namespace dramevel.ip.bi.bics.poly.provider.conn.request.filter.function
{
    using System;
    
    [global::IKVM.Attributes.Implements(new string[] {
        "dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.compare.IPolyFilterCompare"})]
    public partial class MokuFilterFunctionCompare : global::dramevel.ip.bi.bics.poly.provider.conn.request.filter.function.AbstractMokuFilterFunction, dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.compare.IPolyFilterCompare, dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.IPolyFilterFunction
    {
        // Represents one comparison filter made of a compare operator, a value and a selection
        // type, plus the excluding flag that the constructor hands to the base class. The
        // constructor takes the operator from a filter operator object and keeps it already
        // narrowed to the compare type, and the three fields are read-only afterwards. equals and
        // hashCode combine the same three fields with the base class state. The string form is the
        // operator followed by the value. The two extra getOperator entry points return the same
        // operator, typed as the general filter operator interface.
        private readonly object value;

        private readonly global::dramevel.ip.bi.bics.poly.api.types.PolySelectionType selectionType;

        private readonly global::dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator polyOperator;

        internal MokuFilterFunctionCompare(object value, global::dramevel.ip.bi.bics.poly.api.types.PolySelectionType selectionType, global::dramevel.ip.bi.bics.poly.provider.conn.request.filter.@operator.MokuFilterOperator filterOperator, bool excluding) : base(excluding)
        {
            this.value = value;
            this.selectionType = selectionType;
            // The cast narrows whatever the filter operator reports to the compare operator type.
            // An operator of another kind makes the constructor fail with a cast exception, while
            // a null result is stored as null.
            this.polyOperator = (global::dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator)filterOperator.getPolyFilterOperator();
        }

        public virtual global::dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator getOperator()
        {
            return this.polyOperator;
        }
        
        public virtual object getValue()
        {
            return this.value;
        }
        
        public virtual global::dramevel.ip.bi.bics.poly.api.types.PolySelectionType getSelectionType()
        {
            return this.selectionType;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
            159, 190, 98, 127, 3, 127, 3, 127, 3, 108})]
        public override int hashCode()
        {
            // Builds the hash with the usual 31-multiplier pattern: a null field counts as 0 and
            // the base hash is mixed in last. Example: with value, selection type and operator all
            // null and a base hash of b, the result is 31*31*31*31 + b, which is 923521 + b.
            int result = 1;
            result = 31 * result + ((this.value == null) ? 0 : ((object)this.value).GetHashCode());
            result = 31 * result + ((object)this.selectionType == null ? 0 : this.selectionType.GetHashCode());
            result = 31 * result + ((object)this.polyOperator == null ? 0 : this.polyOperator.GetHashCode());
            result = 31 * result + base.hashCode();
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 
            8, 103, 130, 102, 130, 113, 130, 103, 107, 107, 
            130, 118, 130, 107, 107, 130, 118, 130, 113, 130})]
        public override bool equals(object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            // Requires exactly the same runtime class, not just a compatible one. A subclass
            // instance therefore never equals an instance of this class, and the relation stays
            // symmetric.
            if ((object)this.getClass() != (object)global::java.lang.Object.instancehelper_getClass(obj))
            {
                return false;
            }
            global::dramevel.ip.bi.bics.poly.provider.conn.request.filter.function.MokuFilterFunctionCompare other = ((global::dramevel.ip.bi.bics.poly.provider.conn.request.filter.function.MokuFilterFunctionCompare)(obj));
            // A null value equals only a null value; otherwise the value's own Equals decides.
            // This matches the null-as-0 rule in hashCode.
            if (this.value == null)
            {
                if (other.value != null)
                {
                    return false;
                }
            }
            else if (!((object)this.value).Equals(other.value))
            {
                return false;
            }
            if ((object)this.selectionType == null)
            {
                if ((object)other.selectionType != null)
                {
                    return false;
                }
            }
            else if (!this.selectionType.Equals(((object)other.selectionType)))
            {
                return false;
            }
            // The operators are compared by reference, so only the very same operator instance
            // counts as equal.
            if ((object)this.polyOperator != (object)other.polyOperator)
            {
                return false;
            }
            // The base comparison runs last, only after all local fields match, and it covers the
            // state that base.hashCode adds to the hash.
            return base.equals(obj);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(90)]
        [global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            global::java.lang.StringBuilder sb = new global::java.lang.StringBuilder();
            // Produces the operator's string form, one space and then the value. For example, an
            // operator printing as X with the value 10 gives "X 10".
            sb.append((object)this.getOperator());
            sb.append(" ");
            sb.append(this.getValue());
            return sb.ToString();
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(1)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::IKVM.Attributes.NameSig("getOperator", "()Ldramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator;")]
        [global::System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public override global::dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator __nc5f5a278774ebb48d6a83b20()
        {
            // Returns the same compare operator as getOperator, widened to the general filter
            // operator interface for callers that see this object through that signature.
            return this.getOperator();
        }

        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::dramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.IPolyFilterFunction.getOperator()
        {
            // Routes calls made through the filter function interface to the override above, so
            // every view of the operator reads the one stored field.
            return this.__nc5f5a278774ebb48d6a83b20();
        }
    }
}
