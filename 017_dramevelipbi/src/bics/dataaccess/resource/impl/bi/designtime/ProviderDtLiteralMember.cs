/*
 * Represents a literal member of a design-time info object: one string serves as name, text and
 * value, paired with the presentation it was set for. getValue returns the string only for that
 * same presentation, setValue replaces both together, and the typed accessors for date, time span,
 * double and int throw UnsupportedOperationException.
 */
using java;
using java.lang;
using java.util;
using ikvm.@internal;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime {

    [Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtLiteralMember"
    })]
    public class ProviderDtLiteralMember : Object, IProviderDtLiteralMember {

        // The owning info object, fixed at construction and returned by both getInfoObject
        // methods.
        [Signature("Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>;"),
         Modifiers(Modifiers.Private | Modifiers.Final)]
        private ProviderDtInfoObject infoObject;
        // Null until setValue runs; name, text and value all read this one field.
        private string value;
        private Presentation presentation;

        [LineNumberTable(new byte[] {
            159, 163, 104, 103
        }), Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>;)V")]
        internal ProviderDtLiteralMember(ProviderDtInfoObject infoObject) {
            this.infoObject = infoObject;
        }

        [Modifiers(Modifiers.Public)]
        public virtual Presentation getPresentation() {
            return presentation;
        }

        [Signature("()Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>;"),
         Modifiers(Modifiers.Public)]
        public virtual ProviderDtInfoObject getInfoObject() {
            return infoObject;
        }

        public virtual string getName() {
            return value;
        }

        public virtual string getText() {
            return value;
        }

        // A literal has no alternative name, so this is always false and getAlternativeName always
        // returns null.
        public virtual bool hasAlternativeName() {
            return false;
        }

        public virtual string getAlternativeName() {
            return null;
        }

        [Modifiers(Modifiers.Public)]
        public virtual string getValue(Presentation presentation) {
            // Presentations are compared with ==, so a value set for presentation A is returned
            // when asking for A, while asking for B yields null.
            if (this.presentation == presentation)
                return value;
            return null;
        }

        [LineNumberTable(new byte[] {
            10, 125, 103, 135
        }), Modifiers(Modifiers.Public)]
        public virtual void setValue(Presentation presentation, string value) {
            // Both fields are replaced together, so the stored value always belongs to the stored
            // presentation; when both already match, nothing is written.
            if (this.presentation != presentation || !value.Equals(this.value)) {
                this.presentation = presentation;
                this.value = value;
            }
        }

        [LineNumberTable(68), Modifiers(Modifiers.Public)]
        public virtual MemberType getType() {
            return MemberType.LITERAL_MEMBER;
        }

        [LineNumberTable(78), Modifiers(Modifiers.Public)]
        public virtual Date getDate() {
            // A literal kept as a plain string is not converted to typed values, so each typed
            // accessor throws instead.
            throw new UnsupportedOperationException();
        }

        [LineNumberTable(83), Modifiers(Modifiers.Public)]
        public virtual long getTimeSpan() {
            throw new UnsupportedOperationException();
        }

        [LineNumberTable(88), Modifiers(Modifiers.Public)]
        public virtual double getDouble() {
            throw new UnsupportedOperationException();
        }

        [LineNumberTable(93), Modifiers(Modifiers.Public)]
        public virtual int getInt() {
            throw new UnsupportedOperationException();
        }

        [NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject;"),
         HideFromJava]
        IProviderDtInfoObject IProviderDtInfoObjectMember.getInfoObject() {
            // Explicit interface implementation that forwards to the public getInfoObject, so
            // callers through the interface get the same object, typed as the interface.
            return getInfoObject();
        }
    }
}
