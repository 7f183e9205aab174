/*
 * Acts as a restriction measure that is also a node in a hierarchy. Every node query (type,
 * parent, level, children, drill state, leaf, hierarchy) is delegated to one
 * MokuNodeCommonForMeasure helper, which the constructor builds from the same query view as the
 * base. The provider and node interfaces each declare their own getNodeType, getParent or
 * getLevel, and each of these routes through a public forwarding method back to the typed method
 * here, so every interface view gives the same answer. The data cell and the info object come from
 * the base measure runtime, and the same info object is returned under each member interface.
 */
using System.ComponentModel;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.poly.api.id;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.measure;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.@base.application.@base;
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.restriction
{
  [Implements(new string[] {"dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNode"})]
  public class MokuRestrictionNode : MokuRestriction, IMokuMeasureNode, IMokuNode, IProviderNode, IProviderCharacteristicMember, IProviderInfoObjectMember, IObject, IProviderInfoObjectMemberBase, INode, IPolyDrillableMemberNode, IMokuMeasure, IProviderQvStructureMember, IProviderStructureMember, IProviderQvCharacteristicMember, IProviderQvCharacteristicMemberBase, IMokuFilterableMember, IMokuMember, IMokuMemberRs, IPolyMember, IProviderMemberKeyTypeSupport, IProviderPresentationMemberSupport, IMokuDrillableMember, IPolyDrillableMember, IPolyMeasure, IPolyIdentifiable, IPolyValueContainer
  {
    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.MokuNodeCommonForMeasure common;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    public static void dbw()
    {
    }

    protected internal MokuRestrictionNode(IMokuQueryView qv)
      : base(qv)
    {
      // Built after the base constructor has run, on the same query view. Every node method in
      // this class reads this field, so it must be set before any of them is called.
      this.common = new MokuNodeCommonForMeasure(qv, 0, 0, null, null);
    }

    [LineNumberTable(69)]
    public virtual IMokuNodeType getNodeType()
    {
      return this.common.getNodeType();
    }

    [LineNumberTable(44)]
    public virtual IMokuMeasureNode getParent()
    {
      // The helper's parent is cast to IMokuMeasureNode. A parent that is not a measure node would
      // make this cast throw InvalidCastException.
      return (IMokuMeasureNode) ((AbstractMokuNodeCommon) this.common).getParent();
    }

    [LineNumberTable(59)]
    public virtual IMokuLevel getLevel()
    {
      return this.common.getLevel();
    }

    [LineNumberTable(24)]
    public virtual int getLevelNumber()
    {
      return this.common.getLevelNumber();
    }

    [LineNumberTable(29)]
    public override IMokuPresentation getDefaultSelectionPresentation()
    {
      // Calls through the AbstractMokuNodeCommon type to reach that class's version of the method
      // on the same helper.
      return ((AbstractMokuNodeCommon) this.common).getDefaultSelectionPresentation();
    }

    [LineNumberTable(34)]
    [Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasureNode;>;")]
    public virtual List getChildren(int drillLevel)
    {
      // The helper returns the child list for the given drill level. The Signature attribute
      // declares its elements as measure nodes.
      return this.common.getChildren(drillLevel);
    }

    [LineNumberTable(39)]
    public virtual bool isRootNode()
    {
      return ((AbstractMokuNodeCommon) this.common).isRootNode();
    }

    [LineNumberTable(49)]
    [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasureNode;>;")]
    public virtual List getChildren()
    {
      return this.common.getChildren();
    }

    [LineNumberTable(54)]
    public override IMokuHierarchy getHierarchy()
    {
      return ((AbstractMokuNodeCommon) this.common).getHierarchy();
    }

    [LineNumberTable(64)]
    public virtual int getDisplayLevel()
    {
      return this.common.getDisplayLevel();
    }

    [LineNumberTable(74)]
    public virtual bool isLeaf()
    {
      return this.common.isLeaf();
    }

    [LineNumberTable(79)]
    public virtual Hierarchy.DrillState getDrillState()
    {
      return this.common.getDrillState();
    }

    [LineNumberTable(84)]
    public virtual bool hasParent()
    {
      return this.common.hasParent();
    }

    [HideFromJava]
    IProviderNodeType IProviderNode.getNodeType()
    {
      // The IProviderNode view of the node type goes through getProviderNodeType, which returns
      // the typed getNodeType result, so both views agree.
      return this.getProviderNodeType();
    }

    [HideFromJava]
    IProviderNode IProviderNode.getParent()
    {
      return this.getProviderParent();
    }

    [HideFromJava]
    IProviderLevel IProviderNode.getLevel()
    {
      return this.getProviderLevel();
    }

    [HideFromJava]
    IMokuNode INode.getParent()
    {
      // The INode parent is resolved through getMokuParent, then getParent, then the helper. All
      // three therefore return the same parent object.
      return this.getMokuParent();
    }

    [LineNumberTable(1)]
    [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [NameSig("getNodeType", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType;")]
    public virtual IProviderNodeType getProviderNodeType()
    {
      return this.getNodeType();
    }

    [LineNumberTable(1)]
    [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [NameSig("getParent", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode;")]
    public virtual IProviderNode getProviderParent()
    {
      // Widens the typed parent from getParent to IProviderNode for provider-level callers.
      return (IProviderNode) this.getParent();
    }

    [LineNumberTable(1)]
    [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [NameSig("getParent", "()Ldramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode;")]
    public virtual IMokuNode getMokuParent()
    {
      return (IMokuNode) this.getParent();
    }

    [LineNumberTable(1)]
    [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [NameSig("getLevel", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel;")]
    public virtual IProviderLevel getProviderLevel()
    {
      return this.getLevel();
    }

    [HideFromJava]
    IMokuDataCell IMokuMeasure.getDataCell()
    {
      // The data cell for the IMokuMeasure view comes from a method inherited from the base class,
      // not from the node helper.
      return this.__n0d71e9d7e5d4f9cd50745a16();
    }

    [HideFromJava]
    IMokuDrillable IMokuFilterableMember.getPolyInfoObject()
    {
      // Each getPolyInfoObject interface view casts this to AbstractMokuMeasureRuntime to call the
      // same base-class method. As a result, all four views return one info object.
      return ((AbstractMokuMeasureRuntime) this).__nbd289438a8db7efa1be1cec8();
    }

    [HideFromJava]
    IPolyInfoObject IPolyMember.getPolyInfoObject()
    {
      return ((AbstractMokuMeasureRuntime) this).__nbd289438a8db7efa1be1cec8();
    }

    [HideFromJava]
    IPolyDrillable IPolyDrillableMember.getPolyInfoObject()
    {
      return ((AbstractMokuMeasureRuntime) this).__nbd289438a8db7efa1be1cec8();
    }

    [HideFromJava]
    IPolyMeasureStructure IPolyMeasure.getPolyInfoObject()
    {
      return ((AbstractMokuMeasureRuntime) this).__nbd289438a8db7efa1be1cec8();
    }
  }
}
