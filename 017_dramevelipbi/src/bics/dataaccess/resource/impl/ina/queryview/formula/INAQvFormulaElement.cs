/*
 * Formula elements on the INA side of the query view. An abstract base, which is an event source,
 * requires each element to give its element type and a JSON form, and one concrete element wraps a
 * single characteristic member. That member is assigned after construction through setMember,
 * which raises a state-changed event. getJSONObject then writes an object whose "Member" entry
 * holds the member's "Name". A member that is an INAQvStructureMember gets its name in qualified
 * or plain form according to the caller's flag, and any other member gives its plain name.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.formula {
    [Implements(new String[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaElement" })]
    public abstract class INAQvFormulaElement : dramevel.ip.bi.@base.@event.EventSource, IProviderQvFormulaElement {
        [LineNumberTable(11)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public INAQvFormulaElement() { }

        // Subclasses build the element's JSON; the flag asks for qualified names where the element
        // can supply them.
        public abstract dramevel.ip.bi.bics.json.api.IJsonObject getJSONObject(bool useQualifiedNames);

        [HideFromReflection]
        public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType getType() ;
    }

    [Implements(new String[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaCharacteristicMember" })]
    public class INAQvFormulaStructureMember : INAQvFormulaElement, IProviderQvFormulaCharacteristicMember, IProviderQvFormulaElement {
        // Session anchor taken at construction and returned unchanged by getSessionAnchor.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.@base.service.session.ISessionAnchor m_application;

        // Null until setMember is called, and it can be set back to null; getJSONObject handles
        // both cases.
        private dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember member;

        [LineNumberTable(new byte[] {159, 165, 104, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal INAQvFormulaStructureMember(dramevel.ip.bi.@base.service.session.ISessionAnchor application) {
            this.m_application = application;
        }

        public override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
        {
            return m_application;
        }

        [LineNumberTable(new byte[] {159, 186, 103, 107})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setMember(dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember member) {
            this.member = member;
            // The event is raised after the field is assigned, so a listener that calls getMember
            // during the event reads the new member.
            raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
        }

        [LineNumberTable(53)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType getType()
        {
            // Every instance reports CHARACTERISTIC_MEMBER, whatever member it holds.
            return dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType.CHARACTERISTIC_MEMBER;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember getMember()
        {
            return member;
        }

        [LineNumberTable(new byte[] {159, 127, 163, 102, 102, 107, 127, 19, 141, 109})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.json.api.IJsonObject getJSONObject(bool useQualifiedNames) {
            int qualified = (useQualifiedNames ? 1 : 0);
            dramevel.ip.bi.bics.json.api.IJsonObject result = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
            dramevel.ip.bi.bics.json.api.IJsonObject memberObject = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
            // With no member, the "Member" entry is still written but stays empty, giving
            // {"Member":{}}.
            if (member != null) {
                // Only INAQvStructureMember gets the qualified flag. For example, with
                // useQualifiedNames true, qualified is 1 and getName(true) is called; any other
                // member type ignores the flag.
                String name = (((object) member is INAQvStructureMember) ? ((INAQvStructureMember) (object) member).getName((qualified != 0)) : member.getName());
                memberObject.put("Name", name);
            }
            result.put("Member", memberObject);
            return result;
        }

    }
}
