/*
 * Defines three named axis constants (ROWS, COLUMNS, FREE), each recording whether drilling is
 * allowed, and a registry that finds them by name. Alongside them sits an abstract transient
 * hierarchy definition that wraps a provider-side definition. Each GenericAxis constructor call
 * adds the instance to a shared static sorted map, and the static constructor makes those calls at
 * type initialization, so get and getAllConstants see all three axes. TransientHierarchyDefinition
 * passes validation to its provider definition and keeps one attached hierarchy.
 */
using System;

namespace dramevel.ip.bi.@base { namespace application { namespace display { namespace attributes {
public class GenericAxis : global::dramevel.ip.bi.@base.constants.Constant {
  internal static GenericAxis rowsAxis;
  internal static GenericAxis columnsAxis;
  internal static GenericAxis freeAxis;

private readonly bool drill;
/// <summary>
/// Keyed by axis name; a TreeMap, so values come back in name order, and a repeated name replaces
/// the earlier instance.
/// </summary>
private static global::java.util.Map instances;

    internal GenericAxis(string name, bool drill) :
      base(name)
    {
      this.drill = drill;
      // Created lazily here because the static constructor builds the first axis while this field
      // is still null; without the check, the first put would fail.
      if (instances == null) {
        instances = new global::java.util.TreeMap();
      }
      instances.put(name, this);
    }

  public static GenericAxis ROWS
  {
    get
    {
      return rowsAxis;
    }
  }
  public static GenericAxis COLUMNS
  {
    get
    {
      return columnsAxis;
    }
  }
  public static GenericAxis FREE
  {
    get
    {
      return freeAxis;
    }
  }

    /// <summary>
    /// ROWS and COLUMNS allow drilling; FREE does not.
    /// </summary>
    static GenericAxis() {
    rowsAxis = new GenericAxis("ROWS", true);
    columnsAxis = new GenericAxis("COLUMNS", true);
    freeAxis = new GenericAxis("FREE", false);
  }

    public virtual bool isDrillAxis() {
    return this.drill;
  }

    /// <summary>
    /// Returns null for an unregistered name, since Map.get yields null for a missing key.
    /// </summary>
    public static GenericAxis get(string name) {
      return (GenericAxis)instances.get(name);
    }

    public static GenericAxis[] getAllConstants() {
    // Sorted by name, so the three constants come back as COLUMNS, FREE, ROWS rather than in
    // declaration order.
    return (GenericAxis[])instances.values().toArray(new GenericAxis[0]);
  }
} } } } } namespace dramevel.ip.bi.bics.dataaccess.consumer { namespace impl { namespace metadata { namespace transienthierarchies {
public abstract class TransientHierarchyDefinition : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyDefinition, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchySelectionElement {

  internal global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyDefinition providerDefinition;
  private global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy transientHierarchy;
public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType getTransientHierarchyDefinitionType();
  /// <summary>
  /// Exposes the same field as getProviderDefinition; only code in this assembly can replace it.
  /// </summary>
  protected internal global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyDefinition definition {
    get {
      return this.providerDefinition;
    }
    internal set {
      this.providerDefinition = value;
    }
  }

    public TransientHierarchyDefinition(global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyDefinition definition) {
    this.providerDefinition = definition;
  }

    public virtual bool validate() {
    return this.providerDefinition.validate();
  }

  public virtual global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyDefinition getProviderDefinition()
  {
    return this.providerDefinition;
  }

    /// <summary>
    /// Only the first non-null hierarchy is kept and later calls are ignored, while a null argument
    /// leaves the slot open for a later call.
    /// </summary>
    public virtual void setHierarchy(global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy transientHierarchy) {
    if (this.transientHierarchy == null) {
      this.transientHierarchy = transientHierarchy;
    }
  }

  public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy getHierarchy()
  {
    return this.transientHierarchy;
  }
} } } } }
