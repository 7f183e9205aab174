/*
 * Wraps a provider text variable taken in setup and passes value reads and writes through to it,
 * adding string input, display and copy handling for the selector's variable processor. Whether
 * the variable holds one value or a list depends entirely on the provider's
 * supportsMultipleValues. In list mode, values are shown and parsed as a selection-option table in
 * which each value is an including, equals line; in single mode the plain value is used. setup
 * must run before any other member, because every forwarding call dereferences
 * providerTextVariable. Restoring state from a DOM is handed to a parser created for each call
 * from the session anchor.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor
{
    using System.Runtime.CompilerServices;

    using IKVM.Attributes;

    using ITextVariable = dramevel.ip.bi.@base.application.variables.ITextVariable;
    using Util = ikvm.runtime.Util;

    [Implements(new string[] { "dramevel.ip.bi.base.application.variables.ITextVariable", "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IProcessorVariableBaseInt" })]
    public class TextVariable : VariableBase, ITextVariable, dramevel.ip.bi.@base.application.variables.IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled, IProcessorVariableBaseInt, dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariableBase, dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable, dramevel.ip.bi.@base.application.variables.IVariableBase, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter
    {
        // Receives every value read and write; it stays null until setup assigns it.
        private dramevel.ip.bi.@base.application.variables.ITextVariable providerTextVariable;

        [LineNumberTable(209)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool supportsMultipleValues()
        {
            // getValues, getDisplayString, getInputString, setInputString and setValue(IVariable)
            // all branch on this answer from the provider.
            return this.providerTextVariable.supportsMultipleValues();
        }

        [LineNumberTable(new byte[] { 51, 118, 118, 172, 101, 108, 120, 232, 61, 232, 69 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptTable getSelOptTable()
        {
            // Builds a new table on each call, turning every value into an including, equals line
            // with the value as the low bound and an empty high bound. For example, values "A" and
            // "B" give two lines, I EQ A and I EQ B. getValues throws for single-value variables,
            // so this only works in list mode.
            dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptTable iSelOptTable = (dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptTable)dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptTable.FACTORY.instantiateObject(this.getSessionAnchor());
            dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLineBuilder iSelOptLineBuilder = (dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLineBuilder)dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLineBuilder.FACTORY.instantiateObject(this.getSessionAnchor());
            java.util.Iterator iterator = ((java.util.List)this.getValues()).iterator();
            while (iterator.hasNext())
            {
                // The list is read as strings; any other element type fails this cast.
                string value = (string)iterator.next();
                dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine iSelOptLine = iSelOptLineBuilder.createSelOptLine(dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign.INCLUDING, dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.EQ, value, "");
                iSelOptTable.add(iSelOptLine);
            }
            return iSelOptTable;
        }

        [LineNumberTable(55)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getValue()
        {
            return this.providerTextVariable.getValue();
        }

        [LineNumberTable(new byte[] { 160, 100, 107, 142 })]
        [Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Ljava/lang/String;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.@base.application.@base.IModifiableList getValues()
        {
            if (this.supportsMultipleValues())
            {
                return this.providerTextVariable.getValues();
            }

            // Single-value variables have no list, so callers must use getValue instead.
            throw new java.lang.UnsupportedOperationException();
        }

        [LineNumberTable(new byte[] { 10, 108 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setValue(string text)
        {
            this.providerTextVariable.setValue(text);
        }

        // Always true here, so the supportsStringInput check in processSetValueCommand never
        // filters anything out.
        public override bool supportsStringInput()
        {
            return true;
        }

        [LineNumberTable(new byte[] { 159, 180, 102 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextVariable()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 191, 104, 113 })]
        public override void setup(IVariableProcessorBaseSelector processor, dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariableBase providerProcessorVariable)
        {
            base.setup(processor, providerProcessorVariable);
            // Base setup runs first, then the provider variable is unwrapped; the cast throws
            // InvalidCastException if the provider variable is not a text variable.
            this.providerTextVariable = (dramevel.ip.bi.@base.application.variables.ITextVariable)providerProcessorVariable.getVariable();
        }

        [LineNumberTable(65)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getMaxLength()
        {
            return this.providerTextVariable.getMaxLength();
        }

        [LineNumberTable(new byte[] { 20, 107, 142 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getDisplayString()
        {
            // In list mode the table's text is shown, so two values give the text of two I EQ
            // lines rather than a plain joined list.
            if (this.supportsMultipleValues())
            {
                return this.getSelOptTable().ToString();
            }

            return this.getValue();
        }

        [LineNumberTable(new byte[] { 159, 123, 131, 118 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool readStateFromDom(dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
        {
            // Passes defaultState to the parser as its parse-all-variables flag; the int step only
            // round-trips the bool.
            int parseAllVariables = (defaultState ? 1 : 0);
            dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser iStateDomParser = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser)dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser.FACTORY.instantiateObject(this.getSessionAnchor());
            return iStateDomParser.parseTextVariable(this, domReader, parseAllVariables != 0);
        }

        public override bool hasInputString()
        {
            return true;
        }

        [LineNumberTable(new byte[] { 44, 107, 142 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getInputString()
        {
            if (this.supportsMultipleValues())
            {
                // Gives the table's input form, which setInputString can parse back into the same
                // list.
                return this.getSelOptTable().getInputString();
            }

            return this.getValue();
        }

        [LineNumberTable(new byte[]
            {
                67, 107, 134, 107, 118, 109, 103, 103, 127, 0,
                108, 127, 1, 114, 101, 127, 26, 226, 58, 255,
                26, 73, 130, 97, 223, 24, 101, 102, 113, 135,
                162
            })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool setInputString(string @string, bool autoCorrect)
        {
            // In list mode the result is true only when every parsed line is including-equals. A
            // null string returns false with no change and no message.
            if (this.supportsMultipleValues())
            {
                if (@string != null)
                {
                    try
                    {
                        // The list is cleared before parsing, so any failure leaves the variable
                        // with no values instead of its earlier ones.
                        this.getValues().clear();
                        dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptParser iSelOptParser = (dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptParser)dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptParser.FACTORY.instantiateObject(this.getSessionAnchor());
                        iSelOptParser.setup(this.getSessionAnchor(), @string);
                        dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptTable iSelOptTable = iSelOptParser.getInput();
                        java.util.Iterator iterator = iSelOptTable.iterator();
                        while (iterator.hasNext())
                        {
                            dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine iSelOptLine = (dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.ISelOptLine)iterator.next();
                            // Only I EQ lines map to plain text values. A range or exclusion line
                            // rejects the whole input: the list is emptied, including values
                            // already added from earlier lines, and false is returned without a
                            // message.
                            if (iSelOptLine.getOperator() == dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator.EQ && iSelOptLine.getSign() == dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign.INCLUDING)
                            {
                                this.getValues().add(iSelOptLine.getLow());
                            }
                            else
                            {
                                this.getValues().clear();

                                return false;
                            }
                        }

                        return true;
                    }
                    catch (dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.exceptions.ParseException)
                    {
                    }

                    // Reached only after a ParseException. It adds an "InvalidFormat" error with
                    // the variable's text and the rejected string, then falls through to return
                    // false.
                    this.processor.getMessageManagerBase().addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects).TypeHandle), "InvalidFormat", new object[]
                            {
                                this.getText(), @string
                            });
                }
            }
            else if (@string != null)
            {
                // Single mode writes only when the value differs but returns true either way; a
                // null string skips this branch and returns false.
                if (!java.lang.String.instancehelper_equals(@string, this.getValue()))
                {
                    this.setValue(@string);
                }

                return true;
            }

            return false;
        }

        // Only null is rejected; there is no check against getMaxLength.
        public override bool validateInputString(string @string)
        {
            if (@string != null)
            {
                return true;
            }

            return false;
        }

        [LineNumberTable(new byte[]
            {
                109, 136, 134, 107, 117, 127, 5, 145, 107, 135,
                117, 118, 226, 71
            })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool processSetValueCommand(dramevel.ip.bi.@base.parameter.IParameterList variableValueParameterList)
        {
            // The base handling runs first. This block runs only when the base did not handle the
            // command and VARIABLE_TYPE equals the TEXT_VARIABLE name, ignoring case. For example,
            // a VARIABLE_TYPE parameter whose child list holds TEXT_VARIABLE = "abc" leads to
            // setValue("abc") and true. Otherwise the base result is returned.
            int processSetValueCommandByWebSDK = (base.processSetValueCommand(variableValueParameterList) ? 1 : 0);
            if (processSetValueCommandByWebSDK == 0 && this.supportsStringInput() && variableValueParameterList.exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.VARIABLE_TYPE.getName()) && java.lang.String.instancehelper_equalsIgnoreCase(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.TEXT_VARIABLE.getName(), variableValueParameterList.getValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.VARIABLE_TYPE.getName())))
            {
                dramevel.ip.bi.@base.parameter.IParameter iParameter = variableValueParameterList.getParameter(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.VARIABLE_TYPE.getName());
                if (iParameter.hasChildren())
                {
                    dramevel.ip.bi.@base.parameter.IParameterList iParameterList = iParameter.getChildList();
                    if (iParameterList.exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.TEXT_VARIABLE.getName()))
                    {
                        // This uses the single-value setter even when the provider supports
                        // multiple values.
                        this.setValue(iParameterList.getValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.TEXT_VARIABLE.getName()));
                        return true;
                    }
                }
            }

            return (processSetValueCommandByWebSDK != 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 71, 108 })]
        protected internal override void applySampleValueInternal()
        {
            // The variable's own text becomes its sample value.
            this.setValue(this.getText());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
            {
                160, 76, 108, 107, 173, 107, 107, 109, 101, 177,
                101, 149
            })]
        public override void setValue(dramevel.ip.bi.@base.application.variables.IVariable referenceVariable)
        {
            // An incompatible reference throws. A compatible variable that is not a text variable,
            // once unwrapped, leaves this variable unchanged.
            if (this.isCompatible(referenceVariable))
            {
                if (referenceVariable is dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable)
                {
                    // Processor variables are unwrapped so the type test below sees the underlying
                    // variable.
                    referenceVariable = ((dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable)referenceVariable).getVariable();
                }

                if (referenceVariable is dramevel.ip.bi.@base.application.variables.ITextVariable)
                {
                    if (this.supportsMultipleValues())
                    {
                        // In list mode values are copied through the reference's input string and
                        // parsed again, so any line other than I EQ in it clears this variable's
                        // list.
                        this.setInputString(referenceVariable.getInputString());
                    }
                    else
                    {
                        this.setValue(((dramevel.ip.bi.@base.application.variables.ITextVariable)referenceVariable).getValue());
                    }
                }
            }
            else
            {
                throw new dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException("Incompatible Variables");
            }
        }
    }
}
