/*
 * Reads an address element from a DOM reader and builds a dynamic virtual tuple element point from
 * it. deserializeAddress walks the children of the current node and resolves each one named
 * ADDRESS through the shared getLineAddress helper, together with the map of add-line operations
 * keyed by UUID. It keeps only the first non-null result, and returns null when there is none.
 * deserialize forwards to it so the result can be returned as object.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.@base.service.xml;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize
{
  [InnerClass(null, Modifiers.Enum)]
  [EnclosingMethod("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.deserialize.TdAddressDeserializer", (string) null, (string) null)]
  [SourceFile("TdAddressDeserializer.java")]
  [Modifiers(Modifiers.Super | Modifiers.Enum)]
  internal sealed class DynamicVirtualTupleElementPointDeserializer : TdAddressDeserializer
  {
    [LineNumberTable(685)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal DynamicVirtualTupleElementPointDeserializer(string name, int ordinal, Class addressClass)
      : base(name, ordinal, addressClass, (TdAddressDeserializer) null)
    {
      System.GC.KeepAlive((object) this);
    }

    [Signature("(Lcom/sap/ip/bi/base/service/xml/IDomReader;Ljava/util/Map<Ljava/util/UUID;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine;>;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/ITdAddress;")]
    [LineNumberTable(new byte[] {162, 63, 130, 107, 134, 103, 112, 109, 102, 194, 104, 134, 102, 137})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ITdAddress deserializeAddress(IDomReader reader, Map addLineOperations)
    {
      ITdVirtualTupleElement virtualTupleElement1 = (ITdVirtualTupleElement) null;
      // With no children the loop is skipped, the element stays null, and the method returns null.
      if (reader.hasChildren())
      {
        // Moves the reader onto the first child. This is matched by childrenCompleted once the
        // loop has ended.
        reader.firstChild();
        do
        {
          string name = reader.getName();
          if (String.instancehelper_equals(name, "ADDRESS"))
          {
            // Each ADDRESS child is resolved and cast to a virtual tuple element, but only the
            // first non-null result is kept. For example, children ADDRESS→null, ADDRESS→a,
            // ADDRESS→b yield a point built from a. Children with any other name are skipped.
            ITdVirtualTupleElement virtualTupleElement2 = (ITdVirtualTupleElement) TdAddressDeserializer.getLineAddress(reader, addLineOperations);
            if (virtualTupleElement1 == null)
              virtualTupleElement1 = virtualTupleElement2;
          }
        }
        while (reader.next());
        reader.childrenCompleted();
      }
      // Wraps the chosen element in a point. Null signals that no ADDRESS child resolved.
      if (virtualTupleElement1 != null)
        return (ITdAddress) new TdDynamicVirtualTupleElementPoint(virtualTupleElement1);
      return (ITdAddress) null;
    }

    [LineNumberTable(1)]
    [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object deserialize(IDomReader reader, Map addLineOperations)
    {
      return (object) this.deserializeAddress(reader, addLineOperations);
    }
  }
}
