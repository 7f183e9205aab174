using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis
{

public interface IBicsPresentableObjectMemberReceiver
{

  void setPresentableObjectMember(string type, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member);


  void setPresentableObjectMember(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IBicsPresentableObjectMemberReceiver.Type type, int referenceIndex, int tupleIndex, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member);


  dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection getTupleSelection(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IBicsPresentableObjectMemberReceiver.Type type, int referenceIndex, int tupleIndex);


    [IKVM.Attributes.SourceFileAttribute("IBicsPresentableObjectMemberReceiver.java")]
#if (!COMPACT_FRAMEWORK)
    [IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static)]
#endif
    public sealed class Type : java.lang.Object
    {
    internal static dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IBicsPresentableObjectMemberReceiver.Type newColumnsTupleElement;
    internal static dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IBicsPresentableObjectMemberReceiver.Type newRowsTupleElement;

#if (!COMPACT_FRAMEWORK)
    [IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/pivot/axis/IBicsPresentableObjectMemberReceiver$Type;>;")]
#endif
    private static java.util.Map lookupMap;

#if (!COMPACT_FRAMEWORK)
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
#endif
    private string typeConstant;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    public static void ensureInitialized()
    {
    }


    public static dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IBicsPresentableObjectMemberReceiver.Type NEW_COLUMNS_TUPLE_ELEMENT
    {
    [IKVM.Attributes.HideFromJavaAttribute]get
      {
        return dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IBicsPresentableObjectMemberReceiver.Type.newColumnsTupleElement;
      } 
    }


    public  string getName()
    {
      return this.typeConstant;
    }


    public static dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IBicsPresentableObjectMemberReceiver.Type NEW_ROWS_TUPLE_ELEMENT
    {
    [IKVM.Attributes.HideFromJavaAttribute]get
      {
        return dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IBicsPresentableObjectMemberReceiver.Type.newRowsTupleElement;
      } 
    }


#if (!COMPACT_FRAMEWORK)
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 188, 104, 103, 109 })]
    private Type(string type) 
      {
        this.typeConstant = type;
        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IBicsPresentableObjectMemberReceiver.Type.lookupMap.put((object) (string)type, (object) this);
      }


    [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 171, 234, 69, 239, 69 })]
    static Type() 
    {
      lookupMap = (java.util.Map) new java.util.HashMap();
      newRowsTupleElement = new dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IBicsPresentableObjectMemberReceiver.Type("NewRowsTupleElement");
      newColumnsTupleElement = new dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IBicsPresentableObjectMemberReceiver.Type("NewColumnsTupleElement");
    }


#if (!COMPACT_FRAMEWORK)
    [IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
#endif
    public override string ToString() 
      {
        return this.typeConstant;
      }


#if (!COMPACT_FRAMEWORK)
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#endif
    [IKVM.Attributes.LineNumberTableAttribute((ushort) 72)]
    public static dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IBicsPresentableObjectMemberReceiver.Type lookup(string name) 
    {
        return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IBicsPresentableObjectMemberReceiver.Type)global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis.IBicsPresentableObjectMemberReceiver.Type.lookupMap.@get((object) name);
    }
    }
}
}
