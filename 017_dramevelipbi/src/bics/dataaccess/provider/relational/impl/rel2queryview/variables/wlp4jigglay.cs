/*
 * Exposes relational provider variables to the generic variable processor as processor variables.
 * RelVariable holds a processor, a provider variable and a requestor, and forwards most queries to
 * the provider variable. RelCharacteristicMemberVariable adds a member selection that it builds
 * from the provider on construction. When that selection raises LIST_CHANGED, the variable writes
 * the selection back into the provider variable and re-raises the change as a variable value
 * change. BoclyCapabilitiesStaticReadMode is a one-constant enum that reports which read modes are
 * supported.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.variables {

using System;

using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables;

using dramevel.ip.bi.@base.application.variableprocessor;

using dramevel.ip.bi.@base.application.variables;

using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;

/// <summary>
/// Base class for relational processor variables. Metadata such as name, value type, mandatory
/// flag, input flag and priority comes from the provider variable. Personalization is reported as
/// absent, the merge state is always NOT_MERGED and there is no subtype. Subclasses only have to
/// supply getVariableType.
/// </summary>
internal abstract class RelVariable : dramevel.ip.bi.@base.@event.EventSource, dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariableBase {



    /// <summary>
    /// Owning processor; it supplies the session anchor, the name prefix and, for subclasses, the
    /// query view.
    /// </summary>
    protected internal RelVariableProcessor processor;

    /// <summary>
    /// Underlying relational variable that most getters forward to.
    /// </summary>
    protected internal IRelationalVariable providerVariable;

    /// <summary>
    /// Requestor that created this variable; it is reported as the only base requestor.
    /// </summary>
    private dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor requestor;



    public abstract VariableType getVariableType();



    /// <summary>
    /// Validation is left to the provider variable, and allowError is passed through unchanged.
    /// </summary>
    public virtual bool checkValue(bool allowError) {

      return providerVariable.checkValue(allowError);    

    }



    public virtual string getTechnicalName() {

      return providerVariable.getName();    

    }



    public virtual ValueType getValueType() {

      return providerVariable.getValueType();    

    }



    public virtual RelVariableProcessor getProcessor() {

      return (RelVariableProcessor)processor;    

    }



    /// <summary>
    /// Stores all three references before any subclass constructor body runs.
    /// RelCharacteristicMemberVariable depends on this, because its constructor immediately reads
    /// providerVariable and processor.
    /// </summary>
    internal RelVariable(RelVariableProcessor @processor, IRelationalVariable @providerVariable, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor @requestor)

    {

        this.processor = @processor;

        this.providerVariable = @providerVariable;

        this.requestor = @requestor;

        

    }



    /// <summary>
    /// The session anchor is taken from the processor, so every variable shares its processor's
    /// session.
    /// </summary>
    public override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor() {

      return processor.getSessionAnchor();

        

    }



    /// <summary>
    /// The qualified name joins the processor name and the provider variable name with a slash,
    /// e.g. processor "P1" and variable "VAR_A" give "P1/VAR_A".
    /// </summary>
    public virtual string getName() {

      return processor.getName() + "/" + providerVariable.getName();    

    }



    public virtual bool isStateVariable() {

      return providerVariable.isStateVariable();    

    }



    public virtual dramevel.ip.bi.@base.application.variables.IVariable getVariable() {

      return this;

      

    }



    public virtual bool hasVariableSubType() {

      return false;

    }



    public virtual VariableSubType getVariableSubType() {

      return null;

    }



    public virtual bool isMandatory() {

      return providerVariable.isMandatory();    

    }



    public virtual bool supportsValueHelp() {

      return providerVariable.supportsValueHelp();    

    }



    /// <summary>
    /// Same as checkValue(false).
    /// </summary>
    public virtual bool checkValue() {

      return checkValue(false);    

    }



    public virtual bool applySampleValue(bool allowError) {

      throw new java.lang.UnsupportedOperationException();

      

    }



    public virtual bool isInputEnabled() {

      return providerVariable.isInputEnabled();    

    }



    public virtual string getDisplayString() {

      throw new java.lang.UnsupportedOperationException();

      

    }



    public virtual bool supportsPersonalization() {

      return false;

    }



    public virtual bool hasPersonalization() {

      return false;

    }



    public virtual void applyPersonalization() {

      throw new java.lang.UnsupportedOperationException();

      

    }



    public virtual void savePersonalization() {

      throw new java.lang.UnsupportedOperationException();

      

    }



    public virtual void removePersonalization() {

      throw new java.lang.UnsupportedOperationException();

      

    }



    public virtual int getProcessingPriority() {

      return providerVariable.getProcessingPriority();    

    }



    public virtual MergeState isMerged() {

      return MergeState.NOT_MERGED;

    }



    /// <summary>
    /// Returns a list holding exactly one element, the requestor passed to the constructor.
    /// </summary>
    public virtual java.util.List getBaseRequestors() {

      return java.util.Collections.singletonList((object)requestor);    

    }



    public virtual bool hasAlternativeName() {

      return providerVariable.hasAlternativeName();    

    }



    public virtual string getAlternativeName() {

      return providerVariable.getAlternativeName();    

    }



    public virtual string getText() {

      return providerVariable.getText();    

    }



    public virtual bool supportsStringInput() {

      throw new java.lang.UnsupportedOperationException();

      

    }



    public virtual bool hasInputString() {

      throw new java.lang.UnsupportedOperationException();

      

    }



    public virtual string getInputString() {

      throw new java.lang.UnsupportedOperationException();

      

    }



    public virtual bool setInputString(string @inputString) {

      throw new java.lang.UnsupportedOperationException();

      

    }



    public virtual bool setInputString(string @inputString, bool allowError) {

      throw new java.lang.UnsupportedOperationException();

      

    }



    public virtual bool validateInputString(string @inputString) {

      throw new java.lang.UnsupportedOperationException();

      

    }



    /// <summary>
    /// Compatible only when the other variable is also a RelVariable with an equal technical name
    /// (case-sensitive string Equals) and the same value type. For example, two RelVariables named
    /// "VAR_A" with identical value types match, while any non-relational IVariable never matches.
    /// </summary>
    public virtual bool isCompatible(dramevel.ip.bi.@base.application.variables.IVariable @variable) {

      if (@variable is dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.variables.RelVariable) {

        if (!@variable.getTechnicalName().Equals(getTechnicalName())) {

          return false;    

        }

        // Value types are compared by reference, so only the identical ValueType instance counts
        // as equal.
        if ((object)getValueType() != (object)@variable.getValueType()) {

          return false;    

        }

        return true;

      } else {

          return false;

      }

    }



    public virtual void setValue(dramevel.ip.bi.@base.application.variables.IVariable @variable) {

      throw new java.lang.UnsupportedOperationException();

      

    }



    public virtual bool processSetValueCommand(dramevel.ip.bi.@base.parameter.IParameterList @command) {

      throw new java.lang.UnsupportedOperationException();

      

    }



    public virtual bool readStateFromDom(dramevel.ip.bi.@base.service.xml.IDomReader @cmdRoot, bool @allowError) {

      throw new java.lang.UnsupportedOperationException();

      

    }



    public virtual void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter @cmdRoot, long @serializeMode) {

      throw new java.lang.UnsupportedOperationException();

      

    }



    /// <summary>
    /// Explicit interface implementation that returns the same processor as the public
    /// getProcessor, typed as the generic processor interface.
    /// </summary>
    dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable.getProcessor() {

      return (dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor)getProcessor();

      

    }

}

}

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.variables {

using System;

using dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection;

using dramevel.ip.bi.bics.dataaccess.@base.constants;

using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.selections;

using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables;

using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;

using dramevel.ip.bi.@base.application.variables;



/// <summary>
/// Characteristic member variable whose value is a member selection. The selection and the
/// characteristic are created lazily and cached. Edits to the selection are pushed to the provider
/// variable through the LIST_CHANGED event that this class listens to.
/// </summary>
internal sealed class RelCharacteristicMemberVariable : RelVariable , dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor.IProviderCharacteristicMemberVariable , dramevel.ip.bi.@base.@event.IEventListener {

    /// <summary>
    /// Created on first use by getCharacteristic and reused afterwards.
    /// </summary>
    private RelVariableCharacteristic characteristic;

    /// <summary>
    /// Created once by getSelection. onEvent compares event sources against this exact reference.
    /// </summary>
    private RelSelectionComponentList selection;



    public RelSelectionComponentList getSelection() {



      // The first call builds the selection, so the provider state is read and listeners are
      // registered only once.
      if (selection == null)

      {

        IRelationalSelection providerSelection = ((IRelationalCharacteristicMemberVariable)providerVariable).getSelection();

        selection = new RelSelectionComponentList(getCharacteristic());



        // Read provider selection

        selection.initializeFromProvider(providerSelection);



        // register event listener

        selection.registerEventListener(dramevel.ip.bi.@base.application.@base.IUnmodifiableList.LIST_CHANGED, processor);

        // The processor is notified directly, and this variable is notified so that onEvent can
        // copy the change back to the provider.
        selection.registerEventListener(dramevel.ip.bi.@base.application.@base.IUnmodifiableList.LIST_CHANGED, this);

      }



      return selection;    

    }



    public RelVariableCharacteristic getCharacteristic() {

      // lazy initialization

      if (characteristic == null)

      {

        // Wraps the provider characteristic together with the processor's query view. Later calls
        // return the same instance.
        characteristic = new RelVariableCharacteristic(processor.getQueryView(), ((IRelationalCharacteristicMemberVariable)providerVariable).getCharacteristic());

      }

      return (RelVariableCharacteristic)characteristic;    

    }

    public override VariableType getVariableType() {

      return dramevel.ip.bi.bics.dataaccess.@base.constants.Variable.Type.INFO_OBJECT_MEMBER;

    }



    /// <summary>
    /// Copies the current selection components into the provider variable's selection. The path
    /// depends on whether the provider holds a single member or a list.
    /// </summary>
    private void synchronizeWithProvider() {



      // Single-member provider: each component is set in turn, so the last component's member is
      // what remains. An empty selection leaves the provider value unchanged.
      if (((IRelationalCharacteristicMemberVariable)providerVariable).getSelection() is IRelationalSingleMember)

      {

        // provider is single selection

        java.util.Iterator components = selection.getComponents().iterator();

        while (components.hasNext())

        {

          // Components are cast to RelSingleMember, and their members to RelInfoObjectMember, so
          // any other kind fails the cast here.
          RelSingleMember selectionComponent = (RelSingleMember)components.next();

          ((IRelationalSingleMember)((IRelationalCharacteristicMemberVariable)providerVariable).getSelection()).@set(((RelInfoObjectMember)selectionComponent.@get()).getProviderMember());

        }

      }

      else

      {

        // provider supports complex selections

        IRelationalSelectionList selectionList = (IRelationalSelectionList)((IRelationalCharacteristicMemberVariable)providerVariable).getSelection();



        // remove all selections from provider list

        selectionList.getSelections().clear();



        // iterate through all components

        java.util.Iterator components = selection.getComponents().iterator();

        // List provider: the provider list was cleared above and is refilled in component order.
        while (components.hasNext())

        {
          // Only RelSingleMember components are transferred; other component kinds are not added
          // to the provider list.
          object @base = components.next();

          // single members are directly converted

          if (@base is RelSingleMember)

          {

            RelSingleMember singleMember = (RelSingleMember)@base;



            IRelInfoObjectMemberBase actualMember = singleMember.@get();



            // members are literal members, must be added as provider literal

            if (actualMember.getType() == MemberType.LITERAL_MEMBER)

            {

              // Literal members have no provider counterpart yet, so a new provider literal is
              // created from the characteristic and given the literal's presentation and name.
              dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalLiteralMember providerMember = ((IRelationalCharacteristicMemberVariable)providerVariable).getCharacteristic().createLiteralMember();

              providerMember.setValue(((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember)actualMember).getPresentation(), actualMember.getName());



              selectionList.@add(providerMember);

            }

            else

            {

              // Node members are accepted only when the characteristic's selection capabilities
              // include NODE; otherwise an UnsupportedOperationException is thrown.
              if (actualMember.getType().isNode() && !getCharacteristic().getSelectionStateCapabilities().supports(ProviderSelectionCapabilitiesCapability.NODE))

              {

                throw new java.lang.UnsupportedOperationException();

              }



              selectionList.@add(((RelInfoObjectMember)actualMember).getProviderMember());

            }

          }

        }

      }    

    }



    /// <summary>
    /// Calling getSelection here loads the provider selection and registers the listeners, so
    /// changes are tracked from construction onward.
    /// </summary>
    internal RelCharacteristicMemberVariable(RelVariableProcessor @processor, IRelationalCharacteristicMemberVariable @providerVariable, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor @requestor) : base(processor, providerVariable, requestor)

    {



      // read model and register events

      getSelection();

    }

    /// <summary>
    /// Syncs to the provider only for LIST_CHANGED events whose source is this variable's own
    /// selection. Events from any source other than the characteristic are then re-raised as
    /// VARIABLE_VALUE_CHANGE.
    /// </summary>
    public void onEvent(dramevel.ip.bi.@base.@event.IEvent @event) {

      if (@event.getType() == dramevel.ip.bi.@base.application.@base.IUnmodifiableList.LIST_CHANGED)

      {

        // Reference comparison, so list events from other lists do not trigger a sync.
        if (@event.getSource() == (object)selection)

        {

          // This was an event in the selection.

          // Synchronize selection with provider variable.

          synchronizeWithProvider(); 

        }

      }     



      // pass on event

      // if the event comes from the characteristic, do not pass it on

      if (@event.getSourceObject() != (object)characteristic)

      {

        // The value change is raised only for input-enabled variables, and the original event is
        // attached as the payload.
        if (isInputEnabled())

        {

          raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE, @event);

        }

      }      

    }

    /// <summary>
    /// Gives the qualified name followed by the text, e.g. "P1/VAR_A (Text)".
    /// </summary>
    public override string ToString() {

      return getName() + " (" + getText() + ")";

      

    }



    /// <summary>
    /// Exposes the cached selection through the provider-level component interface.
    /// </summary>
    dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor.IProviderCharacteristicMemberVariable.getSelection() {

      return (dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent)getSelection();

      

    }



    /// <summary>
    /// Exposes the cached characteristic through the provider characteristic interface.
    /// </summary>
    dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor.IProviderCharacteristicMemberVariable.getCharacteristic() {

      return (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic)getCharacteristic();

      

    }

}

}

namespace dramevel.ip.bi.bics.poly.impl.boc.capabilities {

using System;

using dramevel.ip.bi.bics.poly.api.types;



/// <summary>
/// Enum with a single constant, INSTANCE. It reports a fixed set of read modes and support for
/// result set access modes.
/// </summary>
public sealed class BoclyCapabilitiesStaticReadMode : java.lang.Enum , dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticReadMode {

    internal static BoclyCapabilitiesStaticReadMode instanceValue;

    private static BoclyCapabilitiesStaticReadMode[] valueArray;

    /// <summary>
    /// Creates INSTANCE with ordinal 0 and builds the array that values() copies.
    /// </summary>
    static BoclyCapabilitiesStaticReadMode() {

      instanceValue = new BoclyCapabilitiesStaticReadMode("INSTANCE", 0);

      valueArray = new BoclyCapabilitiesStaticReadMode[]{INSTANCE};

    }

    private BoclyCapabilitiesStaticReadMode(string @name, int @ordinal) : base(@name, @ordinal)

    {

        GC.KeepAlive(this);

    }



    public static BoclyCapabilitiesStaticReadMode INSTANCE {

      get {

        return instanceValue;        

      }

    }



    /// <summary>
    /// Returns a new fixed-size list containing MASTER and BOOKED, in that order.
    /// </summary>
    public java.util.List getSupportedReadModes() {

      return java.util.Arrays.asList((object[])new PolyReadMode[]{PolyReadMode.MASTER, PolyReadMode.BOOKED});

    }



    public bool supportsResultSetAccessModes() {

      return true;

    }

    /// <summary>
    /// Returns a fresh array on each call, so changes made by a caller do not affect the stored
    /// array or later calls.
    /// </summary>
    public static BoclyCapabilitiesStaticReadMode[] values() {

      BoclyCapabilitiesStaticReadMode[] __valueArray = (BoclyCapabilitiesStaticReadMode[])valueArray.Clone();

      BoclyCapabilitiesStaticReadMode[] __result = new BoclyCapabilitiesStaticReadMode[__valueArray.Length];

      global::System.Array.Copy(__valueArray, 0, __result, 0, __valueArray.Length);

      return __result;

    }



    /// <summary>
    /// Looks the constant up by its exact name through Enum.valueOf: "INSTANCE" returns the
    /// singleton, and any other name is rejected by Enum.valueOf.
    /// </summary>
    public static BoclyCapabilitiesStaticReadMode valueOf(string @name) {

      return (BoclyCapabilitiesStaticReadMode)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BoclyCapabilitiesStaticReadMode).TypeHandle), @name);

    }

}

}
