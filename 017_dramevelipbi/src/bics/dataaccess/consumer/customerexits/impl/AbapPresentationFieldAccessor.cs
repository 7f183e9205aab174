/*
 * Reads the columns of a presentation-field record out of RFC structures. The constructor resolves
 * one field accessor per column from the structure it is given. Each getter then applies the
 * matching accessor to whatever structure it receives, so that structure should have the same
 * field layout as the one used at construction. Seven columns are resolved unconditionally.
 * MAX_VALUE_LENGTH and TREAT_AS_ATTRIBUTE are resolved only when hasField reports them, and their
 * getters fall back to 0 and false when they are absent.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.customerexits.impl
{
    
    public class AbapPresentationFieldAccessor : java.lang.Object {
        /// <summary>
        /// The seven accessors from here down to forDisplay are final and always created in the
        /// constructor.
        /// </summary>
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor id;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor infoObjectName;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor name;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor text;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor keyPresentation;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor textPresentation;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor forDisplay;
        /// <summary>
        /// This one and treatAsAttributeField stay null when the construction-time structure lacks
        /// the column, and their getters test for that null.
        /// </summary>
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor maxLength;
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor treatAsAttributeField;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 177, 104, 113, 113, 113, 113, 113, 113, 113, 112, 145, 112, 145})]
        public AbapPresentationFieldAccessor(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure) {
            // The seven required columns are looked up with no hasField check, so the structure
            // must provide each of them.
            this.id = structure.createFieldAccessor("ID");
            this.infoObjectName = structure.createFieldAccessor("INFO_OBJECT_NAME");
            this.name = structure.createFieldAccessor("NAME");
            this.text = structure.createFieldAccessor("TEXT");
            this.keyPresentation = structure.createFieldAccessor("IS_KEY_PRESENTATION");
            this.textPresentation = structure.createFieldAccessor("IS_TEXT_PRESENTATION");
            this.forDisplay = structure.createFieldAccessor("IS_FOR_DISPLAY");
            // Probing first means a structure without this column still yields a working accessor
            // object, just without a max-length value.
            if (structure.hasField("MAX_VALUE_LENGTH")) {
                this.maxLength = structure.createFieldAccessor("MAX_VALUE_LENGTH");
            }
            
            if (structure.hasField("TREAT_AS_ATTRIBUTE")) {
                this.treatAsAttributeField = structure.createFieldAccessor("TREAT_AS_ATTRIBUTE");
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(58)]
        public virtual string getInfoObjectName(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure) {
            // Typed read: the string value of INFO_OBJECT_NAME in the given structure, not in the
            // one used at construction.
            return structure.getString(infoObjectName);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(68)]
        public virtual int getId(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure) {
            // ID is read as an int through getInt.
            return structure.getInt(id);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(78)]
        public virtual string getName(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure) {
            return structure.getString(name);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(88)]
        public virtual string getText(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure) {
            return structure.getString(text);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(98)]
        public virtual bool isKeyPresentation(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure) {
            // The IS_* flag columns are read through getBoolean, so the structure decides how the
            // stored value maps to true or false.
            return structure.getBoolean(keyPresentation);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(108)]
        public virtual bool isTextPresentation(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure) {
            return structure.getBoolean(textPresentation);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(118)]
        public virtual bool isForDisplay(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure) {
            return structure.getBoolean(forDisplay);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                78, 107, 130})]
        public virtual bool treatAsAttribute(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure) {
            // A null accessor means the column was missing at construction, so the answer is false
            // without touching the structure.
            if (this.treatAsAttributeField == null) {
                return false;
            }
            
            return structure.getBoolean(treatAsAttributeField);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                91, 107, 130})]
        public virtual int getMaxValueLength(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure) {
            // With no MAX_VALUE_LENGTH column the result is 0, which callers cannot tell apart
            // from a stored value of 0.
            if (maxLength == null) {
                return 0;
            }
            
            return structure.getInt(maxLength);
        }
    }
}
