/*
 * Wraps provider-side design-time variables in consumer objects, and holds several small
 * table-design, script-engine, type and display helpers. A static factory on the abstract variable
 * base picks a concrete wrapper from the provider variable's type and subtype. Most variable
 * getters cast the inherited provider object and forward to it. Each variable also keeps a cube
 * back-reference and a list of variables it depends on, and destroy clears the first two. The
 * other classes are self-contained value holders: a line extent that serializes to a single XML
 * element, a stack of hash maps, an enum constant that fills a name set, an error message, and a
 * capabilities wrapper.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.variable
{
    /// <summary>
    /// Abstract base for consumer design-time variables. The provider variable passed to the
    /// constructor is read back through the inherited providerObject field, so nearly every getter
    /// here is a cast plus a forward. Subclasses decide how a variable is shown as input text.
    /// </summary>
    [ImplementsAttribute(new string[] {
            "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariable", 
            "dramevel.ip.bi.base.application.base.impl.IDestructible", 
            "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariableDependency"
        })]
    [SignatureAttribute(@"<T::Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/variable/IProviderDtVariable;>Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/DtObject<TT;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/variable/IDtVariable;Lcom/sap/ip/bi/base/application/base/impl/IDestructible;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/variable/IDtVariableDependency;")]
    public abstract class DtVariable : DtObject, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariable, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariableDependency
    {        
        // Subclasses report whether an input string is available. The object-variable subclass in
        // this file always answers true, even when it has no default value.
        [HideFromReflectionAttribute]
        public abstract System.Boolean hasInputString();        
        [HideFromReflectionAttribute]
        public abstract System.String getInputString();        
        [HideFromReflectionAttribute]
        public abstract System.Boolean supportsStringInput();
                
        // Chooses the wrapper by checking conditions in a fixed order, and the first match wins:
        // info-object member, then DOUBLE, then TEXT, then the HIERARCHY subtype. If none of these
        // match, it builds an object variable. Because the type checks run before the subtype
        // check, a TEXT variable with a HIERARCHY subtype becomes a DtTextVariable. Each branch
        // casts the provider variable to the matching provider interface, so a provider that does
        // not implement that interface throws InvalidCastException here.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {159, 182, 112, 111, 112, 111, 112, 143, 112, 143})]
        public static dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariable createVariable(dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube cube, dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable providerVariable)
        {
            if (providerVariable.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Variable.Type.INFO_OBJECT_MEMBER) {
                return new DtCharacteristicMemberVariable(cube, (dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtCharacteristicMemberVariable) providerVariable);
            }
            if (providerVariable.getType() == dramevel.ip.bi.@base.application.variables.VariableType.DOUBLE) {
                return new DtNumberVariable(cube, (dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtNumberVariable) providerVariable);
            }
            if (providerVariable.getType() == dramevel.ip.bi.@base.application.variables.VariableType.TEXT) {
                return new DtTextVariable(cube, (dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtTextVariable) providerVariable);
            }
            if (providerVariable.getSubType() == dramevel.ip.bi.@base.application.variables.VariableSubType.HIERARCHY) {
                return new DtHierarchyVariable(cube, (dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtHierarchyVariable) providerVariable);
            }
            return new DtObjectVariable(cube, (dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtObjectVariable) providerVariable);
        }
        
        // The dependency list always starts empty. Only addDependingOnVariable fills it, and
        // nothing in this class removes entries from it.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {8, 105, 103, 107})]
        [SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/cube/DtCube;TT;)V")]
        internal DtVariable(dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube cube, dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable providerVariable) : base(providerVariable) {
            this.cube = cube;
            dependingOnVariableList = new java.util.ArrayList();
        }
        
        // Like the other simple getters below, this casts providerObject on every call. After
        // destroy has set that field to null, the call throws NullReferenceException.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(65)]
        public virtual VariableType getType()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable) this.providerObject).getType();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(70)]
        public virtual VariableSubType getSubType()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable) this.providerObject).getSubType();
        }

        // Returns true exactly when the provider reports a non-null subtype. It does not check
        // whether that subtype is one of the known values.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(75)]
        public virtual System.Boolean hasSubType()
        {
            if (((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable) this.providerObject).getSubType() != null) 
            {
                return true;
            }
            return false;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(80)]
        public virtual System.Boolean isMandatory()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable) this.providerObject).isMandatory();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(85)]
        public virtual System.Boolean isInputEnabled()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable) this.providerObject).isInputEnabled();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(90)]
        public virtual System.Boolean isStateVariable()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable) this.providerObject).isStateVariable();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(95)]
        public virtual dramevel.ip.bi.@base.application.@base.ValueType getValueType()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable) this.providerObject).getValueType();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(100)]
        public virtual System.Boolean hasDefaultValue()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable) this.providerObject).hasDefaultValue();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(105)]
        public virtual System.Int32 getProcessingPriority()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable) this.providerObject).getProcessingPriority();
        }

        // Clears both references so they no longer point at the cube or the provider. The
        // dependency list is left as it is. After this call, any getter that reads providerObject
        // fails, so destroy must be the last call made on the variable.
        public virtual void destroy()
        {
            this.cube = null;
            this.providerObject = null;
        }

        // Only providers that implement the depending-on interface can report dependencies. Every
        // other provider yields false and is never cast. The provider object is fetched twice,
        // once for the type test and once for the call.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {66, 112, 147})]
        public virtual System.Boolean isDependingOnVariables()
        {
            return this.getProviderObject() is dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariableDependingOn?
            ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariableDependingOn) this.getProviderObject()).isDependingOn():
            false;
        }

        // Uses the same guard as isDependingOnVariables: a provider without the depending-on
        // interface yields false.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {74, 112, 147})]
        public virtual System.Boolean isCompounded()
        {
            return this.getProviderObject() is dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariableDependingOn?
            ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariableDependingOn) this.getProviderObject()).isCompounded():
            false;
        }

        // Uses the same guard again: a provider without the depending-on interface yields false,
        // with no cast attempted.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {82, 112, 147})]
        public virtual System.Boolean isHierarchyDependent()
        {
            return this.getProviderObject() is dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariableDependingOn?
            ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariableDependingOn) this.getProviderObject()).isHierarchyDependent():
            false;
        }

        // Returns the live list rather than a copy. A caller that adds to or removes from it
        // changes this variable's dependencies directly.
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/variable/IDtVariable;>;")]
        public virtual java.util.List getDependingOnObjects()
        {
            return this.dependingOnVariableList;
        }

        // Appends in call order. Duplicates and null are not filtered, so adding the same variable
        // twice lists it twice.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {94, 109})]
        public virtual void addDependingOnVariable(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtVariable depdendingOnVariable)
        {
            this.dependingOnVariableList.add(depdendingOnVariable);
        }
        
        // Cube this variable was created for. It is visible to subclasses and becomes null after
        // destroy.
        protected internal dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube cube;
        
        // Backing store for getDependingOnObjects and addDependingOnVariable. The reference is
        // assigned once in the constructor.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/variable/IDtVariable;>;")]
        private java.util.List dependingOnVariableList;
    }
    
    /// <summary>
    /// Fallback wrapper that the factory creates when a provider variable matches none of the more
    /// specific cases. Its input text is the name of its default value.
    /// </summary>
    [ImplementsAttribute(new string[] {
         "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtObjectVariable"
    })]
    [SignatureAttribute(@"<T::Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/variable/IProviderDtObjectVariable;>Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/variable/DtVariable<TT;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/variable/IDtObjectVariable;")]
    class DtObjectVariable : dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.variable.DtVariable, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable.IDtObjectVariable
    {        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {159, 153, 104})]
        [SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/cube/DtCube;TT;)V")]
        internal DtObjectVariable(dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube.DtCube cube, dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtObjectVariable providerVariable) : 
            base(cube, providerVariable)
        {
        }

        // Forwards to the provider on every call, so the result reflects the provider's current
        // default value.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(16)]
        public virtual dramevel.ip.bi.@base.application.@base.IObject getDefaultValue()
        {
            return ((dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtObjectVariable) this.providerObject).getDefaultValue();
        }        
        
        // Always true, even when there is no default value. In that case getInputString returns an
        // empty string rather than signalling that nothing is available.
        public override System.Boolean hasInputString()
        {
            return true;
        }

        public override System.Boolean supportsStringInput()
        {
            return true;
        }

        // Asks the provider for the default value twice, once for the null test and once for the
        // name. A missing default gives "", and otherwise the default's name is returned; for
        // example, a default whose getName returns "X" gives "X".
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {159, 173, 107, 134})]
        public override System.String getInputString()
        {
            if (this.getDefaultValue() == null) {
                return "";
            }
            return this.getDefaultValue().getName();
        }
    }
}
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.lineextent {
    /// <summary>
    /// Immutable table-design line object holding one integer extent. Its value is exposed as a
    /// boxed Integer, written to XML as a single VALUE element, and rebuilt from an integer read
    /// back by deserialize.
    /// </summary>
    [ImplementsAttribute(new string[] {
         "dramevel.ip.bi.bicsmodules.tabledesign.internal.object.ITdLineObject"
         , "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue"
     })]
    [SignatureAttribute(@"Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/ITdLineObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/lineextent/TdLineExtent;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITdValue<Ljava/lang/Integer;>;")]
    public class TdLineExtent : java.lang.Object, dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdLineObject, dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdObject, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue
    {        
        // Shared by every instance. The static constructor sets it to LINE_EXTENT, so
        // getObjectType returns the same value for all line extents.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static TdObjectType TYPE;
        
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int extent;

        // Stores the argument as is. There is no range check, so zero and negative extents are
        // accepted.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {159, 161, 104, 103})]
        public TdLineExtent(int pixel)
        {
            this.extent = pixel;
        }

        // Builds a new operation object on each call, binding the given operation and manager. The
        // explicit interface member below forwards here.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [Signature(@"(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationLineObject<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/object/lineextent/TdLineExtent;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationLineExtent;")]
        [LineNumberTable(44)]
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationLineExtent createTableDesignOperation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationLineObject operation, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
        {
            return new dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationLineExtent(operation, tableDesignManager);
        }

        // Boxes the stored int on each call. The value never changes after construction.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(25)]
        public virtual java.lang.Integer getValue()
        {
            return java.lang.Integer.valueOf(this.extent);
        }

        // Runs once before the type is first used, which fixes TYPE before any instance can report
        // it.
        [LineNumberTableAttribute((ushort) 14)]
        static TdLineExtent()
        {
            TYPE = TdObjectType.LINE_EXTENT;
        }

        public virtual TdObjectType getObjectType()
        {
            return TYPE;
        }

        // Writes the extent widened to a 64-bit value under the element name VALUE. For example,
        // an extent of 120 is written as the value 120 in a VALUE element.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {159, 177, 114})]
        public virtual void serialize(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter)
        {
            domWriter.addElement("VALUE", (System.Int64) this.extent);
        }

        // Counterpart of serialize. It reads an integer with getInt, casts it to int, and wraps it
        // in a new instance, so a serialized extent of 120 comes back as a line extent of 120.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(39)]
        public static TdLineExtent deserialize(dramevel.ip.bi.@base.service.xml.IDomReader domReader)
        {
            return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.lineextent.TdLineExtent((System.Int32) domReader.getInt());
        }

        // Explicit interface implementation. It lets callers holding only the line-object
        // interface reach the public, more specifically typed method above; the derived operation
        // type is returned as the base operation type.
        dramevel.ip.bi.bicsmodules.tabledesign.api.operation.TableDesignOperationLine dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.ITdLineObject.createTableDesignOperation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationLineObject operation, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
        {
            return this.createTableDesignOperation(operation, tableDesignManager);
        }

        // Explicit interface implementation that returns the same boxed Integer as the public
        // getValue, typed as object.
        object dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue.getValue()
        {
            return this.getValue();
        }
    }
}
namespace dramevel.ip.bi.scriptengine.interpreter.impl {
    /// <summary>
    /// Last-in, first-out store of hash maps. Only push adds entries and it accepts only HashMap,
    /// so the cast in pop always holds. Callers should check empty before pop, because popping an
    /// empty java.util.Stack throws EmptyStackException.
    /// </summary>
    [ImplementsAttribute(new string[] {
         "dramevel.ip.bi.scriptengine.interpreter.IEcsStepState"
     })]
    public class EcsStepState : java.lang.Object, dramevel.ip.bi.scriptengine.interpreter.IEcsStepState
    {
        // Private and assigned once, so every entry passes through push.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private java.util.Stack stack;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {159, 154, 136, 11})]
        public EcsStepState()
        {
            this.stack = new java.util.Stack();
        }        
        
        // Removes and returns the most recently pushed map. A null pushed earlier comes back as
        // null.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(18)]
        public virtual java.util.HashMap pop()
        {
            return (java.util.HashMap) this.stack.pop();
        }

        // Adds the map on top, so it is the next one pop returns.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {159, 165, 109})]
        public virtual void push(java.util.HashMap map)
        {
            this.stack.push(map);
        }

        // True when every pushed map has been popped again, which makes it the guard before
        // calling pop.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(28)]
        public virtual System.Boolean empty()
        {
            return this.stack.empty();
        }
    }    
}
namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
    /// <summary>
    /// Enum constant whose initializeSet adds four type names to the set inherited from
    /// InaValueType. Its constructor passes null as the last base-class argument.
    /// </summary>
    [InnerClassAttribute((string) null, Modifiers.Enum)]
       [EnclosingMethodAttribute("dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType", null, null)]
       [SourceFileAttribute("InaValueType.java")]
       [Modifiers(Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    sealed class InaIntegerValueType : dramevel.ip.bi.bics.poly.ina.res.impl.type.InaValueType
    {        
        /// <summary>
        /// base.set and this.set name the same inherited field, so all four names are added to one
        /// collection in the order shown.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {159, 160, 113, 113, 113, 113})]
        protected internal override void initializeSet()
        {
            base.set.add("Tinyint");
            this.set.add("Smallint");
            this.set.add("Varbinary");
            base.set.add("Integer");
        }
                
        /// <summary>
        /// Forwards the constant's name, ordinal and poly value type to the base constructor. The
        /// last base argument is fixed to null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute((ushort) 15)]
        internal InaIntegerValueType(string _enum, int _ordinal, dramevel.ip.bi.bics.poly.api.types.PolyValueType polyValueType) : 
            base(_enum, _ordinal, polyValueType, null)
        {
            GC.KeepAlive(this);
        }
    }    
}
namespace dramevel.ip.bi.@base.application.display.matrix.impl {
    /// <summary>
    /// Holds one of two states. The no-argument constructor means no error is to be displayed, and
    /// the title and text stay null. The two-argument constructor sets the display flag and stores
    /// both strings.
    /// </summary>
    [ImplementsAttribute(new string[] {
         "dramevel.ip.bi.base.application.display.matrix.IMxMatrixErrorMsg"
     })]
    public class MxMatrixErrorMsg : java.lang.Object, dramevel.ip.bi.@base.application.display.matrix.IMxMatrixErrorMsg
    {        
        // Set only by the constructors and never changed afterwards. It is true only for instances
        // built with a title and text.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private System.Boolean m_displayError;
        
        // Null when the no-argument constructor is used. The two-argument constructor stores
        // whatever it is given, null included.
        private System.String m_errorTitle;

        private System.String m_errorText;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {159, 162, 104, 103})]
        public MxMatrixErrorMsg()
        {
            this.m_displayError = false;
        }

        // Sets the display flag to true whatever the arguments are, so even null or empty strings
        // produce a message that asks to be displayed.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {159, 172, 104, 103, 103, 103})]
        public MxMatrixErrorMsg(System.String errorTitle, System.String errorText)
        {
            this.m_displayError = true;
            this.m_errorTitle = errorTitle;
            this.m_errorText = errorText;
        }

        // Callers can use this flag to tell whether the title and text carry an error. For
        // no-error instances, both are null.
        public virtual System.Boolean displayError()
        {
            return this.m_displayError;
        }

        public virtual System.String getErrorText()
        {
            return this.m_errorText;
        }

        public virtual System.String getErrorTitle()
        {
            return this.m_errorTitle;
        }
    }
}
namespace dramevel.ip.bi.bics.poly.provider.qv.capability
{
    /// <summary>
    /// Exposes the condition capabilities of a query view. They are wrapped once at construction,
    /// and the same wrapper instance is returned on every call.
    /// </summary>
    [ImplementsAttribute(new string[] {
         "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCapabilities"
     })]
    public class MokuCapabilities : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCapabilities
    {        
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.poly.provider.qv.capability.MokuCapabilitiesConditions conditionCapabilities;
        
        // The query view and its static capabilities must both be non-null, or the chained calls
        // throw NullReferenceException during construction. The condition capabilities are read
        // only here, and later reads return the wrapper built from them.
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [LineNumberTableAttribute(new byte[] {159, 153, 104, 118})]
        public MokuCapabilities(dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView queryView)
        {
            this.conditionCapabilities = new dramevel.ip.bi.bics.poly.provider.qv.capability.MokuCapabilitiesConditions(queryView.getStaticCapabilities().getConditionCapabilities());
        }

        // Returns the wrapper built in the constructor without touching the query view again.
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCapabilitiesConditions getConditionCapabilities()
        {
            return this.conditionCapabilities;
        }
    }
}
