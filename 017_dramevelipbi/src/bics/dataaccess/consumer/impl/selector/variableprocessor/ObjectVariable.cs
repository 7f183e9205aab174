/*
 * Wraps a provider-side object variable so the consumer selector can read and set its value as an
 * object, as a name string, or from command parameters. setup must run first: it caches the
 * provider variable that every get and set call forwards to. String input resolves names through
 * getObject(name) against the provider's list of objects. processSetValueCommand, setValue and
 * applySampleValueInternal all end in setObject. Values copied from another variable are matched
 * by name, so the stored object always comes from this variable's own provider.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.web.metadata.v070;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor
{
    /// <summary>
    /// Each object read and write goes straight to providerVariable, so this class keeps no value
    /// of its own apart from what the base class holds.
    /// </summary>
    public class ObjectVariable : global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.VariableBase, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IProcessorVariableBaseInt, global::dramevel.ip.bi.@base.application.variables.IObjectVariable
    {

        [LineNumberTable(46)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.@base.application.@base.IObject getObject()
        {
            return providerVariable.getObject();
        }

        [LineNumberTable(56)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.@base.application.@base.IObject getObject(global::System.String name)
        {
            // Looks up a member of the provider's value list by name. A null result means the name
            // did not resolve, and the string-input methods below rely on that.
            return providerVariable.getObject(name);
        }

        [LineNumberTable(new byte[] { 1, 108 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setObject(global::dramevel.ip.bi.@base.application.@base.IObject value)
        {
            // Writes through to the provider variable, so the new value is visible to anything
            // else that reads that provider variable.
            providerVariable.setObject(value);
        }

        public override global::System.Boolean supportsStringInput()
        {
            // Returning true turns on the string-parameter branch in processSetValueCommand.
            return true;
        }

        [LineNumberTable(61)]
        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/base/application/base/IObject;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getObjects()
        {
            // The list of allowed values, which applySampleValueInternal picks from.
            return providerVariable.getObjects();
        }

        [LineNumberTable(new byte[] { 159, 171, 102 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectVariable()
        {
        }

        [LineNumberTable(new byte[] { 159, 182, 104, 113 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setup(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IVariableProcessorBaseSelector processor, global::dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariableBase providerProcessorVariable)
        {
            base.setup(processor, providerProcessorVariable);
            // The base setup runs before the cast, and providerVariable is assigned only here, so
            // any delegating method called before setup has no provider variable to forward to.
            providerVariable = (global::dramevel.ip.bi.@base.application.variables.IObjectVariable)providerProcessorVariable.getVariable();
        }

        [LineNumberTable(new byte[] { 16, 135, 102, 166, 123, 169 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override global::System.String getDisplayString()
        {
            // The display string is built from the current object: no object gives "", an object
            // with empty or null text gives its name, and otherwise text and name are joined, e.g.
            // text "Europe" and name "EU" give "Europe (EU)".
            global::dramevel.ip.bi.@base.application.@base.IObject o = getObject();
            if (o == null)
            {
                return "";
            }
            else if (o.getText() == null || global::java.lang.String.instancehelper_length(o.getText()) == 0)
            {
                return o.getName();
            }
            else
            {
                return new global::java.lang.StringBuilder(global::java.lang.String.valueOf(o.getText())).append(" (").append(o.getName()).append(")").ToString();
            }
        }

        [LineNumberTable(new byte[] { 159, 122, 99, 118 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override global::System.Boolean readStateFromDom(global::dramevel.ip.bi.@base.service.xml.IDomReader domReader, global::System.Boolean defaultState)
        {
            // The parsing is handed to a state parser created for this variable's session anchor;
            // defaultState is passed through unchanged.
            int n = (defaultState) ? 1 : 0;
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser factory = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser.FACTORY.instantiateObject(getSessionAnchor());
            return factory.parseObjectVariable(this, domReader, n != 0);
        }

        [LineNumberTable(new byte[] { 42, 107, 166 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override global::System.String getInputString()
        {
            // The input string is the object's name, not its text, so it can be fed back to
            // setInputString and resolve to the same object.
            if (getObject() == null)
            {
                return "";
            }
            else
            {
                return getObject().getName();
            }
        }

        public override global::System.Boolean hasInputString()
        {
            return true;
        }

        [LineNumberTable(new byte[] { 56, 104, 153, 114, 167 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override global::System.Boolean setInputString(global::System.String @string, global::System.Boolean autoCorrect)
        {
            // The name is resolved first; n2 records whether the input was null or empty.
            global::dramevel.ip.bi.@base.application.@base.IObject object2 = getObject(@string);
            int n;
            int n2;
            if (@string != null && global::java.lang.String.instancehelper_length(@string) != 0)
            {
                n = 0;
            }
            else
            {
                n = 1;
            }
            n2 = n;
            // The value is written if the lookup changed it, or always on empty input. An
            // unresolved non-empty name also writes its null result when an object was set, e.g.
            // "XX" not found while "EU" is selected clears the value.
            if ((object)getObject() != (object)object2 || n2 != 0)
            {
                setObject(object2);
            }
            // Returns false only when a non-empty string failed to resolve. Empty input counts as
            // success.
            if (object2 == null && n2 == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        [LineNumberTable(new byte[] { 68, 104 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override global::System.Boolean validateInputString(global::System.String @string)
        {
            // Applies the same acceptance rule as setInputString, but leaves the current value
            // unchanged: only a non-empty name with no matching object is rejected.
            global::dramevel.ip.bi.@base.application.@base.IObject object2 = getObject(@string);
            if (object2 == null && @string != null && global::java.lang.String.instancehelper_length(@string) != 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        [LineNumberTable(new byte[] { 74, 136,134, 107, 117,145,127,11,145,107,103,131,117,114,122,178, 103, 106, 104,162,149, 113, 107,167,114,137,103,140,137,145,110,105, 103,103,130,111,103, 104,162,140,105,113,103,130,106, 103, 104, 226, 73 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override global::System.Boolean processSetValueCommand(global::dramevel.ip.bi.@base.parameter.IParameterList variableValueParameterList)
        {
            // The base class gets the first chance. This class's own handling runs only if the
            // base did not process the command and a variable-type parameter is present.
            int processed = (base.processSetValueCommand(variableValueParameterList)) ? 1 : 0;

            if ((processed == 0) && supportsStringInput() && variableValueParameterList.exists(SharedMetadataParameter.VARIABLE_TYPE.getName()))
            {
                string variableType = variableValueParameterList.getValue(SharedMetadataParameter.VARIABLE_TYPE.getName());
                // Type names are compared ignoring case. For hierarchy and value-set types, the
                // child list of the type parameter carries the value name.
                if (global::java.lang.String.instancehelper_equalsIgnoreCase(SharedMetadataParameter.HIERARCHY_VARIABLE.getName(), variableType) || global::java.lang.String.instancehelper_equalsIgnoreCase(SharedMetadataParameter.VALUE_SET_VARIABLE.getName(), variableType))
                {
                    IParameter variableType2 = variableValueParameterList.getParameter(SharedMetadataParameter.VARIABLE_TYPE.getName());
                    if (variableType2.hasChildren())
                    {
                        IParameterList hierarchyVariableParamList = variableType2.getChildList();
                        string hierarchyValueName = null;
                        if (hierarchyVariableParamList.exists(SharedMetadataParameter.HIERARCHY_VARIABLE.getName()))
                        {
                            // The hierarchy key is checked before the value-set key, so if both
                            // are present the hierarchy one wins.
                            hierarchyValueName = hierarchyVariableParamList.getValue(SharedMetadataParameter.HIERARCHY_VARIABLE.getName());
                        }
                        else if (hierarchyVariableParamList.exists(SharedMetadataParameter.VALUE_SET_VARIABLE.getName()))
                        {
                            hierarchyValueName = hierarchyVariableParamList.getValue(SharedMetadataParameter.VALUE_SET_VARIABLE.getName());
                        }
                        if (hierarchyValueName != null)
                        {
                            // Whatever getObject returns is set and reported as handled, so an
                            // unknown name clears the value and still returns true.
                            global::dramevel.ip.bi.@base.application.@base.IObject hierarchyValue = getObject(hierarchyValueName);
                            setObject(hierarchyValue);
                            return true;
                        }
                    }
                }
                else if (global::java.lang.String.instancehelper_equalsIgnoreCase(SharedMetadataParameter.SELECTION_BINDING_TYPE.getName(), variableType))
                {
                    IParameter variableType2 = variableValueParameterList.getParameter(SharedMetadataParameter.VARIABLE_TYPE.getName());
                    if (variableType2.hasChildren())
                    {
                        IParameterList hierarchyVariableParamList = variableType2.getChildList();
                        IParameter selectionBindingType = hierarchyVariableParamList.getParameter(SharedMetadataParameter.SELECTION_BINDING_TYPE.getName());
                        object processingContext = selectionBindingType.getProcessingContext();
                        if (processingContext != null)
                        {
                            if (processingContext is IProcessorVariable)
                            {
                                IProcessorVariable referenceVariableProcessorVariable = (IProcessorVariable)processingContext;
                                // Only a reference variable of type OBJECT is copied. Its object
                                // is matched by name against this variable's own list, and a null
                                // object clears this value.
                                if ((object)referenceVariableProcessorVariable.getVariableType() == (object)VariableType.OBJECT)
                                {
                                    IObjectVariable referenceVariable = (IObjectVariable)referenceVariableProcessorVariable.getVariable();
                                    global::dramevel.ip.bi.@base.application.@base.IObject @object = referenceVariable.getObject();
                                    if (@object == null)
                                    {
                                        setObject(null);
                                        return true;
                                    }
                                    else
                                    {
                                        global::dramevel.ip.bi.@base.application.@base.IObject hierarchyValue = getObject(@object.getName());
                                        // An unmatched name leaves the value unchanged and falls
                                        // through, so the command reports only the base result.
                                        if (hierarchyValue != null)
                                        {
                                            setObject(hierarchyValue);
                                            return true;
                                        }
                                    }
                                }
                            }
                            else if (processingContext is string)
                            {
                                string referenceVariableName = (string)processingContext;
                                // An empty reference name clears the value. Any other name is set
                                // only if it resolves.
                                if (global::java.lang.String.instancehelper_equals(referenceVariableName, ""))
                                {
                                    setObject(null);
                                    return true;
                                }
                                else
                                {
                                    global::dramevel.ip.bi.@base.application.@base.IObject hierarchyValue = getObject(referenceVariableName);
                                    if (hierarchyValue != null)
                                    {
                                        setObject(hierarchyValue);
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reached whenever none of the branches above set a value; the result is then the base
            // class's result.
            return (processed != 0);
        }

        [LineNumberTable(new byte[] { 160, 90, 135, 108, 146 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal protected override void applySampleValueInternal()
        {
            // The first allowed value becomes the sample value. An empty list leaves the current
            // value unchanged.
            global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList possibleValues = getObjects();
            if (possibleValues.size() > 0)
            {
                setObject((global::dramevel.ip.bi.@base.application.@base.IObject)possibleValues.get(0));
            }
        }

        [LineNumberTable(new byte[] { 160, 99, 108, 107, 173, 107, 140, 102, 103, 101, 178, 101, 149 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setValue(global::dramevel.ip.bi.@base.application.variables.IVariable referenceVariable)
        {
            // Incompatible variables raise ApplicationProgramErrorException before anything is
            // read.
            if (isCompatible(referenceVariable))
            {
                if ((referenceVariable as IProcessorVariable) != null)
                {
                    // A processor wrapper is unwrapped, so the type test below checks the
                    // underlying variable.
                    referenceVariable = ((IProcessorVariable)referenceVariable).getVariable();
                }

                if (referenceVariable is IObjectVariable)
                {
                    global::dramevel.ip.bi.@base.application.@base.IObject valueObject = ((IObjectVariable)referenceVariable).getObject();
                    if (valueObject == null)
                    {
                        setObject(null);
                    }
                    else
                    {
                        // The object is looked up again by name in this variable's own list rather
                        // than copied, so a name this provider does not know results in null.
                        setObject(getObject(valueObject.getName()));
                    }
                }
            }
            else
            {
                throw new ApplicationProgramErrorException("Incompatible Variables");
            }
        }

        /// <summary>
        /// The provider's object variable, set in setup. Every object read and write in this class
        /// goes through it.
        /// </summary>
        private global::dramevel.ip.bi.@base.application.variables.IObjectVariable providerVariable;
    }
}
