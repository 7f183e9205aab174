/*
 * Represents one node of a design-time hierarchy and resolves its node type, level, parent and
 * children through the owning ProviderDtHierarchy. The constructor looks up node type and level by
 * id right away. Parent and children are fetched lazily on first request and then kept in fields.
 * The child count uses -1 as an "unknown" marker, so setChildren and the count and list getters
 * work together: a list stored from outside wins, and otherwise the hierarchy is asked once. Most
 * remaining members forward straight to ProviderDtCharacteristicMember or route interface calls to
 * the public getters.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy {

using global::System.Runtime.CompilerServices;

using global::IKVM.Attributes;

using global::System.ComponentModel;

[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode" })]
public class ProviderDtNode : ProviderDtCharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember, global::dramevel.ip.bi.@base.application.@base.IObject {
	// Child members once loaded. This stays null until setChildren stores a list, and null here
	// means "not loaded" rather than "no children".
	internal java.util.List children;

	internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy hierarchy;

	internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtLevel level;

	internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType nodeType;

	// Cached child count, -1 while unknown. Both the constructor and setChildren reset it to -1 so
	// that the next read recomputes it.
	internal int numberOfChildren;

	// Parent node, resolved from parentId on the first getParent call that passes the hasParent
	// check; null until then.
	internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNode parent;

	// Id that getParent passes to hierarchy.getNode.
	internal int parentId;


  // The base constructor receives the hierarchy's characteristic, so every node belongs to that
  // characteristic. Node type and level are both looked up by id before the check below, but only
  // a missing node type is rejected; the level keeps whatever hierarchy.getLevel returned.
  [LineNumberTable(new byte[] { 159, 186, 111, 103, 115, 103, 115, 107, 159, 7, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
  public ProviderDtNode(int sid, ProviderDtHierarchy hierarchy, int parentId, int nodeTypeId, int level)
    : base(hierarchy.getCharacteristic(), sid)
  {
    this.hierarchy = hierarchy;
    this.nodeType = this.hierarchy.getNodeType(nodeTypeId);
    this.parentId = parentId;
    this.level = this.hierarchy.getLevel(level);
    // simplifyPresentation calls nodeType without a null check, so a missing type is refused here
    // instead. For id 7 the message reads "Invalid node type id: 7".
    if (this.nodeType == null)
    {
      global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
      throw global::java.lang.Throwable.__unmap((global::System.Exception) new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException(new global::java.lang.StringBuilder("Invalid node type id: ").append(nodeTypeId).ToString()));
    }
    this.numberOfChildren = -1;
  }

  public virtual ProviderDtNodeType getNodeType()
  {
    return this.nodeType;
  }

  // Reports true only for a negative parentId, and getParent uses this result to decide whether to
  // ask the hierarchy.
  public virtual bool hasParent()
  {
    if (this.parentId < 0)
      return true;
    return false;
  }

  [LineNumberTable(new byte[] { 60, 118, 151 }), MethodImpl(MethodImplOptions.NoInlining)]
  public virtual ProviderDtNode getParent()
  {
    // Caches the looked-up parent, so a non-null result is fetched once per node. A null lookup
    // result leaves the field null, and the next call tries again.
    if (this.hasParent() && this.parent == null)
      this.parent = this.hierarchy.getNode(this.parentId);
    return this.parent;
  }

  public virtual ProviderDtLevel getLevel()
  {
    return this.level;
  }

  [LineNumberTable((ushort) 57), MethodImpl(MethodImplOptions.NoInlining)]
  public override global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
  {
    return global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.HIERARCHY_NODE;
  }

  // Prefers the size of an already loaded list and refreshes the cached count from it. Without a
  // list, the hierarchy's count is fetched once and kept. For example, after setChildren with
  // three members this returns 3, and after setChildren(null) the next call goes back to the
  // hierarchy.
  [LineNumberTable(new byte[] { 12, 139, 113, 103, 140, 178 }), MethodImpl(MethodImplOptions.NoInlining)]
  public virtual int getChildrenCount()
  {
    if (this.children != null)
    {
      this.numberOfChildren = this.children.size();
      return this.numberOfChildren;
    }
    if (this.numberOfChildren == -1)
      this.numberOfChildren = this.hierarchy.getChildrenCount(this);
    return this.numberOfChildren;
  }

  [Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;)V")]
  internal virtual void setChildren(global::java.util.List children)
  {
    // Storing a new list invalidates the count, so the next read takes it from this list.
    this.children = children;
    this.numberOfChildren = -1;
  }

  // Only nodes with a negative id are expanded. Any other id yields an empty list without touching
  // the hierarchy.
  [Signature("(I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;"), MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 31, 108, 136, 107, 142, 107, 200, 108, 145 })]
  public virtual global::java.util.List getChildren(int drillLevel)
  {
    if (((ProviderDtCharacteristicMember) this).getId() >= 0)
      return global::java.util.Collections.emptyList();
    // The hierarchy call's return value is not used. The children field is checked again
    // afterwards, so a result only appears if that call stored it on this node.
    if (this.children == null)
      this.hierarchy.getChildren(this, drillLevel);
    if (this.children == null)
      return global::java.util.Collections.emptyList();
    // Fills in the count from the list while it is still unknown, so a later getChildrenCount does
    // not need to ask the hierarchy.
    if (this.numberOfChildren == -1)
      this.numberOfChildren = this.children.size();
    return this.children;
  }

  [LineNumberTable((ushort) 123), MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation simplifyPresentation(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
  {
    // nodeType cannot be null here, because the constructor throws when its lookup fails.
    return this.nodeType.simplifyPresentation(presentation);
  }

  // This and the following overrides only forward to the base class.
  [EditorBrowsable(EditorBrowsableState.Never), LineNumberTable((ushort) 1), MethodImpl(MethodImplOptions.NoInlining)]
  public override int getInt()
  {
    return base.getInt();
  }

  [EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.NoInlining), LineNumberTable((ushort) 1)]
  public override double getDouble()
  {
    return base.getDouble();
  }

  [EditorBrowsable(EditorBrowsableState.Never), LineNumberTable((ushort) 1), MethodImpl(MethodImplOptions.NoInlining)]
  public override string getAlternativeName()
  {
    return base.getAlternativeName();
  }

  [EditorBrowsable(EditorBrowsableState.Never), LineNumberTable((ushort) 1), MethodImpl(MethodImplOptions.NoInlining)]
  public override string getText()
  {
    return base.getText();
  }

  [EditorBrowsable(EditorBrowsableState.Never), NameSig("toString", "()Ljava.lang.String;"), MethodImpl(MethodImplOptions.NoInlining), LineNumberTable((ushort) 1)]
  public override string ToString()
  {
    return base.ToString();
  }

  [LineNumberTable((ushort) 1), MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never)]
  public override long getTimeSpan()
  {
    return base.getTimeSpan();
  }

  [EditorBrowsable(EditorBrowsableState.Never), LineNumberTable((ushort) 1), MethodImpl(MethodImplOptions.NoInlining)]
  public override global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject getInfoObject()
  {
    return base.getInfoObject();
  }

  [EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.NoInlining), LineNumberTable((ushort) 1)]
  public override global::java.util.Date getDate()
  {
    return base.getDate();
  }

  // The __n methods back the explicit IProviderDtNode members further down. Each forwards to the
  // public getter with the matching purpose.
  [EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.NoInlining), NameSig("getNodeType", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNodeType;"), LineNumberTable((ushort) 1)]
  public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNodeType __n874e40f1dde533ea75099b91()
  {
    return this.getNodeType();
  }

  [LineNumberTable((ushort) 1), NameSig("getParent", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode;"), MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never)]
  public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode __nc97262c1fea81f9005de3606()
  {
    return this.getParent();
  }

  [LineNumberTable((ushort) 1), MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never)]
  public override bool hasAlternativeName()
  {
    return base.hasAlternativeName();
  }

  [EditorBrowsable(EditorBrowsableState.Never), LineNumberTable((ushort) 1), NameSig("getLevel", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtLevel;"), MethodImpl(MethodImplOptions.NoInlining)]
  public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtLevel __nb354d1d44e4c676c33199c62()
  {
    return this.getLevel();
  }

  [LineNumberTable((ushort) 1), MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never)]
  public override string getName()
  {
    return base.getName();
  }

  [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable((ushort) 1), EditorBrowsable(EditorBrowsableState.Never)]
  public override string getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p)
  {
    return base.getValue(p);
  }

  [HideFromJava]
  global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNodeType global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode.getNodeType()
  {
    return this.__n874e40f1dde533ea75099b91();
  }

  [HideFromJava]
  global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode.getParent()
  {
    return this.__nc97262c1fea81f9005de3606();
  }

  [HideFromJava]
  global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtLevel global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNode.getLevel()
  {
    return this.__nb354d1d44e4c676c33199c62();
  }

  // Forwards the interface call to the inherited getAttributeMember.
  [HideFromJava]
  global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeMember global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember.getAttributeMember(global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttribute attr)
  {
    return this.getAttributeMember(attr);
  }
}

}
