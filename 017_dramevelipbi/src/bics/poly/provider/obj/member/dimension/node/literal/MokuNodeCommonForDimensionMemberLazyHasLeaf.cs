/*
 * Answers tree questions for a dimension member node whose leaf flag is fixed at construction.
 * Parent and child answers are fetched lazily. getChildren, getParent, getDisplayLevel and
 * hasParent each call upgradableNode.tryToUpgrade. If the result is still an IMokuLiteralMember,
 * they return null, null, 0 or false; otherwise they delegate to the upgraded node. isLeaf,
 * getDrillState and getNodeType use only the stored flag. getLevel and getNodeType build new
 * literal wrappers from upgradableNode and hierarchy on each call.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node;
using dramevel.ip.bi.bics.poly.provider.obj.member.literal;
using java;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal
{
 [IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/AbstractMokuNodeCommonScaffold<Lco" +
  "m/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensionMemberNo" +
  "de;>;")]
 public class MokuNodeCommonForDimensionMemberLazyHasLeaf : AbstractMokuNodeCommonScaffold
 {
  // The node that owns this helper; tree questions are answered by upgrading it.
  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Final)]
  protected internal IMokuUpgradableNode upgradableNode;

  /// <summary>
  /// Returned by getHierarchy and passed to every level and node-type wrapper.
  /// </summary>
  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Final)]
  protected internal IMokuHierarchy hierarchy;

  // Leaf flag given at construction.
  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
  private bool fuu;


  /// <summary>
  /// Returns null rather than an empty list for a literal, so callers must check for null.
  /// tryToUpgrade is called again on every call, because nothing is cached here.
  /// </summary>
  [IKVM.Attributes.LineNumberTable(new byte[] {159, 186, 108, 107, 130})]
  [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimension" +
   "MemberNode;>;")]
  public virtual java.util.List getChildren()
  {
   IMokuDimensionMemberNode mokuDimensionMemberNode = this.upgradableNode.tryToUpgrade();
   if (mokuDimensionMemberNode is IMokuLiteralMember)
   {
    return (java.util.List) null;
   }
   return mokuDimensionMemberNode.getChildren();
  }

  public override bool isLeaf()
  {
   return this.fuu;
  }

  /// <summary>
  /// A new MokuLevelForLiteral is created per call, and getLevelNumber creates one each time too.
  /// </summary>
  [IKVM.Attributes.LineNumberTable(73)]
  public override IMokuLevel getLevel()
  {
   return (IMokuLevel) new MokuLevelForLiteral(this.upgradableNode, this.hierarchy);
  }

  [IKVM.Attributes.LineNumberTable(new byte[] {42, 108, 107, 130})]
  public virtual IMokuDimensionMemberNode getParent()
  {
   IMokuDimensionMemberNode mokuDimensionMemberNode = this.upgradableNode.tryToUpgrade();
   if (mokuDimensionMemberNode is IMokuLiteralMember)
   {
    return (IMokuDimensionMemberNode) null;
   }
   return mokuDimensionMemberNode.getParent();
  }

  /// <summary>
  /// No argument is checked. The flag passes through an int but keeps its value.
  /// </summary>
  [IKVM.Attributes.LineNumberTable(new byte[] {159, 137, 131, 104, 103, 103, 103})]
  public MokuNodeCommonForDimensionMemberLazyHasLeaf(IMokuUpgradableNode upgradableNode, bool isLeaf, IMokuHierarchy hierarchy)
  {
   int leaf = isLeaf ? 1 : 0;
   this.upgradableNode = upgradableNode;
   this.hierarchy = hierarchy;
   this.fuu = leaf != 0;
  }

  /// <summary>
  /// Negative or zero gives an empty list, and 1 gives getChildren(), which may be null. Any deeper
  /// level throws: for example, drillLevel 2 raises UnsupportedOperationException.
  /// </summary>
  [IKVM.Attributes.LineNumberTable(new byte[] {159, 176, 103, 136, 103, 137})]
  [IKVM.Attributes.Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimens" +
   "ionMemberNode;>;")]
  public virtual java.util.List getChildren(int drillLevel)
  {
   if (drillLevel < 1)
   {
    return (java.util.List) java.util.Collections.emptyList();
   }
   if (drillLevel == 1)
   {
    return this.getChildren();
   }
   throw Throwable.__unmap((System.Exception) new java.lang.UnsupportedOperationException("Not yet implemented!"));
  }

  /// <summary>
  /// LEAF when the flag is set, otherwise EXPANDED, whether or not children were ever loaded.
  /// </summary>
  [IKVM.Attributes.LineNumberTable(new byte[] {2, 107, 134})]
  public virtual Hierarchy.DrillState getDrillState()
  {
   if (this.isLeaf())
   {
    return Hierarchy.DrillState.LEAF;
   }
   return Hierarchy.DrillState.EXPANDED;
  }

  public override IMokuHierarchy getHierarchy()
  {
   return this.hierarchy;
  }

  /// <summary>
  /// Leaves have no node type and get null; a non-leaf gets a new MokuNodeTypeForLiteral on each
  /// call.
  /// </summary>
  [IKVM.Attributes.LineNumberTable(new byte[] {15, 107, 130})]
  public override IMokuNodeType getNodeType()
  {
   if (this.fuu)
   {
    return (IMokuNodeType) null;
   }
   return (IMokuNodeType) new MokuNodeTypeForLiteral(this.upgradableNode, this.hierarchy);
  }

  /// <summary>
  /// A literal that cannot be upgraded reports display level 0.
  /// </summary>
  [IKVM.Attributes.LineNumberTable(new byte[] {28, 108, 107, 130})]
  public override int getDisplayLevel()
  {
   IMokuDimensionMemberNode mokuDimensionMemberNode = this.upgradableNode.tryToUpgrade();
   if (mokuDimensionMemberNode is IMokuLiteralMember)
   {
    return 0;
   }
   return mokuDimensionMemberNode.getDisplayLevel();
  }

  [IKVM.Attributes.LineNumberTable(87)]
  public override int getLevelNumber()
  {
   return this.getLevel().getLevelNumber();
  }

  [IKVM.Attributes.LineNumberTable(new byte[] {51, 108, 107, 130})]
  public override bool hasParent()
  {
   IMokuDimensionMemberNode mokuDimensionMemberNode = this.upgradableNode.tryToUpgrade();
   if (mokuDimensionMemberNode is IMokuLiteralMember)
   {
    return false;
   }
   return mokuDimensionMemberNode.hasParent();
  }

  /// <summary>
  /// Returns getParent typed as IMokuNode, so a null parent passes through as null.
  /// </summary>
  [IKVM.Attributes.LineNumberTable(1)]
  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
  [IKVM.Attributes.NameSig("getParent", "()Ldramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode;")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public override IMokuNode __nc97262c1fea81f9005de3606()
  {
   return (IMokuNode) this.getParent();
  }
 }
}
