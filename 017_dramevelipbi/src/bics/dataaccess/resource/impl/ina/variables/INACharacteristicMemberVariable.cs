/*
 * Models a query variable whose value is a selection of members of one characteristic, kept in
 * step with a JSON description of the variable. The constructor resolves the characteristic from
 * the JSON's DimensionReference through the selector's info provider. When the JSON names a
 * Hierarchy, the constructor also fixes that hierarchy on the matching query view characteristic.
 * The selection list is built lazily on the first getSelection call from
 * Values/Selection/SetOperand, and the variable processor is registered on it as a list-change
 * listener. storeSubmittedValue takes a snapshot, haveValuesChangedSinceLastSubmit compares the
 * live list against it element by element, and restoreSubmittedValue copies it back and raises a
 * value-change event.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com;
using dramevel;
using dramevel.ip;
using dramevel.ip.bi;
using dramevel.ip.bi.@base;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.connection.ina.impl;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables
{
    /// <summary>
    /// Variable for characteristic members. Its state is the resolved characteristic, the lazily
    /// created selection list and the snapshot taken at the last submit; most other members pass
    /// straight through to INAVariable.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor.IProviderCharacteristicMemberVariable" })]
    public class INACharacteristicMemberVariable
      : INAVariable,
        IProviderCharacteristicMemberVariable,
        IVariable,
        IObject,
        IInputEnabled
    {
        // Set once in the constructor from getVariableCharacteristic and read through the
        // characteristic property; it supplies the factories for selection lists and selection
        // components.
        internal IINAVariableCharacteristic characteristicField;

        // Stays null until getSelection first runs, and after that the same list instance is
        // reused. storeSubmittedValue and copyContent read this field directly rather than through
        // getSelection.
        protected internal INAComponentList selection;

        // Snapshot written by storeSubmittedValue. While it is null,
        // haveValuesChangedSinceLastSubmit reports no change, so restoreSubmittedValue does
        // nothing.
        private INAComponentList lastSubmittedValue;

        // Returns the member selection, creating it on first use and returning the same instance
        // on every later call. Creation fills it from the JSON when a SetOperand is present and
        // registers the variable processor for LIST_CHANGED events.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            78,
            107,
            113,
            127,
            11,
            118,
            127,
            1,
            101,
            150,
            155
        })]
        public virtual INAComponentList getSelection()
        {
        INACharacteristicMemberVariable characteristicMemberVariable1 = this;
            // Lazy creation happens only once, so the JSON is parsed once and the listener is
            // registered once; later edits to the JSON's Values are not re-read here.
            if (this.selection == null)
            {
                IJsonObject jsonObject = this.jsonObject.getJSONObject("Values");
                // Both Selection and its SetOperand must be present before parsing; if either is
                // missing, the list comes from the characteristic without being filled from JSON.
                if (jsonObject.has("Selection") && jsonObject.getJSONObject("Selection").has("SetOperand"))
                {
                    this.selection = (INAComponentList)characteristicMemberVariable1.characteristic.createSelectionComponentList();
                    this.selection.parseJson(jsonObject.getJSONObject("Selection").getJSONObject("SetOperand"));
                }
                else
                    this.selection = (INAComponentList)
                      characteristicMemberVariable1.characteristic.createSelectionComponentList();
                // Registering on the list itself means later additions or removals notify the
                // variable processor, which copyContent and restoreSubmittedValue rely on when
                // they change the same instance.
                this.selection.registerEventListener(IUnmodifiableList.LIST_CHANGED,
                  this.selector.getVariableProcessorInternal());
            }
            return this.selection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        public override string getTechnicalName()
        {
            return base.getTechnicalName();
        }

        // Resolves the characteristic named by DimensionReference.Name. It looks the name up first
        // as a dimension and then as an attribute in the selector's info provider, and throws
        // VARIABLE_CHARACTERISTIC_NOT_PRESENT if neither lookup finds it. It is virtual and called
        // from the constructor, so an override runs before any subclass constructor body.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            13,
            108,
            108,
            114,
            102,
            114,
            134,
            191,
            10,
            98,
            99,
            223,
            7,
            109,
            104,
            116,
            115,
            102,
            105,
            229,
            59,
            241,
            73
        })]
        protected internal virtual IINAVariableCharacteristic getVariableCharacteristic(
          INAQueryView selector,
          IJsonObject jsonObject)
        {
            IJsonObject jsonObject1 = jsonObject.getJSONObject("DimensionReference");
            string name = jsonObject1.getString("Name");
            // Dimension lookup takes precedence, so the attribute lookup below runs only when no
            // dimension of that name exists.
            IJsonObject attributeJson1 = this.selector.getInfoProvider().getDimensionJSON(name);
            if (attributeJson1 == null)
            {
                attributeJson1 = this.selector.getInfoProvider().getAttributeJSON(name);
                if (attributeJson1 == null)
                {
                    INARuntimeException.fnc();
                    // The message arguments carry the unresolved name, so the error shows which
                    // reference failed.
                    throw new INARuntimeException(Util.getClassFromTypeHandle(typeof(INARuntimeException).TypeHandle), "VARIABLE_CHARACTERISTIC_NOT_PRESENT", new object[] { name });
                }
            }
            INADimension dimensionToCreateHierarchy = null;
            IJsonArray hierarchies = null;
            // Dimension groups are searched only when the array exists and is non-empty; otherwise
            // the characteristic is created with a null dimension and null hierarchies.
            if (attributeJson1.has("DimensionGroups") && attributeJson1.getJSONArray("DimensionGroups").length() > 0)
            {
                IJsonArray jsonArray = attributeJson1.getJSONArray("DimensionGroups");
                // The first group id that resolves to a query view dimension wins. For example,
                // with groups ["G1","G2"] where only G2 is among the md dimensions, G2 is chosen
                // and the loop stops. If none resolve, both values stay null.
                for (int index = 0; index < jsonArray.length(); ++index)
                {
                    string dimensionGroupId = attributeJson1.getJSONArray("DimensionGroups").getString(index);
                    dimensionToCreateHierarchy = (INADimension)((IUnmodifiableList)selector.getMdDimensions()).@get(dimensionGroupId);
                    if (dimensionToCreateHierarchy != null)
                    {
                        // Hierarchies are taken from the chosen group dimension for this
                        // characteristic's name, not from the characteristic's own JSON.
                        hierarchies = dimensionToCreateHierarchy.getCharacteristicHierarchies(name);
                        break;
                    }
                }
            }
            INAVariableCharacteristic.esr();
            return new INAVariableCharacteristic(selector, this, dimensionToCreateHierarchy, attributeJson1, hierarchies);
        }

        // Wraps characteristicField; the setter is internal, so the value can change only within
        // this assembly.
        protected internal IINAVariableCharacteristic characteristic
        {
            [HideFromJava]
            get
            {
                return this.characteristicField;
            }
            internal set
            {
                this.characteristicField = value;
            }
        }

        // Returns the base class's selector under this class's member name, so code here reaches
        // the same query view the base was built with.
        [HideFromReflection]
        protected internal INAQueryView selector { [HideFromJava] get
            {
                return base.selector;
            }
        }

        // Reports HIERARCHY_NODE when the JSON's SemanticType equals "HierarchyNodeVariable".
        // Because string.Equals(object) returns false for a value that is not a matching string,
        // any other type falls through to the base subtype.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            49,
            117,
            127,
            0,
            166
        })]
        public override VariableSubType getVariableSubType()
        {
            if (this.jsonObject.has("SemanticType") && "HierarchyNodeVariable".Equals(this.jsonObject.@get("SemanticType")))
                return VariableSubType.HIERARCHY_NODE;
            return base.getVariableSubType();
        }

        // Returns the same JSON object the base class received at construction; getSelection,
        // hasValues and getJSONObject all read from it.
        [HideFromReflection]
        protected internal IJsonObject jsonObject { [HideFromJava] get
            {
                return base.jsonObject;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        public override bool isMandatory()
        {
            return base.isMandatory();
        }

        // Returns base.getProcessor(). getJSONObject uses it to ask whether the processor is still
        // in initialization.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("getProcessor", "()Ldramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables.INAVariableProcessor;")]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public virtual INAVariableProcessor __n040a42d3019875188de23889()
        {
            return base.getProcessor();
        }

        // Reports whether the live selection differs from the last submitted snapshot, comparing
        // size first and then components by position with Equals. For example, a snapshot [A,B]
        // against a selection [A,C] has equal sizes and differs at index 1, so the result is true.
        // A reordering such as [B,A] also counts as a change. Calling getSelection here can create
        // the selection list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160,
            81,
            107,
            130,
            135,
            123,
            162,
            103,
            127,
            8,
            2,
            242,
            70
        })]
        internal override bool haveValuesChangedSinceLastSubmit()
        {
            // With no snapshot there is nothing to compare against, so the result is "unchanged".
            if (this.lastSubmittedValue == null)
                return false;
            INAComponentList selection = this.getSelection();
            if (((ModifiableList)selection).size() != ((ModifiableList)this.lastSubmittedValue).size())
                return true;
            for (int index = 0; index < ((ModifiableList)selection).size(); ++index)
            {
                if (!((INAComponent)((ModifiableList)selection).@get(index)).Equals(((ModifiableList)this.lastSubmittedValue).@get(index)))
                    return true;
            }
            return false;
        }

        // Returns the characteristic resolved in the constructor, typed as the provider interface;
        // isCompatible compares variables through it.
        public virtual IProviderCharacteristic getCharacteristic()
        {
            INACharacteristicMemberVariable characteristicMemberVariable = this;
            return characteristicMemberVariable.characteristic;
        }

        // Builds the variable from its JSON. The characteristic is resolved first, and if the JSON
        // names a Hierarchy, that hierarchy is set on the characteristic and fixed on the
        // same-named query view characteristic. If the query view characteristic is not
        // hierarchical, an ERROR message is added instead of throwing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159,
            186,
            138,
            110,
            127,
            1,
            108,
            118,
            104,
            103,
            110,
            108,
            127,
            30,
            131,
            105,
            143
        })]
        public INACharacteristicMemberVariable(INAQueryView selector, IJsonObject jsonObject)
          : base(selector, jsonObject)
        {
        INACharacteristicMemberVariable memberVariable1 = this;
            // Must come first, because every later step and most other members depend on the
            // characteristic.
            this.characteristicField = this.getVariableCharacteristic(selector, jsonObject);
            // Hierarchy handling needs both a Hierarchy entry and the concrete
            // INAVariableCharacteristic type; without either, construction ends here.
            if (!jsonObject.has("Hierarchy") || !(this.characteristic is INAVariableCharacteristic))
                return;
            INAVariableCharacteristic characteristic = (INAVariableCharacteristic)memberVariable1.characteristic;
            string name = jsonObject.getJSONObject("Hierarchy").getString("Name");
            // The hierarchy is looked up by the name in the JSON, and the result is set on the
            // variable's own characteristic.
            IProviderMdHierarchy mdHierarchy = characteristic.getMdHierarchy(name);
            characteristic.setHierarchy(mdHierarchy);
        // The query view characteristic is found by the variable characteristic's name, so both
        // objects refer to the same characteristic.
        INAQvCharacteristic characteristicByName = selector.getCharacteristicByName(((INAQvAbstractCharacteristic)characteristic).getName());
            // A non-hierarchical match produces an ERROR message carrying the characteristic name
            // and this variable's technical name, and construction still completes.
            if (!(characteristicByName is INAQvHierarchyCharacteristic))
            {
                ((IMessageProducer)((BaseService)this.selector).getMessageManagerBase()).addMessage(Level.ERROR, Util.getClassFromTypeHandle(typeof(INARuntimeException).TypeHandle), "VARIABLE_CHARACTERISTIC_DOES_NOT_HAVE_HIERARCHY", new string[]
                {
          ((INAQvAbstractCharacteristic) characteristicByName).getName(),
          this.getTechnicalName()
                });
            }
            else
            {
        INAQvHierarchyCharacteristic hierarchyCharacteristic = (INAQvHierarchyCharacteristic)characteristicByName;
                // The hierarchy is fixed on the query view characteristic through that
                // characteristic's own md hierarchy lookup, using the same name.
                hierarchyCharacteristic.setFixHierarchy(hierarchyCharacteristic.getMdHierarchy(name));
            }
        }

        // True whenever getVariableSubType returns a non-null value, which includes the
        // HIERARCHY_NODE case for hierarchy node variables.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(94)]
        public override bool hasVariableSubType()
        {
            if (this.getVariableSubType() != null)
                return true;
            return false;
        }

        // Runs only when the characteristic does not support literals and a SetOperand exists. It
        // builds a separate list and lets it prepare member access from the SetOperand. The list
        // is not assigned to selection, so a later getSelection still parses the JSON on its own.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            63,
            112,
            113,
            127,
            11,
            113,
            187
        })]
        internal virtual void prepareForReadAhead()
        {
            INACharacteristicMemberVariable characteristicMemberVariable1 = this;
            if (!this.characteristic.supportsLiterals())
            {
                IJsonObject jsonObject = this.jsonObject.getJSONObject("Values");
                if (jsonObject.has("Selection") && jsonObject.getJSONObject("Selection").has("SetOperand"))
                {
                    INAComponentList inaComponentList = (INAComponentList)characteristicMemberVariable1.characteristic.createSelectionComponentList();
                    inaComponentList.prepareForSelectionMemberAccess(jsonObject.getJSONObject("Selection").getJSONObject("SetOperand"));
                }
            }
        }

        // Looks only at the raw JSON: any key under Values counts as having values, whatever the
        // current selection holds.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(123)]
        public virtual bool hasValues()
        {
            if (this.jsonObject.getJSONObject("Values").length() > 0)
                return true;
            return false;
        }

        // Every instance reports INFO_OBJECT_MEMBER, regardless of its JSON.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(143)]
        public override VariableType getVariableType()
        {
            return Variable.Type.INFO_OBJECT_MEMBER;
        }

        // An optional variable with an empty selection is valid without validation. Otherwise the
        // selection's validate result is returned, with false as its first argument and
        // raiseMessages as the inverse of noMessages. For example, checkValue(true) calls
        // validate(false, false).
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159,
            105,
            67,
            123,
            130
        })]
        public override bool checkValue(bool noMessages)
        {
            int quiet = noMessages ? 1 : 0;
            if (!this.isMandatory() && ((ModifiableList)this.getSelection()).isEmpty())
                return true;
            INAComponentList selection = this.getSelection();
            int noMessages1 = 0;
            int raiseMessages = quiet != 0 ? 0 : 1;
            return selection.validate(noMessages1 != 0, raiseMessages != 0);
        }

        // Takes the base JSON and replaces its Values entry. During processor initialization, the
        // original Values object is passed back unchanged. Afterwards, Values is rebuilt from the
        // live selection.
        [LineNumberTable(new byte[]
        {
            106,
            103,
            98,
            112,
            113,
            101,
            102,
            112,
            184,
            109
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IJsonObject getJSONObject()
        {
            IJsonObject jsonObject1 = base.getJSONObject();
            IJsonObject jsonObject2;
            // During initialization the selection may not have been built, so the raw JSON is
            // echoed instead of forcing getSelection.
            if (this.__n040a42d3019875188de23889().isInInitialization())
            {
                jsonObject2 = this.jsonObject.getJSONObject("Values");
            }
            else
            {
                jsonObject2 = JsonService.newJsonObject();
                // An empty selection yields an empty Values object with no Selection key, which
                // hasValues on a variable built from that output reports as false.
                if (!((ModifiableList)this.getSelection()).isEmpty())
                    jsonObject2.put("Selection", (object)this.getSelection().getJSONObject(true));
            }
            jsonObject1.put("Values", (object)jsonObject2);
            return jsonObject1;
        }

        // Records the current selection as the submit snapshot, but only when the characteristic
        // is an INAInfoObject; for other characteristics, lastSubmittedValue keeps its previous
        // value. It reads the selection field directly.
        [LineNumberTable(new byte[]
        {
            123,
            127,
            31,
            129,
            108,
            127,
            18,
            102,
            150
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void storeSubmittedValue()
        {
        INACharacteristicMemberVariable characteristicMemberVariable1 = this;
            try
            {
                if (characteristicMemberVariable1.characteristic is INAInfoObject)
                {
                    INAInfoObject characteristic = (INAInfoObject)characteristicMemberVariable1.characteristic;
                    this.lastSubmittedValue = this.selection.cloneForCharacteristic(characteristic);
                }
            }
            catch (java.lang.CloneNotSupportedException)
            {
                // If cloning is refused, the snapshot becomes a fresh list from the
                // characteristic, so later change checks compare against that list.
                this.lastSubmittedValue = (INAComponentList)characteristicMemberVariable1.characteristic.createSelectionComponentList();
            }
        }

        // Puts the snapshot's components back into the live selection when they differ, then
        // raises VARIABLE_VALUE_CHANGE. It refills the same list instance instead of replacing it,
        // so the LIST_CHANGED registration made in getSelection stays attached.
        [LineNumberTable(new byte[]
        {
            160,
            71,
            107,
            103,
            107,
            119,
            139
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void restoreSubmittedValue()
        {
            // Returns early when nothing changed or no snapshot exists, so no event is raised in
            // those cases.
            if (!this.haveValuesChangedSinceLastSubmit())
                return;
            INAComponentList selection = this.getSelection();
            selection.getComponents().clear();
            selection.getComponents().addAll((java.util.Collection)this.lastSubmittedValue.getComponents());
            this.raiseEvent(IVariableProcessor.VARIABLE_VALUE_CHANGE);
        }

        // Replaces this selection with copies of another variable's components. The source must be
        // an INACharacteristicMemberVariable, or the cast throws InvalidCastException.
        [LineNumberTable(new byte[]
        {
            160,
            101,
            159,
            2,
            139,
            108,
            103,
            121,
            121,
            106,
            238,
            61,
            232,
            69
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void copyContent(INAVariable source)
        {
        INACharacteristicMemberVariable characteristicMemberVariable = this;
            // The application property defaults to false when absent and is passed to each
            // component's copyContent.
            int literalSingleMember = characteristicMemberVariable.characteristic.getQueryView().getApplication().getProperties().getBooleanValue("PROPERTY_LITERAL_SINGLE_MEMBER_SELECTIONS_VARIABLES_HANA", false) ? 1 : 0;
            ((ModifiableList)this.getSelection()).clear();
            // getSelection was called on this variable above, so the selection field used in the
            // loop is already created.
            INAComponentList selection1 = ((INACharacteristicMemberVariable)source).getSelection();
            java.util.List components1 = selection1.getComponents();
            java.util.Iterator enumerator = components1.iterator();
            while (enumerator.hasNext())
            {
                INAComponent inaComponent1 = (INAComponent)enumerator.next();
                // Each copy is a new component of the source component's type, created by this
                // variable's characteristic, so no component instance is shared between the two
                // variables.
                INAComponent selectionComponent = (INAComponent)characteristicMemberVariable.characteristic.createSelectionComponent(inaComponent1.getType());
                selectionComponent.copyContent(inaComponent1, literalSingleMember != 0);
                ((ModifiableList)this.selection).add((object)selectionComponent);
            }
        }

        // Compatible only when the base check passes, the other variable is of this type, and both
        // characteristics have the same base info object name.
        [LineNumberTable(new byte[]
        {
            160,
            116,
            119,
            127,
            6,
            162
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isCompatible(IVariable variable)
        {
            if (base.isCompatible(variable) && variable is INACharacteristicMemberVariable && ((INACharacteristicMemberVariable)variable).getCharacteristic().getBaseInfoObjectName().Equals(this.getCharacteristic().getBaseInfoObjectName()))
                return true;
            return false;
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void removePersonalization()
        {
            base.removePersonalization();
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        public override bool isParameter()
        {
            return base.isParameter();
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public override bool readStateFromDom(IDomReader idr, bool b)
        {
            return base.readStateFromDom(idr, b);
        }

        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool checkValue()
        {
            return base.checkValue();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public override void savePersonalization()
        {
            base.savePersonalization();
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public override void setValue(IVariable iv)
        {
            base.setValue(iv);
        }

        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void applyPersonalization()
        {
            base.applyPersonalization();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public override bool setInputString(string s, bool b)
        {
            return base.setInputString(s, b);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        public override bool setInputString(string s)
        {
            return base.setInputString(s);
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        public override bool supportsValueHelp()
        {
            return base.supportsValueHelp();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        public override bool hasInputString()
        {
            return base.hasInputString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        public override void writeStateIntoDom(IDomWriter idw, long l)
        {
            base.writeStateIntoDom(idw, l);
        }

        // Exposes getSelection under the IProviderComponent type; the explicit interface member
        // below routes to it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("getSelection", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent;")]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public virtual IProviderComponent __n97f5a3c606e18dc824bdada8()
        {
            return (IProviderComponent)this.getSelection();
        }

        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override java.util.List getBaseRequestors()
        {
            return base.getBaseRequestors();
        }

        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public override string getDisplayString()
        {
            return base.getDisplayString();
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override int getProcessingPriority()
        {
            return base.getProcessingPriority();
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool hasAlternativeName()
        {
            return base.hasAlternativeName();
        }

        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool validateInputString(string s)
        {
            return base.validateInputString(s);
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool isInputEnabled()
        {
            return base.isInputEnabled();
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        public override string getText()
        {
            return base.getText();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void destroy()
        {
            base.destroy();
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool isStateVariable()
        {
            return base.isStateVariable();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        public override bool applySampleValue(bool b)
        {
            return base.applySampleValue(b);
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool supportsPersonalization()
        {
            return base.supportsPersonalization();
        }

        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [NameSig("getVariable", "()Ldramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables.INAVariable;")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual INAVariable __n2183ef3fe8d84321a62b0a03()
        {
            return base.getVariable();
        }

        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ISessionAnchor getSessionAnchor()
        {
            return base.getSessionAnchor();
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getInputString()
        {
            return base.getInputString();
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("toString", "()Ljava.lang.String;")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public override string ToString()
        {
            return base.ToString();
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string getAlternativeName()
        {
            return base.getAlternativeName();
        }

        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getName()
        {
            return base.getName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        public override bool processSetValueCommand(IParameterList ipl)
        {
            return base.processSetValueCommand(ipl);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public override bool hasPersonalization()
        {
            return base.hasPersonalization();
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool supportsStringInput()
        {
            return base.supportsStringInput();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ValueType getValueType()
        {
            return base.getValueType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override MergeState isMerged()
        {
            return base.isMerged();
        }

        // Returns base.getProcessor(); the method above returns the same processor under another
        // name.
        [HideFromReflection]
        public override INAVariableProcessor getProcessor()
        {
            return base.getProcessor();
        }

        // Interface callers reach the same lazily created list as getSelection, through the method
        // above.
        [HideFromJava]
        IProviderComponent IProviderCharacteristicMemberVariable.getSelection()
        {
            return this.__n97f5a3c606e18dc824bdada8();
        }

        // Returns base.getVariable() unchanged.
        [HideFromReflection]
        public override INAVariable getVariable()
        {
            return base.getVariable();
        }
    }
}
