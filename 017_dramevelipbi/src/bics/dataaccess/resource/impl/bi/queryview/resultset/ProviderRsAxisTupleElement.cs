/*
 * Holds one element of a result-set axis tuple. setup reads a data row through the accessors,
 * moves the member table to that row, and either looks up a structure member or adds a
 * characteristic member. It then stores the level, drill state, query view and parent element. The
 * report-to-report (RRI) sender methods delegate to the stored query view, passing this element
 * where the receivers depend on it. getMemberContext walks the parent chain. The fields are null
 * or zero until setup runs and again after destroy, so every getter and RRI call needs setup
 * first.
 */
using System.ComponentModel;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.exception;
using java;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
 [IKVM.Attributes.Implements(new string[] {
   "dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri.IProviderRRISender",
   "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsAxisTupleElementHierarchySupport"})]
 public class ProviderRsAxisTupleElement : ProviderRsAxisTupleElementBase, IProviderRRISender, dramevel.ip.bi.@base.application.rri.ISender, IProviderRsAxisTupleElementHierarchySupport
 {
     // Read from the data row in setup and returned unchanged by getDrillState.
     internal dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState drillState;

     // Level from accessor.getLevel, exposed as the display level.
     internal int level;

     internal dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember member;

     // Next element up the chain; a null value ends the walk in getMemberContext.
     internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleElement parentElement;

     internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQueryView queryView;


  [IKVM.Attributes.LineNumberTable(new byte[] {159, 187, 102})]
  public ProviderRsAxisTupleElement()
  {
  }

  // getMemberTableIndex is treated as 1-based: a value of 3 selects member table row 2 and slot 2
  // of existingMembers. existingMembers must therefore have at least as many slots as the member
  // table has rows.
  [IKVM.Attributes.LineNumberTable(new byte[] {14, 107, 104, 140, 127, 1, 133, 98, 103, 101, 133, 223, 2, 110, 174, 103, 
  103})]
  internal virtual void setup(ProviderQueryView qv, ProviderRsAxisTupleElement parentElem, TupleElementAccessor accessor, MemberAccessor memberAccessor, MemberPresentationAccessor presentationAccessor, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure dataRow, IProviderQvCharacteristicBase pQvCharBase, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable memberTable, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable presentationTable, bool[] existingMembers)
  {
   int index = accessor.getMemberTableIndex(dataRow) - 1;
   memberTable.setRow(index);

   // Structure members already exist, so they are looked up by id, and existingMembers is neither
   // read nor marked in this branch.
   if (pQvCharBase.isStructure())
   {
    member = (IProviderQvCharacteristicMember) ((ProviderQvStructure) pQvCharBase).getMember(memberAccessor.getMemberId(memberTable));
   }
   else
   {
    // existingOldie is true only if an earlier setup sharing the same array already marked this
    // row. The first element for row 2 passes false and sets the slot, and a later element for row
    // 2 passes true. A null array passes false every time.
    int existingOldie = 0;
    if (existingMembers != null)
    {
     existingOldie = existingMembers[index] ? 1 : 0;
     existingMembers[index] = true;
    }
    member = (IProviderQvCharacteristicMember) pQvCharBase.addMember(null, memberAccessor, presentationAccessor, memberTable, presentationTable, (bool) (existingOldie != 0), dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET);
   }

   // The level and drill state come from the data row, not from the member table row.
   level = accessor.getLevel(dataRow);
   drillState = accessor.getDrillState(dataRow);
   queryView = qv;
   parentElement = parentElem;
  }

  public new virtual IProviderQvCharacteristicMember getCharacteristicMember()
  {
   return member;
  }

  // After this, the RRI methods dereference a null queryView and throw NullReferenceException
  // until setup runs again.
  [IKVM.Attributes.LineNumberTable(new byte[] {40, 103, 103, 103, 103, 135, 102})]
  public override void destroy()
  {
   level = 0;
   drillState = null;
   member = null;
   queryView = null;
   parentElement = null;
   base.destroy();
  }

  public virtual int getDisplayLevel()
  {
   return this.level;
  }

  public virtual Hierarchy.DrillState getDrillState()
  {
   return this.drillState;
  }

  [IKVM.Attributes.LineNumberTable(128)]
  public virtual bool isRRISender()
  {
   return this.queryView.isRRISender();
  }

  // Passes this element so the query view can return receivers specific to it.
  [IKVM.Attributes.LineNumberTable(136)]
  public virtual java.util.List getRRIReceivers()
  {
   return this.queryView.getSpecificRRIReceivers(this);
  }

  // The member's info object is cast to IProviderCharacteristic; an info object of another type
  // throws InvalidCastException.
  [IKVM.Attributes.LineNumberTable(144)]
  public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic getFocusCharacteristic()
  {
   return (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic) this.getCharacteristicMember().getInfoObject();
  }

  // Always false, because the element carries a single member and has no sub-components.
  public virtual bool subComponentsHaveDifferentRRIReceivers()
  {
   return false;
  }

  [IKVM.Attributes.LineNumberTable(160)]
  public virtual bool isGenericRRISender()
  {
   return this.queryView.isGenericRRISender();
  }

  // The query view is synchronized first, so processRRI runs only after synchronizeServerState has
  // returned.
  [IKVM.Attributes.LineNumberTable(new byte[] {118, 108})]
  public virtual dramevel.ip.bi.@base.application.rri.IResult processGenericRRI()
  {
   this.queryView.synchronizeServerState();
   return this.queryView.getGenericRRIReceiver().processRRI(this);
  }

  // Lists members from this element up to the root. If C has parent B and B has parent A, the
  // result is [C's member, B's member, A's member].
  [IKVM.Attributes.LineNumberTable(new byte[] {127, 102, 98, 101, 109, 7, 195})]
  public virtual java.util.List getMemberContext()
  {
   java.util.ArrayList arrayList = new java.util.ArrayList();
   for (ProviderRsAxisTupleElement providerRsAxisTupleElement = this; providerRsAxisTupleElement != null; providerRsAxisTupleElement = (ProviderRsAxisTupleElement) providerRsAxisTupleElement.parentElement)
   {
    ((java.util.List) (object) arrayList).add((object) providerRsAxisTupleElement.getCharacteristicMember());
   }
   return (java.util.List) (object) arrayList;
  }

  // Returns the same member as getCharacteristicMember, typed as
  // IProviderQvCharacteristicMemberBase.
  [IKVM.Attributes.LineNumberTable(1)]
  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
  [IKVM.Attributes.NameSig("getCharacteristicMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicM" +
   "emberBase;")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public override IProviderQvCharacteristicMemberBase __n5738ca5aa7f7c93cb380d1c3()
  {
   return this.getCharacteristicMember();
  }
 }
}
