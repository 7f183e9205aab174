/*
 * Builds provider-side variable objects behind the poly variable factory interface. Each variable
 * is tied to the query view service given at construction. An interface call goes to an explicit
 * implementation, then to a hidden bridge method, then to the public virtual creator, so a
 * subclass that overrides a creator is what interface callers reach. Hierarchy variables need the
 * HIERARCHY subtype and take the dimension's default selection presentation. Dimension-member
 * variables reject that subtype and look up their default-value presentation by id. Simple value
 * variables carry a Double default.
 */
namespace dramevel.ip.bi.bics.poly.provider.factory.additionalObjects {

using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;

[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyVariableFactory" })]
[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyVariableFactory<Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;>;")]
public class MokuVariableFactory
    : Object
    , dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyVariableFactory {

// Stores the service that every variable created by this factory receives as its first constructor
// argument.
[MethodImpl(MethodImplOptions.NoInlining)]
[Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/AbstractMokuQueryViewServiceWithVariables<+Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;>;)V")]
[LineNumberTable(new byte[] { 159, 166, 104, 103 })]
public MokuVariableFactory(dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryViewServiceWithVariables service)  {
    this.service = service;
}

// Finds a presentation by id, searching the dimension's own presentations before those of its
// hierarchy. The first id match wins: if "P1" exists in both lists, the dimension's entry is
// returned. Returns null for a null id, for no match, or for no match on the dimension when it has
// no hierarchy.
[MethodImpl(MethodImplOptions.NoInlining)]
[LineNumberTable(new byte[] { 2, 102, 130, 125, 113, 2, 232, 69, 107, 127, 3, 113, 2, 232, 70 })]
internal virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation findPresentation(dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension, string presentationId) {
    if (presentationId == null)
        return null;
    Iterator iterator;
    iterator = dimension.getMokuPresentations().iterator();
    while (iterator.hasNext()){
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation ipreUSE3;
        ipreUSE3 = (dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation)(object)iterator.next();
        // Compares ids with Java string equality, so the match depends on content, not on
        // reference.
        if (String.instancehelper_equals(ipreUSE3.getId(), (object)presentationId)){
            return ipreUSE3;
        }
    }
    // The hierarchy is consulted only when the dimension has one, and only after the dimension's
    // own list holds no match.
    if (dimension.getHierarchy() != null){
        iterator = dimension.getHierarchy().getMokuPresentations().iterator();
        while (iterator.hasNext()){
            dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation ipreUSE7;
            ipreUSE7 = (dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation)(object)iterator.next();
            if (String.instancehelper_equals(ipreUSE7.getId(), (object)presentationId)){
                return ipreUSE7;
            }
        }
    }
    return null;
}

// Creates a MokuVariableHierarchy. The dimension must implement IMokuDimension, or the cast throws
// InvalidCastException. The default presentation comes from the dimension's default selection
// presentation, not from the presentation id argument.
[MethodImpl(MethodImplOptions.NoInlining)]
[LineNumberTable(new byte[] { 159, 131, 70, 104, 108, 139 })]
[Signature("(Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Lcom/sap/ip/bi/bics/poly/api/types/PolyVariableSubType;IIZZLjava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariableValue;>;Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;")]
public virtual dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariable newHierarchyVariable(string id, string text, dramevel.ip.bi.bics.poly.api.types.PolyValueType valueType, dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType subType, int processingPriority, int displayPosition, bool isInputEnabled, bool isMandatory, List defaultValues, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension, string presentationOfDefaultValueId, string referenceDimensionId, string prerequisiteVariable) {
    int isMandatory_0;
    // The flags are turned into 0/1 and back, so the constructor receives the same true/false
    // values that came in.
    isMandatory_0 = (isMandatory ? 1 : 0);
    int isInputEnabled_1;
    isInputEnabled_1 = (isInputEnabled ? 1 : 0);
    dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension mokuDimension;
    mokuDimension = (dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)(object)dimension;
    // Subtypes are compared by reference, so anything other than the HIERARCHY instance, null
    // included, throws IllegalStateException before any object is built.
    if ((object)subType != (object)dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType.HIERARCHY)
        throw Throwable.__unmap(new IllegalStateException());
    // The valueType is mapped to a MokuValueType. The mandatory and input-enabled flags are passed
    // in that order, ahead of priority and position.
    return new dramevel.ip.bi.bics.poly.provider.qv.variables.MokuVariableHierarchy(
      this.service, 
      id, 
      text, 
      dramevel.ip.bi.bics.poly.provider.type.MokuValueType.of(valueType), 
      isMandatory_0 != 0, 
      isInputEnabled_1 != 0, 
      processingPriority, 
      displayPosition, 
      mokuDimension, 
      defaultValues, 
      ((dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable)mokuDimension).getDefaultSelectionPresentation(), 
      referenceDimensionId, 
      prerequisiteVariable);
}

// Creates a MokuVariableDoubleValue for any subtype, since this method makes no subtype check. It
// does not take a dimension or a presentation.
[MethodImpl(MethodImplOptions.NoInlining)]
[LineNumberTable(30)]
public virtual dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariable newSimpleValueVariable(string id, string text, dramevel.ip.bi.bics.poly.api.types.PolyValueType valueType, dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType subType, int processingPriority, int displayPosition, bool isInputEnabled, bool isMandatory, object defaultValue, string prerequisiteVariable) {
    int isMandatory_0;
    isMandatory_0 = (isMandatory ? 1 : 0);
    int isInputEnabled_1;
    isInputEnabled_1 = (isInputEnabled ? 1 : 0);
    // defaultValue must be a java.lang.Double or null; any other type makes the cast throw
    // InvalidCastException.
    return new dramevel.ip.bi.bics.poly.provider.qv.variables.MokuVariableDoubleValue(
      this.service, 
      id, 
      text, 
      dramevel.ip.bi.bics.poly.provider.type.MokuValueType.of(valueType), 
      isMandatory_0 != 0, 
      isInputEnabled_1 != 0, 
      processingPriority, 
      displayPosition, 
      (Double)defaultValue, 
      subType, 
      prerequisiteVariable);
}

// Creates a MokuVariableDimensionMember. The dimension must implement IMokuDimension. The
// default-value presentation is resolved by id through findPresentation and may be null.
[MethodImpl(MethodImplOptions.NoInlining)]
[LineNumberTable(new byte[] { 159, 134, 166, 104, 108, 139 })]
[Signature("(Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Lcom/sap/ip/bi/bics/poly/api/types/PolyVariableSubType;IIZZLjava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/variable/IPolyVariableValue;>;Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;Ljava/lang/String;Ljava/lang/String;)Lcom/sap/ip/bi/bics/poly/provider/qv/variables/IMokuVariable;")]
public virtual dramevel.ip.bi.bics.poly.provider.qv.variables.IMokuVariable newDimensionMemberVariable(string id, string text, dramevel.ip.bi.bics.poly.api.types.PolyValueType valueType, dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType subType, int processingPriority, int displayPosition, bool isInputEnabled, bool isMandatory, List defaultValues, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension, string presentationOfDefaultValueId, string prerequisiteVariable) {
    int isMandatory_0;
    isMandatory_0 = (isMandatory ? 1 : 0);
    int isInputEnabled_1;
    isInputEnabled_1 = (isInputEnabled ? 1 : 0);
    dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension mokuDimension;
    mokuDimension = (dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension)(object)dimension;
    // The reverse of the hierarchy creator's check: only the HIERARCHY instance is rejected, and
    // every other subtype, including null, is accepted.
    if ((object)subType == (object)dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType.HIERARCHY)
        throw Throwable.__unmap(new IllegalStateException());
    // Unlike the hierarchy creator, this one also passes subType on to the variable.
    return new dramevel.ip.bi.bics.poly.provider.qv.variables.MokuVariableDimensionMember(
      this.service, 
      id, 
      text, 
      dramevel.ip.bi.bics.poly.provider.type.MokuValueType.of(valueType), 
      isMandatory_0 != 0, 
      isInputEnabled_1 != 0, 
      processingPriority, 
      displayPosition, 
      mokuDimension, 
      defaultValues, 
      findPresentation(mokuDimension, presentationOfDefaultValueId), 
      subType, 
      prerequisiteVariable);
}

// This bridge and the two below return the general IPolyVariable type. Each forwards every
// argument in the same position to the public creator of the same name, so the creator's checks
// and exceptions apply unchanged.
[MethodImpl(MethodImplOptions.NoInlining)]
[LineNumberTable(1)]
[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
[NameSig("newHierarchyVariable", "(Ljava.lang.String;Ljava.lang.String;Ldramevel.ip.bi.bics.poly.api.types.PolyValueType;Ldramevel.ip.bi.bics.poly.api.types.PolyVariableSubType;IIZZLjava.util.List;Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension;Ljava.lang.String;Ljava.lang.String;Ljava.lang.String;)Ldramevel.ip.bi.bics.poly.api.query.variable.IPolyVariable;")]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
public virtual dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariable __neb43bcbc224342a6e0ec63f0(string s1, string s2, dramevel.ip.bi.bics.poly.api.types.PolyValueType pvt, dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType pvst, int i1, int i2, bool b1, bool b2, List l, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension ipd, string s3, string s4, string s5) {
    int isMandatory_0;
    isMandatory_0 = (b1 ? 1 : 0);
    int isInputEnabled_1;
    isInputEnabled_1 = (b2 ? 1 : 0);
    // b1 and b2 land in the isInputEnabled and isMandatory slots by position, whatever the local
    // names say.
    return newHierarchyVariable(s1, s2, pvt, pvst, i1, i2, isMandatory_0 != 0, isInputEnabled_1 != 0, l, ipd, s3, s4, s5);
}

// The bridge for simple value variables forwards to newSimpleValueVariable with its arguments in
// the same order.
[MethodImpl(MethodImplOptions.NoInlining)]
[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
[NameSig("newSimpleValueVariable", "(Ljava.lang.String;Ljava.lang.String;Ldramevel.ip.bi.bics.poly.api.types.PolyValueType;Ldramevel.ip.bi.bics.poly.api.types.PolyVariableSubType;IIZZLjava.lang.Object;Ljava.lang.String;)Ldramevel.ip.bi.bics.poly.api.query.variable.IPolyVariable;")]
[LineNumberTable(1)]
public virtual dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariable __ne3d0007607a017bcdb88e2f1(string s1, string s2, dramevel.ip.bi.bics.poly.api.types.PolyValueType pvt, dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType pvst, int i1, int i2, bool b1, bool b2, object o, string s3) {
    int isMandatory_0;
    isMandatory_0 = (b1 ? 1 : 0);
    int isInputEnabled_1;
    isInputEnabled_1 = (b2 ? 1 : 0);
    return newSimpleValueVariable(s1, s2, pvt, pvst, i1, i2, isMandatory_0 != 0, isInputEnabled_1 != 0, o, s3);
}

// The bridge for dimension-member variables forwards to newDimensionMemberVariable with its
// arguments in the same order.
[MethodImpl(MethodImplOptions.NoInlining)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
[NameSig("newDimensionMemberVariable", "(Ljava.lang.String;Ljava.lang.String;Ldramevel.ip.bi.bics.poly.api.types.PolyValueType;Ldramevel.ip.bi.bics.poly.api.types.PolyVariableSubType;IIZZLjava.util.List;Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension;Ljava.lang.String;Ljava.lang.String;)Ldramevel.ip.bi.bics.poly.api.query.variable.IPolyVariable;")]
[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
[LineNumberTable(1)]
public virtual dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariable __n7a0288390042848b229fb7eb(string s1, string s2, dramevel.ip.bi.bics.poly.api.types.PolyValueType pvt, dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType pvst, int i1, int i2, bool b1, bool b2, List l, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension ipd, string s3, string s4) {
    int isMandatory_0;
    isMandatory_0 = (b1 ? 1 : 0);
    int isInputEnabled_1;
    isInputEnabled_1 = (b2 ? 1 : 0);
    return newDimensionMemberVariable(s1, s2, pvt, pvst, i1, i2, isMandatory_0 != 0, isInputEnabled_1 != 0, l, ipd, s3, s4);
}

// This and the two explicit interface members below are the entry points for interface callers.
// Each forwards to its bridge, which reaches the virtual creator, so an override of the creator is
// honoured.
[HideFromJava]
dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariable dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyVariableFactory.newSimpleValueVariable(string id, string text, dramevel.ip.bi.bics.poly.api.types.PolyValueType valueType, dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType subType, int processingPriority, int displayPosition, bool isInputEnabled, bool isMandatory, object defaultValue, string prerequisiteVariable) {
    return __ne3d0007607a017bcdb88e2f1(id, text, valueType, subType, processingPriority, displayPosition, isInputEnabled, isMandatory, defaultValue, prerequisiteVariable);
}

[HideFromJava]
dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariable dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyVariableFactory.newDimensionMemberVariable(string id, string text, dramevel.ip.bi.bics.poly.api.types.PolyValueType valueType, dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType subType, int processingPriority, int displayPosition, bool isInputEnabled, bool isMandatory, List defaultValues, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension, string presentationOfDefaultValueId, string prerequisiteVariable) {
    return __n7a0288390042848b229fb7eb(id, text, valueType, subType, processingPriority, displayPosition, isInputEnabled, isMandatory, defaultValues, dimension, presentationOfDefaultValueId, prerequisiteVariable);
}

[HideFromJava]
dramevel.ip.bi.bics.poly.api.query.variable.IPolyVariable dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyVariableFactory.newHierarchyVariable(string id, string text, dramevel.ip.bi.bics.poly.api.types.PolyValueType valueType, dramevel.ip.bi.bics.poly.api.types.PolyVariableSubType subType, int processingPriority, int displayPosition, bool isInputEnabled, bool isMandatory, List defaultValues, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension dimension, string presentationOfDefaultValueId, string referenceDimensionId, string prerequisiteVariable) {
    return __neb43bcbc224342a6e0ec63f0(id, text, valueType, subType, processingPriority, displayPosition, isInputEnabled, isMandatory, defaultValues, dimension, presentationOfDefaultValueId, referenceDimensionId, prerequisiteVariable);
}

// Shared by every variable this factory creates; it is set once in the constructor and not changed
// afterwards.
[Modifiers(Modifiers.Private | Modifiers.Final)]
[Signature("Lcom/sap/ip/bi/bics/poly/provider/qv/AbstractMokuQueryViewServiceWithVariables<+Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;>;")]
private dramevel.ip.bi.bics.poly.provider.qv.AbstractMokuQueryViewServiceWithVariables service;
}

}
