/*
 * Turns selection components into the filter lists applied to a result set. Both public
 * getInstance overloads lead to the private four-argument getInstance. That method walks the
 * components and uses extractComponents to make filters from the valid ones. It checks that each
 * component's filters share at most one hierarchy. It then files the resulting list as a dimension
 * (dynamic) filter list or a measure filter list. The query-view overload also turns the optional
 * selection space into fixed filters via convertToFilters. equals and hashCode compare only the
 * dynamic list, the measure flag and the measure list.
 */
namespace dramevel.ip.bi.bics.poly.provider.conn.request.filter {

using System;
using System.Runtime.CompilerServices;

using IllegalStateException = java.lang.IllegalStateException;
using ArrayList  = java.util.ArrayList;
using Collections = java.util.Collections;
using Iterator   = java.util.Iterator;
using List       = java.util.List;
using PolyHierarchicalFilteringOption = dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption;
using IPolyDimension                  = dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension;
using IPolyMeasureStructure             = dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure;
using IMokuComponent           = dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponent;
using IMokuComponentBase       = dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponentBase;
using IMokuComponentList       = dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuComponentList;
using IMokuFilterComposite     = dramevel.ip.bi.bics.poly.provider.feat.selection.IMokuFilterComposite;
using MokuSelection             = dramevel.ip.bi.bics.poly.provider.feat.selection.MokuSelection;
using IMokuDrillable      = dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable;
using IMokuHierarchy      = dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy;
using IMokuQueryView = dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView;

//*!
//* !Program MokuFilterComposite
//*
//* Holds the Dynamic and Fixed filters to be applied to the result set.
//*!*/
public class MokuFilterComposite : java.lang.Object, IMokuFilterComposite
{
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static IMokuFilterComposite getInstance(List componentList, PolyHierarchicalFilteringOption hierarchyOption, bool returnMeasureFilters)
  {
    int withMeasureFilters = returnMeasureFilters ? 1 : 0;
    // Callers of this overload supply no selection space, so the fixed filter list is always
    // empty.
    List emptyList = Collections.emptyList();
    {IMokuFilterComposite __ret = MokuFilterComposite.getInstance(componentList, emptyList, hierarchyOption, withMeasureFilters != 0);return __ret;}
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static IMokuFilterComposite getInstance(IMokuQueryView qv)
  {
    // Dynamic filters come from the components of the selection state's cartesian product.
    List components = qv.getSelectionState().getCartesianProduct().getComponents();
    MokuSelection selectionSpace = qv.getSelectionSpace();
    // A query view without a selection space gets an empty fixed list; otherwise each component
    // list becomes one MokuFilterList.
    List empty_list = selectionSpace == null ? Collections.emptyList() : MokuFilterComposite.convertToFilters(selectionSpace.getCartesianProduct().getComponents());
    // This path never collects measure filter lists (false below), although hasMeasureFilters can
    // still report that a measure component was seen.
    PolyHierarchicalFilteringOption all_DESCENDANTS = PolyHierarchicalFilteringOption.MATCHED_NODE_AND_ALL_DESCENDANTS;
    {IMokuFilterComposite __ret = MokuFilterComposite.getInstance(components, empty_list, all_DESCENDANTS, false);return __ret;}
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private static List convertToFilters(List lists)
  {
    var result = new ArrayList();
    var enumeration = lists.iterator();
    while (enumeration.hasNext()) {
        // Every element must be an IMokuComponentList; any other element makes this cast throw.
        var list = (IMokuComponentList) enumeration.next();
        // Fixed filters use the wider option that also includes all parents, unlike the
        // descendants-only option used for dynamic filters.
        var components = extractComponents(list, PolyHierarchicalFilteringOption.ALL_PARENTS_MATCHED_NODE_AND_ALL_DESCENDANTS);
        result.add(new MokuFilterList(components));
    }
    return result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private static IMokuFilterComposite getInstance(List componentList, List fixedFilterList, PolyHierarchicalFilteringOption hierarchyOption, bool returnMeasureFilters)
  {
    int withMeasureFilters = returnMeasureFilters ? 1 : 0;
    ArrayList arrayList = new ArrayList();
    // Stays null unless a measure filter list is actually added; getMeasureFiltersList turns null
    // into an empty list.
    ArrayList arrayList1 = (ArrayList) null;
    // Set for any measure component with valid filters, even when returnMeasureFilters is false
    // and nothing is collected.
    int hasMeasureFilter = 0;
    Iterator enumerator = componentList.iterator();
    while (enumerator.hasNext())
    {
      IMokuComponentBase mokuComponentBase = (IMokuComponentBase) enumerator.next();
      IMokuDrillable infoObject = mokuComponentBase.getInfoObject();
      List list1 = MokuFilterComposite.extractComponents(mokuComponentBase, hierarchyOption);
      // Tracks the single hierarchy for this component. Filters whose hierarchy is null are
      // skipped. For example, filters on H1, null, H1 give H1, while H1 followed by H2 throws
      // below.
      IMokuHierarchy hierarchy = (IMokuHierarchy) null;
      Iterator enumerator1 = list1.iterator();
      while (enumerator1.hasNext())
      {
        MokuFilterWithPresentation filter = (MokuFilterWithPresentation) enumerator1.next();
        IMokuHierarchy hierarchy1 = filter.getHierarchy();
        if (hierarchy1 != null)
        {
          if (hierarchy != null && !hierarchy.Equals((object) hierarchy1))
            throw new IllegalStateException("Cannot Filter on Different Hierarchies at the same time!");
          hierarchy = hierarchy1;
        }
      }
      // A component with no valid filters contributes no list at all, so it is neither a dimension
      // nor a measure filter.
      if (!list1.isEmpty())
      {
        if (infoObject is IPolyMeasureStructure)
        {
          hasMeasureFilter = 1;
          if (withMeasureFilters != 0)
          {
            if (arrayList1 == null)
              arrayList1 = new ArrayList();
            arrayList1.add((object) new MokuDrillableFilterList(infoObject, list1, hierarchy));
          }
        }
        else
        {
          // Only measure structures and dimensions are accepted; any other info object aborts the
          // whole build.
          if (!(infoObject is IPolyDimension))
            throw new IllegalStateException("Unrecognized InfoObject!");
          arrayList.add((object) new MokuDimensionFilterList((IPolyDimension) infoObject, list1, hierarchy));
        }
      }
    }
    {IMokuFilterComposite __ret = new MokuFilterComposite(arrayList, fixedFilterList, arrayList1, hasMeasureFilter != 0);return __ret;}
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private static List extractComponents(IMokuComponentBase componentBase, PolyHierarchicalFilteringOption hierarchyOption)
  {
    ArrayList arrayList = new ArrayList();
    // A component list yields one filter per valid member, built with the given hierarchy option.
    // A single component yields at most one filter, built by the parameterless newFilter, so
    // hierarchyOption is not passed to it.
    if (componentBase is IMokuComponentList)
    {
      Iterator enumerator = ((IMokuComponentList) componentBase).getComponents().iterator();
      while (enumerator.hasNext())
      {
        IMokuComponent mokuComponent = (IMokuComponent) enumerator.next();
        if (mokuComponent.isValid())
        {
          MokuFilterWithPresentation filterWithPresentation = mokuComponent.newFilter(hierarchyOption);
          arrayList.add((object) filterWithPresentation);
        }
      }
    }
    else
    {
      IMokuComponent mokuComponent = (IMokuComponent) componentBase;
      if (mokuComponent.isValid())
        arrayList.add((object) mokuComponent.newFilter());
    }
    return arrayList;
  }

  /// <summary>
  /// Stores the lists as given. measureFilterList may be null, and fixedFilterList is never null on
  /// the paths above.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  private MokuFilterComposite(List dynamicFilterList, List fixedFilterList, List measureFilterList, bool hasMeasureFilters)
  {
    this.dynamicFilterList = dynamicFilterList;
    this.measureFilterList = measureFilterList;
    this.containsMeasureFilters = hasMeasureFilters;
    this.fixedFilterList = fixedFilterList;
  }

  public virtual List getDynamicFiltersList()
  {
    return this.dynamicFilterList;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual List getMeasureFiltersList()
  {
    // Callers never see null here: a composite built without collected measure filters returns an
    // empty list.
    return this.measureFilterList == null ? Collections.emptyList() : this.measureFilterList;
  }

  public virtual bool hasMeasureFilters()
  {
    return this.containsMeasureFilters;
  }

  public virtual List getFixedFiltersList()
  {
    return this.fixedFilterList;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override int hashCode()
  {
    int result = 1;
    result = (int)(31 * result) + (this.dynamicFilterList != null ? ((java.lang.Object) this.dynamicFilterList).GetHashCode() : 0);
    result = (int)(31 * result) + (!this.containsMeasureFilters ? 1237 : 1231);
    result = (int)(31 * result) + (this.measureFilterList != null ? ((java.lang.Object) this.measureFilterList).GetHashCode() : 0);
    return result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override bool equals(object obj)
  {
    if ((object) this == obj)
      return true;
    if (obj == null)
      return false;
    if (!(obj is MokuFilterComposite))
      return false;
    MokuFilterComposite mokuFilterComposite = (MokuFilterComposite) obj;
    if (this.dynamicFilterList == null)
    {
      if (mokuFilterComposite.dynamicFilterList != null)
        return false;
    }
    else if (!((java.lang.Object) this.dynamicFilterList).Equals((object) mokuFilterComposite.dynamicFilterList))
      return false;
    if (this.containsMeasureFilters != mokuFilterComposite.containsMeasureFilters)
      return false;
    if (this.measureFilterList == null)
    {
      if (mokuFilterComposite.measureFilterList != null)
        return false;
    }
    else if (!((java.lang.Object) this.measureFilterList).Equals((object) mokuFilterComposite.measureFilterList))
      return false;
    return true;
  }

/// <summary>
/// Holds one MokuDimensionFilterList per dimension component that has valid filters.
/// </summary>
private readonly  List dynamicFilterList;

  private readonly List measureFilterList;

private readonly  bool containsMeasureFilters;

  /// <summary>
  /// Holds one MokuFilterList per component list of the selection space; it is empty when there is
  /// none.
  /// </summary>
  private readonly List fixedFilterList;
} // MokuFilterComposite

} // dramevel.ip.bi.bics.poly.provider.conn.request.filter
