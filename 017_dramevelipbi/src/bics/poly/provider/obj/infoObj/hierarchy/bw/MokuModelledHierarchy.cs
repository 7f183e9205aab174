/*
 * Models a level-based, not parent-child, hierarchy. Its levels are built from candidates at
 * construction, while its node types are requested through the query view on demand. getNodeTypes
 * pairs a request manager with a response manager and turns the returned compound ids into node
 * types through newNodeTypeIdFrom and newNodeTypes; getNodeType then searches that list by name.
 * getMokuPresentation adds a DISPLAY_KEY fallback when KEY is asked for.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw {

using global::System.Runtime.CompilerServices;

using global::IKVM.Attributes;

using global::System.ComponentModel;

public class MokuModelledHierarchy : AbstractMokuHierarchyForDimension {
  /// <summary>
  /// Levels built in the constructor, in the order of the candidates, and returned as-is by
  /// getMokuLevels.
  /// </summary>
  private global::java.util.List hierarchyLevels;

  // Fetched from the server on first use, then cached.
  private global::java.util.List nodeTypes;


  /// <summary>
  /// Only a null field triggers a fetch, so an empty result is cached like any other.
  /// </summary>
  [LineNumberTable(new byte[] { 159, 182, 107, 167, 109, 140 }), MethodImpl(MethodImplOptions.NoInlining)]
  public override global::java.util.List getNodeTypes()
  {
    if ((object) nodeTypes != null)
      return nodeTypes;
    MokuNodeTypeRequestManager requestManager = MokuNodeTypeRequestManager.newInstance(this.qv, this);
    MokuNodeTypeResponseManager responseManager = MokuNodeTypeResponseManager.newInstance(requestManager.fetchRequest());
    global::java.util.List result = this.newNodeTypes(responseManager.newNodeTypeCompoundIds());
    nodeTypes = result;
    return result;
  }

  /// <summary>
  /// Keeps the first occurrence of each extracted id and skips ids that newNodeTypeIdFrom rejects.
  /// For example, "A!1", "A!2", "B!3" yield two node types, A then B. The extracted id is passed as
  /// both of the first two constructor arguments.
  /// </summary>
  [LineNumberTable(new byte[] { 1, 102, 102, 120, 105, 116, 133, 113, (byte) 233, 58, (byte) 232, 72 }), MethodImpl(MethodImplOptions.NoInlining)]
  private global::java.util.List newNodeTypes(global::java.util.List nodeTypeIds)
  {
    global::java.util.HashSet hashSet = new global::java.util.HashSet();
    global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
    global::java.util.Iterator iterator = nodeTypeIds.iterator();
    while (iterator.hasNext())
    {
      string str = (string) iterator.next();
      string s = this.newNodeTypeIdFrom(str);
      if (s != null && !((global::java.util.Set) hashSet).contains((object) s))
      {
        ((global::java.util.List) arrayList).@add((object) new MokuModelledNodeType(s, s, this));
        ((global::java.util.Set) hashSet).@add((object) s);
      }
    }
    return (global::java.util.List) arrayList;
  }

  /// <summary>
  /// Accepts only ids that split on "!" into exactly two parts with a non-empty first part, and
  /// returns that first part. "LEVEL!7" gives "LEVEL", while "LEVEL", "A!B!C" and "!7" give null.
  /// Java's split drops trailing empty strings, so "LEVEL!" also yields one part and returns null.
  /// </summary>
  [LineNumberTable(new byte[] { 15, 108, 104, 130, 100, 107, 130 })]
  public virtual string newNodeTypeIdFrom(string internalId)
  {
    string[] strArray = global::java.lang.String.instancehelper_split(internalId, "!");
    if (strArray.Length != 2)
      return null;
    string nodeTypeId = strArray[0];
    if (global::java.lang.String.instancehelper_isEmpty(nodeTypeId))
      return null;
    return nodeTypeId;
  }

  /// <summary>
  /// Linear search by exact name; the first call may trigger the fetch in getNodeTypes, and null is
  /// returned when nothing matches.
  /// </summary>
  [LineNumberTable(new byte[] { 159, 172, 125, 113, 2, 232, 69 }), MethodImpl(MethodImplOptions.NoInlining)]
  public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType getNodeType(string name)
  {
    global::java.util.Iterator iterator = this.getNodeTypes().iterator();
    while (iterator.hasNext())
    {
      MokuModelledNodeType mokuModelledNodeType = (MokuModelledNodeType) iterator.next();
      if (global::java.lang.String.instancehelper_equals(mokuModelledNodeType.getName(), (object) name))
        return mokuModelledNodeType;
    }
    return null;
  }

  /// <summary>
  /// Each candidate builds its level with this hierarchy as owner while the constructor is still
  /// running, and the result is cast to MokuModelledLevel.
  /// </summary>
  [LineNumberTable(new byte[] { 159, 163, 113, 114, 121, 56, 168 }), MethodImpl(MethodImplOptions.NoInlining)]
  public MokuModelledHierarchy(global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv, string id, string text, int initialDrillLevel, global::java.util.List hierarchyLevels, global::java.util.List presentations, global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType defaultTextPresentationType)
    : base(qv, id, text, initialDrillLevel, presentations, defaultTextPresentationType)
  {
    this.hierarchyLevels = new global::java.util.ArrayList(hierarchyLevels.size());
    global::java.util.Iterator iterator = hierarchyLevels.iterator();
    while (iterator.hasNext())
      this.hierarchyLevels.@add((object) (MokuModelledLevel) (object) ((MokuLevelCandidate) iterator.next()).newHierarchyLevel(this));
  }

  public override bool isParentChild()
  {
    return false;
  }

  protected internal override global::java.util.List getMokuLevels()
  {
    return this.hierarchyLevels;
  }

  public override bool isModelled()
  {
    return true;
  }

  /// <summary>
  /// When no KEY presentation exists, the DISPLAY_KEY presentation is returned instead. Every other
  /// type gets the base result unchanged, including null.
  /// </summary>
  [LineNumberTable(new byte[] { 43, 104, 113, 142 }), MethodImpl(MethodImplOptions.NoInlining)]
  public override global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation getMokuPresentation(global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType mokuPresentationType)
  {
    global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentation mokuPresentation = base.getMokuPresentation(mokuPresentationType);
    if (mokuPresentation == null && mokuPresentationType == global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.KEY)
      return base.getMokuPresentation(global::dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType.DISPLAY_KEY);
    return mokuPresentation;
  }

  /// <summary>
  /// Forwards to getNodeType(string).
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.NoInlining), LineNumberTable((ushort) 1), NameSig("getNodeType", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType;")]
  public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType __n874e40f1dde533ea75099b91(string obj0)
  {
    return this.getNodeType(obj0);
  }
}

}
