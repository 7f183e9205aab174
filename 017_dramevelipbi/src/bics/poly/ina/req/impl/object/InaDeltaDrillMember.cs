/*
 * Immutable pair of a field name and a member name for one member of a delta drill, built only
 * through newInstance from a poly delta drill member. newInstance takes the field name from the
 * member's presentation ID and the member name from its member ID. The private constructor rules
 * out any other way of building it, and the getters return the stored strings exactly as given,
 * including null.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
    using dramevel.ip.bi.bics.poly.ina.req.impl.api;
    using ikvm.@internal;
    using java;
    using dramevel.ip.bi.bics.poly.api.request.resultSet.hierarchyDrill;
    
    [IKVM.Attributes.Implements(new string[] {
        "dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaDeltaDrillMember"})]
    public class InaDeltaDrillMember : java.lang.Object, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaDeltaDrillMember
    {
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string fieldName;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string memberName;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(18)]
        public static dramevel.ip.bi.bics.poly.ina.req.impl.@object.InaDeltaDrillMember newInstance(dramevel.ip.bi.bics.poly.api.request.resultSet.hierarchyDrill.IPolyDeltaDrillMember member)
        {
            // The presentation ID becomes the field name, so the pair refers to the member's
            // presentation rather than the member object itself.
            return new dramevel.ip.bi.bics.poly.ina.req.impl.@object.InaDeltaDrillMember(member.getPresentation().getId(), member.getMemberId());
        }
        
        // Private, so every instance comes from newInstance and both fields are set once.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 154, 104, 103, 103 })]
        private InaDeltaDrillMember(string fieldName, string memberName)
          : base()
        {
            this.fieldName = fieldName;
            this.memberName = memberName;
        }
        
        public virtual string getFieldName()
        {
            return this.fieldName;
        }
        
        public virtual string getMemberName()
        {
            return this.memberName;
        }
    }
}
