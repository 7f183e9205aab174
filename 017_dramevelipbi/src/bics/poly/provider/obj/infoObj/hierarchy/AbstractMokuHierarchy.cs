/*
 * Base for a hierarchy that belongs to a drillable info object inside a query view. It holds the
 * hierarchy's id, text, drill levels, alignment, active flag and a cached member collection, and
 * leaves root nodes, levels, node types and parent lookup to subclasses. Ancestor and parent
 * lookups follow parent links already set on nodes and fall back to the subclass's fetchNodeParent
 * when a node reports a parent that is not linked. Named and selection-based member lookups build
 * a fresh MokuMemberAccessFactory from newRequest, while most other member and selection calls go
 * to the drillable. Those delegating calls need setDrillable to have been called first, because
 * getDrillable returns the field as it stands.
 */
using System;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.poly.api.id;
using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;
using dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties;
using dramevel.ip.bi.bics.poly.provider.conn.request.member;
using dramevel.ip.bi.bics.poly.provider.feat.selection;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.type;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
public abstract class AbstractMokuHierarchy : MokuPresentableOfDrillable, IMokuHierarchy, IProviderHierarchy, IPolyHierarchy
{
public AbstractMokuHierarchy(IMokuQueryView qv, string id, string text, int initialDrillLevel, List presentations, MokuPresentationType defaultTextPresentationType) : base(presentations, defaultTextPresentationType)
{
this.qv = qv;
this.id = id;
this.text = text;
// Both levels start from the constructor argument, but only initialDrillLevel can change later
// through setInitialDrillLevel, so getDefaultDrillLevel keeps returning the value passed in here.
this.defaultInitialDrillLevel = this.initialDrillLevel = initialDrillLevel;
}
/// <summary>
/// The -1 given here is replaced by the constructor argument before any method can read it.
/// </summary>
private int initialDrillLevel = -1;

/// <summary>
/// Active flag read by isActive and written by setActive, true until setActive(false) is called.
/// </summary>
private bool cfs = true;

private Alignment alignment = Alignment.DEFAULT;

/// <summary>
/// Only stored and returned by this class; nothing here fills it, so it stays null until
/// setCachedCollection is called.
/// </summary>
private MokuMemberCollection cachedCollection = null;

/// <summary>
/// Backing field of the qv property; because it is internal, code in the same assembly can reach it
/// directly without the property.
/// </summary>
internal IMokuQueryView cft;

private readonly string id;

private readonly string text;

private readonly int defaultInitialDrillLevel;
protected internal IMokuDrillableWithHierarchy drillable;
protected internal IMokuQueryView qv
{
get
{
return cft;
}

internal set
{
cft = value;
}
}

/// <summary>
/// Returns an empty list for members that are not nodes, and also for unlinked nodes that cannot be
/// resolved through fetchNodeParent; otherwise the walk runs from the node, or from its fetched
/// parent, through addAncestors.
/// </summary>
public virtual List getAncestorsPathNodes(IProviderCharacteristicMember member)
{
if (!(member is IMokuNode))
{
return Collections.emptyList();
}
IMokuNode mokuMember = (IMokuNode) member;
if (((INode) mokuMember).getParent() == null)
{
if (!(member is IMokuDimensionMemberNode))
{
return Collections.emptyList();
}
mokuMember = fetchNodeParent((IMokuDimensionMemberNode) mokuMember);
if (mokuMember == null)
{
return Collections.emptyList();
}
}
ArrayList res = new ArrayList();
addAncestors(mokuMember, res);
return res;
}

/// <summary>
/// Recurses once per step up the hierarchy. A linked parent is added and walked further; when there
/// is no link but hasParent is true, the parent is resolved through fetchNodeParent and the walk
/// continues from it. The walk ends at a node that has neither, and the cast assumes such an
/// unlinked node is a dimension member node.
/// </summary>
private void addAncestors(IMokuNode node, List res)
{
IMokuNode parent = ((INode) node).getParent();
if (parent != null)
{
res.add(parent);
addAncestors(parent, res);
}
else if (node.hasParent())
{
IMokuDimensionMemberNode parentMember = fetchNodeParent((IMokuDimensionMemberNode) node);
addAncestors(parentMember, res);
}
}

protected internal abstract IMokuDimensionMemberNode fetchNodeParent(IMokuDimensionMemberNode imdmn);

public abstract MokuMemberRequestBuilder newRequest();

public virtual IMokuDrillableWithHierarchy getDrillable()
{
return drillable;
}

public virtual string getId()
{
return id;
}

/// <summary>
/// Each call builds a new request carrying this hierarchy with -1 as the second property value, so
/// every getMember and selection-based getMembers call below starts from a fresh factory.
/// </summary>
public virtual MokuMemberAccessFactory newMemberAccessFactory()
{
MokuMemberRequestBuilder request = newRequest();
request.setHierarchyProperties(new MokuHierarchyProperties(this, -1));
return new MokuMemberAccessFactory(request);
}

/// <summary>
/// The number is a zero-based position in getMokuLevels, so a value outside the list makes the
/// list's get throw.
/// </summary>
public virtual IMokuLevel getLevel(int number)
{
return (IMokuLevel) getMokuLevels().get(number);
}

protected internal abstract List getMokuLevels();

public virtual bool supports(CapabilityBase capability)
{
return MokuHierarchySupportedCapabilities.INSTANCE.contains(capability);
}

public virtual List getSupportedCapabilities()
{
return MokuHierarchySupportedCapabilities.INSTANCE.getSupportedCapabilities();
}

public virtual IProviderQvHierarchySorting getResultSetSorting()
{
return null;
}

public virtual MokuMemberCollection getCachedCollection()
{
return cachedCollection;
}

public virtual void setCachedCollection(MokuMemberCollection memberCollection)
{
this.cachedCollection = memberCollection;
}

/// <summary>
/// Returns null for non-nodes and for nodes whose hasParent is false; a linked parent is returned
/// as is, and only the unlinked case needs the ancestors path.
/// </summary>
public virtual IProviderNode getParent(IProviderCharacteristicMember member)
{
if (!(member is IMokuNode))
{
return null;
}
IMokuNode node = (IMokuNode) member;
if (!node.hasParent())
{
return null;
}
IMokuNode parent = ((INode) node).getParent();
if (parent != null)
{
return parent;
}
// no parent was set but hasParent is true => we have to resolve the parent via the ancestors path
return (IProviderNode) getAncestorsPathNodes(member).get(0);
}

public virtual IMokuQueryView getQueryView()
{
return this.qv;
}

/// <summary>
/// Requires the drillable to also be an IMokuNodeType; with drillable id D and hierarchy id H the
/// result is "[D].[H]".
/// </summary>
public virtual string getCompositeId()
{
return new StringBuilder("[").append(((IMokuNodeType) getDrillable()).getId()).append("].[").append(getId()).append("]").ToString();
}

public virtual bool isActive()
{
return cfs;
}

public abstract List getRootNodes();

public abstract List getNodes(int depth);

public abstract IProviderNodeType getNodeType(string name);

public abstract List getNodeTypes();

public abstract bool isParentChild();

public abstract bool isModelled();

public abstract List getChildren(string parentId, int depth);

public virtual void setActive(bool active)
{
cfs = active;
}

public virtual Date getDueDate()
{
return null;
}

public virtual int getInitialDrillLevel()
{
return initialDrillLevel;
}

public virtual int getDefaultDrillLevel()
{
return defaultInitialDrillLevel;
}

public virtual void setInitialDrillLevel(int level)
{
this.initialDrillLevel = level;
}

public virtual Alignment getNodeAlignment()
{
return alignment;
}

public virtual void setNodeAlignment(Alignment alignment)
{
this.alignment = alignment;
}

public virtual string getHierarchyName()
{
return id;
}

public virtual string getVersion()
{
return null;
}

public virtual Date getValidFrom()
{
return null;
}

public virtual Date getValidTo()
{
return null;
}

public virtual string getName()
{
return id;
}

public virtual bool hasAlternativeName()
{
return false;
}

public virtual string getAlternativeName()
{
return null;
}

public virtual string getText()
{
// A null text falls back to the id, so a hierarchy built without text shows its id.
return text != null ? text : id;
}

public virtual bool supportsMemberAccess()
{
return true;
}

/// <summary>
/// The argument is ignored; supportsMemberAccess keeps returning true.
/// </summary>
public virtual void setSupportsMemberAccess(bool supports)
{
}

public virtual bool supportsAncestorsPathAccess()
{
return true;
}

public virtual MokuAccessMode getMokuMemberAccessMode()
{
return MokuAccessMode.MASTER_DATA;
}

public virtual IProviderHierarchy getMemberAccessHierarchy()
{
return this;
}

public virtual List getLevels()
{
return getMokuLevels();
}

public virtual IProviderLevel getMinimumLevel()
{
// The first level counts as the minimum and the last as the maximum, so an empty level list makes
// both getters throw.
return (IProviderLevel) getMokuLevels().get(0);
}

public virtual IProviderLevel getMaximumLevel()
{
return (IProviderLevel) getMokuLevels().get(getMokuLevels().size() - 1);
}

public virtual IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
{
return new MokuInfoObjectMemberAccessSelectionCapabilityForHierarchy(getDrillable());
}

public virtual void setDrillable(IMokuDrillableWithHierarchy drillable)
{
this.drillable = drillable;
}

public virtual IProviderInfoObjectMember getMember(string name)
{
return newMemberAccessFactory().getMember(name, this);
}

public virtual List getMembers(List names)
{
return newMemberAccessFactory().getMembers(names);
}

/// <summary>
/// The overloads without a selection use the drillable's own member list, unlike the name and
/// selection overloads that go through the member access factory.
/// </summary>
public virtual List getMembers()
{
return getDrillable().getMembers();
}

public virtual List getMembers(int maxMembers)
{
return getDrillable().getMembers(maxMembers);
}

public virtual List getMembers(IProviderComponent selection)
{
return newMemberAccessFactory().getMembers(selection);
}

public virtual List getMembers(IProviderComponent selection, int maxMembers)
{
return newMemberAccessFactory().getMembers(selection, maxMembers);
}

public virtual List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection)
{
// Any call with a space restriction fails here, whatever the selection or limit.
throw new UnsupportedOperationException("spaceRestrictions are not supported by this provider");
}

public virtual List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection, int maxMembers)
{
throw new UnsupportedOperationException("spaceRestrictions are not supported by this provider");
}

public virtual IProviderSorting getMemberAccessSorting()
{
return getDrillable().getMemberAccessSorting();
}

public virtual IProviderComponent createSelectionComponent(Selection.ComponentType componentType)
{
return getDrillable().createSelectionComponent(componentType);
}

public virtual IProviderComponentList createSelectionComponentList()
{
return getDrillable().createSelectionComponentList();
}

public virtual IProviderLiteralMember createPresentationLiteralMember()
{
return getDrillable().createPresentationLiteralMember();
}

public virtual bool isCompatible(IProviderInfoObject other)
{
return getDrillable().isCompatible(other);
}

public virtual Selection.SelectionPresentationType getDefaultSelectorPresentation()
{
return getDrillable().getDefaultSelectorPresentation();
}

public override List getMokuPresentationsForRequest(List bicsPresentations)
{
// Copies the list so the caller's list is not changed, then makes sure the display key is always
// requested and the text is requested when a text presentation exists; for example [TEXT] with a
// text presentation becomes [TEXT, DISPLAY_KEY] before the base class maps it.
List presentations = new ArrayList(bicsPresentations);
if (!bicsPresentations.contains(Presentation.DISPLAY_KEY))
{
presentations.add(Presentation.DISPLAY_KEY);
}
if (hasTextPresentation() && !bicsPresentations.contains(Presentation.TEXT))
{
presentations.add(Presentation.TEXT);
}
return base.getMokuPresentationsForRequest(presentations);
}

public override int hashCode()
{
// Uses the same two fields as equals so equal hierarchies hash alike; with both null the result is
// 31 * (31 * 1 + 0) + 0 = 961.
int prime = 31;
int result = 1;
result = prime * result + (this.drillable == null ? 0 : this.drillable.GetHashCode());
result = prime * result + (id == null ? 0 : ((object) id).GetHashCode());
return result;
}

public override bool equals(object obj)
{
if (this == obj)
{
return true;
}
if (obj == null)
{
return false;
}
// Any AbstractMokuHierarchy passes this check, so instances of two different subclasses are equal
// when drillable and id match.
if (!(obj is AbstractMokuHierarchy))
{
return false;
}
AbstractMokuHierarchy other = (AbstractMokuHierarchy) obj;
if (this.drillable == null)
{
if (other.drillable != null)
{
return false;
}
}
else if (!(this.drillable.Equals(other.drillable)))
{
return false;
}
if (id == null)
{
if (other.id != null)
{
return false;
}
}
else if (!id.Equals(other.id))
{
return false;
}
return true;
}

// Bridge for getLevel(int) under the provider return type; subclasses that list
// IProviderHierarchy again route their explicit implementation through it.
[IKVM.Attributes.NameSig("getLevel", "(I)Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel;")]
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
public virtual IProviderLevel __nb354d1d44e4c676c33199c62(int number)
{
return getLevel(number);
}

IProviderLevel IProviderHierarchy.getLevel(int level)
{
// Callers that use the IProviderHierarchy interface end up in the virtual getLevel(int), so a
// subclass overriding getLevel changes both paths.
return __nb354d1d44e4c676c33199c62(level);
}
}
}
