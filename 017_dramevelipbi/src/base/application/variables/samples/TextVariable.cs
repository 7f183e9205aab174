/*
 * Keeps a text value that is cut to a fixed maximum length and raises a change notice only when
 * the stored text really changes. Each entry point shown here ends in setValue(string), so the
 * length cut and the change check apply everywhere: direct calls, copying from a compatible
 * variable, string input, DOM state and parameter-list commands. getValue turns an unset value
 * into an empty string, and display, input and DOM output all reuse it. checkValue reports a
 * missing value on mandatory variables through the message manager unless messages are suppressed.
 */
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.@base.application.variables.samples {
    
    [IKVM.Attributes.Implements(new string[] {
        "dramevel.ip.bi.base.application.variables.ITextVariable"})]
    public class TextVariable : Variable, ITextVariable, IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled {
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private int maxLength;
        
        private string text;
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.@base.application.message.IMessageManagerBase messageManager;
        
        // isCompatible reads this on both variables, so it decides which text variables can copy
        // into each other.
        public virtual int getMaxLength() {
            return this.maxLength;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            74, 112, 103, 113, 162})]
        public override bool isCompatible(IVariable variable) {
            // Compatibility needs both the TEXT type and an equal maximum length, so text
            // variables of length 20 and 30 are incompatible and setValue(IVariable) throws for
            // them.
            if ((object)variable.getVariableType() == (object)VariableType.TEXT) {
                ITextVariable textVariable = (ITextVariable)variable;
                if (textVariable.getMaxLength() == this.getMaxLength()) {
                    return true;
                }
            }
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            32, 113, 124, 103, 134, 133, 110, 124, 103, 166})]
        public virtual void setValue(string text) {
            // A string that fits is stored as is. A longer one is cut to maxLength characters, so
            // with maxLength 5, "abcdefg" is stored as "abcde".
            if (global::java.lang.String.instancehelper_length(text) <= this.maxLength) {
                // raiseChanged fires on the first assignment, when text is still null, and after
                // that only when the new string differs. Setting the same value twice notifies
                // once.
                if (this.text == null || !global::java.lang.String.instancehelper_equals(this.text, text)) {
                    this.text = text;
                    this.raiseChanged();
                }
            }
            else {
                // Equality is checked on the cut string, so setting "abcdefg" and then "abcdexyz"
                // with maxLength 5 stores "abcde" both times and notifies only once.
                string truncatedText = global::java.lang.String.instancehelper_substring(text, 0, this.maxLength);
                if (this.text == null || !global::java.lang.String.instancehelper_equals(this.text, truncatedText)) {
                    this.text = truncatedText;
                    this.raiseChanged();
                }
            }
        }
        
        public virtual string getValue() {
            // Callers never get null. An unset value and an empty string look the same here.
            if (this.text == null) {
                return "";
            }
            return this.text;
        }
        
        public override bool supportsStringInput() {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            159, 115, 131, 127, 7, 102, 159, 100, 130})]
        public override bool checkValue(bool noMessages) {
            bool dontSendMessage = noMessages;
            // Only mandatory variables can fail. Optional ones pass even when empty.
            if (this.isMandatory()) {
                if (this.text == null || global::java.lang.String.instancehelper_length(this.text) == 0) {
                    if (!dontSendMessage) {
                        // The message argument is "Label (technicalName)" when getText() is
                        // non-empty, for example "Customer (VAR1)", and only the technical name
                        // otherwise.
                        this.messageManager.addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.@base.application.IApplication).TypeHandle), "MissingValueVariable", new string[] { this.getText() == null || global::java.lang.String.instancehelper_length(this.getText()) <= 0 ? this.getTechnicalName() : new global::java.lang.StringBuilder(global::java.lang.String.valueOf(this.getText())).append(" (").append(this.getTechnicalName()).append(")").ToString() });
                    }
                    return false;
                }
            }
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            88, 108, 107, 141, 103, 140})]
        public override void setValue(IVariable referenceVariable) {
            // Compatibility is checked on the passed variable before any processor wrapper is
            // unwrapped. The cast below then runs on the wrapped variable.
            if (this.isCompatible(referenceVariable)) {
                if (referenceVariable is dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable) {
                    referenceVariable = ((dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable)referenceVariable).getVariable();
                }
                ITextVariable textVariable = (ITextVariable)referenceVariable;
                // This copies the reference variable's getValue(), not its getText(); the result
                // still passes through the length cut above.
                this.setValue(textVariable.getValue());
                return;
            }
            // An incompatible variable, including a text variable with a different maximum length,
            // ends here with its type in the message.
            throw global::java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException(new global::java.lang.StringBuilder("Incompatible variables: ").append(((dramevel.ip.bi.@base.constants.Constant)referenceVariable.getVariableType()).ToString()).ToString()));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(153)]
        public override string getDisplayString() {
            return this.getValue();
        }
        
        public override bool hasInputString() {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(169)]
        public override string getInputString() {
            return this.getValue();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            127, 102, 103, 130})]
        public override bool setInputString(string @string) {
            // A null string leaves the value unchanged and reports failure. Any other string is
            // accepted and may be cut by setValue.
            if (@string != null) {
                this.setValue(@string);
                return true;
            }
            return false;
        }
        
        // Any non-null string is valid. Length is not checked here because setValue truncates
        // instead of rejecting.
        public override bool validateInputString(string @string) {
            if (@string != null) {
                return true;
            }
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            160, 92, 113})]
        protected internal override void writeStateIntoDomContent(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode) {
            // An unset value is written as an empty attribute because getValue maps null to "".
            domWriter.addNodeAttribute("value", this.getValue());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            160, 101, 108, 113, 130, 103})]
        public override bool readStateFromDom(dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState) {
            string domValue = domReader.getAttributeString("value");
            // Returns false when the stored value already matches, so callers learn whether
            // reading the DOM changed the state.
            if (global::java.lang.String.instancehelper_equals(domValue, this.getValue())) {
                return false;
            }
            this.setValue(domValue);
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            160, 114, 104, 134, 107, 112, 122, 108, 107, 103, 112, 113, 226, 71})]
        public override bool processSetValueCommand(dramevel.ip.bi.@base.parameter.IParameterList variableValueParameterList) {
            // The base class gets the first chance. Its true result is returned unchanged, and the
            // text-specific lookup below runs only when it returned false.
            int superSetValue = base.processSetValueCommand(variableValueParameterList) ? 1 : 0;
            // Expects a VARIABLE_TYPE parameter whose value equals "TEXT_VARIABLE" ignoring case
            // and whose child list holds a TEXT_VARIABLE entry with the text to set.
            if ((superSetValue == 0 && this.supportsStringInput()) && (variableValueParameterList.exists("VARIABLE_TYPE") && global::java.lang.String.instancehelper_equalsIgnoreCase("TEXT_VARIABLE", variableValueParameterList.getValue("VARIABLE_TYPE")))) {
                dramevel.ip.bi.@base.parameter.IParameter variableTypeParameter = variableValueParameterList.getParameter("VARIABLE_TYPE");
                if (variableTypeParameter.hasChildren()) {
                    dramevel.ip.bi.@base.parameter.IParameterList variableTypeParameterSubList = variableTypeParameter.getChildList();
                    if (variableTypeParameterSubList.exists("TEXT_VARIABLE")) {
                        this.setValue(variableTypeParameterSubList.getValue("TEXT_VARIABLE"));
                        return true;
                    }
                }
            }
            return (superSetValue != 0);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(254)]
        public override dramevel.ip.bi.@base.application.@base.ValueType getValueType() {
            return dramevel.ip.bi.@base.application.@base.ValueType.STRING;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            160, 148, 108, 140})]
        public override bool applySampleValue(bool noMessages) {
            // checkValue(true) suppresses messages. A mandatory variable left empty gets its own
            // label from getText() as the sample value. This method returns true whatever the
            // check gives.
            if (!this.checkValue(true)) {
                this.setValue(this.getText());
            }
            return true;
        }
        
        // The variable holds a single value, and getValues matches that by throwing.
        public virtual bool supportsMultipleValues() {
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Ljava/lang/Str" +
            "ing;>;")]
        [IKVM.Attributes.LineNumberTable(275)]
        public virtual dramevel.ip.bi.@base.application.@base.IModifiableList getValues() {
            throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
        }
    }
}
