/*
 * Serves as the abstract base for one info object of an INA query view. It holds the owning query
 * view, the key and text attributes and their value types, and a cache of members keyed by name.
 * Members go into the cache through addMemberToCache and come out of getCachedMember, either by
 * key or by text, or through the active hierarchy. It builds selection components bound to itself
 * and lazily creates presentation lists and a member-access sorting, listening to the component
 * lists and sortings it creates. Date and time masks come from the query view's application
 * properties. Subclasses supply member retrieval, capabilities, special members and event
 * handling.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util;
using dramevel.ip.bi.bics.json.api;

using Range = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange;
using RangeComponentList = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList;
using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
using ComponentType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview {

 /// <summary>
 /// Abstract: subclasses must implement member retrieval, naming, capability checks, onEvent and
 /// supportsSpecialMembers, which the concrete methods here call.
 /// </summary>
 [ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport", "dramevel.ip.bi.base.event.IEventListener", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport"})]
 public abstract class INAInfoObject : EventSource, IProviderInfoObject, IProviderMdInfoObject, IObject, IProviderPresentationSupport, IProviderMdPresentationSupport, IEventListener, IProviderMemberAccessSupport, IProviderMdMemberAccessSupport, IProviderCapability, IProviderMemberAccessCacheSupport, IProviderSelectionStateSupport
 {
     // Runs the static initializer of this class.
     [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
     [global::System.Runtime.CompilerServices.SpecialName]
     public static void ud()
     {
     }

  // Used by getPresentations when members have no text: KEY then DISPLAY_KEY. The same list
  // instance is handed to every caller.
  private static List PRESENTATIONS_KEY;    

  // Same two entries as PRESENTATIONS_KEY followed by TEXT, returned by getPresentations when
  // members have text.
  public static List PRESENTATIONS_KEY_TEXT;    

  [LineNumberTable(new byte[]{159, 191, 107, 112, 112, 107, 112, 112, 112})]
  static INAInfoObject()
  {
   // The initial capacities 2 and 3 match the number of entries each list receives.
   PRESENTATIONS_KEY=(new ArrayList(2));
   PRESENTATIONS_KEY.add((Presentation.KEY));
   PRESENTATIONS_KEY.add((Presentation.DISPLAY_KEY));
   PRESENTATIONS_KEY_TEXT=(new ArrayList(3));
   PRESENTATIONS_KEY_TEXT.add((Presentation.KEY));
   PRESENTATIONS_KEY_TEXT.add((Presentation.DISPLAY_KEY));
   PRESENTATIONS_KEY_TEXT.add((Presentation.TEXT));
  }

  // The constructor creates this list empty, and no method shown here adds to it.
  protected internal List capabilities;    //@Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")

  // Assigned once by the constructor. Session anchor, date and time masks and property lookups all
  // go through it, so a null selector makes those calls throw.
  [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
  private INAQueryView selector;    

  // Set to true by the constructor and returned unchanged by supportsSelectionState.
  protected internal bool uc;    

  //@Signature("Ljava/util/HashMap<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")
  private HashMap memberCache;    

  // Filled from the "KeyAttribute" JSON entry. It stays null when that entry is absent or when
  // only the selector constructor runs.
  protected internal string keyAttribute;    

  protected internal string textAttribute;    

  // Read only by getMemberValueType for the TEXT presentation, and only when it is non-null.
  protected internal ValueType textAttributeValueType;    

  // Fallback value type for every presentation other than TEXT, and for TEXT when no text type is
  // set.
  protected internal ValueType memberValueType;    

  //@Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")
  private List memberAccessPresentations;    

  // Created on first use by getMemberAccessSorting.
  protected internal INAQvSorting memberAccessSorting;    

  protected internal INAQvCharacteristicMember nullMember;    

  protected internal INAQvCharacteristicMember emptyMember;    

  //@Signature("Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IAccessMode;>;")
  protected internal IModifiableList memberAccessModes;    

  // Always asks for DISPLAY_KEY, so the text value type is never returned here.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(119)]
  public virtual ValueType getMemberValueType()
  {
   return getMemberValueType(Presentation.DISPLAY_KEY);
  }

  [HideFromReflection]
  public abstract bool haveMembersText();

  // Reads the date mask from the application properties; convertDateBasedKeys passes it to the
  // converter.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(343)]
  public virtual string getCurrentDateFormat()
  {
   return getQueryView().getApplication().getProperties().getStringValue(ApplicationProperties.PROPERTY_DATE_FORMAT_MASK);
  }

  [HideFromReflection]
  public abstract string getName();

  [HideFromReflection]
  public abstract List getMembers();

  public abstract bool isStructure();

  // Unlike the date and time masks, this value is delegated to the query view itself.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(363)]
  public virtual string getCurrentDateTimeFormat()
  {
   return getQueryView().getCurrentDateTimeFormat();
  }

  public virtual INAQueryView getQueryView()
  {
   return selector;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(351)]
  public virtual string getCurrentTimeFormat()
  {
   return getQueryView().getApplication().getProperties().getStringValue(ApplicationProperties.PROPERTY_TIME_FORMAT_MASK);
  }

  // haveMembersText is evaluated on every call. The shared static lists are returned, so a caller
  // adding to them changes the result for all info objects.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(new byte[]{160, 75, 107, 134})]
  //@Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")
  public virtual List getPresentations()
  {
   if (haveMembersText())
   {
    return PRESENTATIONS_KEY_TEXT;
   }
   else
   {
    return PRESENTATIONS_KEY;
   }
  }

  // Every returned component is bound to this object. The three single-value types share INARange,
  // which is told the type. CHARACTERISTIC_SELECTION goes through createSelectionComponentList so
  // that the list gets a listener. Any other type throws IllegalArgumentException naming the type.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(new byte[]{160, 98, 127, 2, 104, 98, 107, 105, 107, 103, 98, 107, 103, 130})]
  public virtual IProviderComponent createSelectionComponent(ComponentType componentType)
  {
   if (componentType == ComponentType.SINGLE_MEMBER || componentType == ComponentType.RANGE || componentType == ComponentType.INTERVAL)
   {
    Range range = new Range(this, componentType);
    return range;
   }
   if (componentType == ComponentType.CHARACTERISTIC_SELECTION)
   {
    return createSelectionComponentList();
   }
   if (componentType == ComponentType.UNION)
   {
    INAUnion union = new INAUnion(this);
    return union;
   }
   if (componentType == ComponentType.INTERSECT)
   {
    INAIntersect intersect = new INAIntersect(this);
    return intersect;
   }
   throw new IllegalArgumentException((new StringBuilder()).append("Illegal ComponentType ").append(componentType.getName()).ToString());
  }

  public virtual string getKeyAttribute()
  {
   return keyAttribute;
  }

  public virtual string getTextAttribute()
  {
   return textAttribute;
  }

  // The first member stored under a name wins, and later members with the same name are ignored.
  // This uses the field directly, so it relies on the constructor having created the map.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(new byte[]{160, 215, 118, 147})]
  public virtual void addMemberToCache(IProviderInfoObjectMember member)
  {
   if (!memberCache.containsKey(member.getName()))
   {
    memberCache.put(member.getName(), member);
   }
  }

  // Creates an empty capability list and member cache. The key and text attributes remain null.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(new byte[]{37, 232, 49, 203, 231, 76, 103, 107})]
  protected internal INAInfoObject(INAQueryView selector)
  {
   this.capabilities=(new ArrayList());
   uc=true;
   this.selector=selector;
   memberCache=(new HashMap());
  }

  // For example, TEXT with a text type set returns that type, while KEY returns memberValueType
  // even when a text type exists.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(new byte[]{78, 118, 135})]
  public virtual ValueType getMemberValueType(Presentation presentation)
  {
   if (presentation == Presentation.TEXT && textAttributeValueType != null)
   {
    return textAttributeValueType;
   }
   return memberValueType;
  }

  // Registers this object for LIST_CHANGED, so changes to the list reach the subclass's onEvent.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(new byte[]{160, 115, 109, 108})]
  public virtual RangeComponentList createSelectionComponentList()
  {
   RangeComponentList componentList = new RangeComponentList(getSessionAnchor(), this);
   componentList.registerEventListener(EventTypes.LIST_CHANGED, this);
   return componentList;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(207)]
  public override ISessionAnchor getSessionAnchor()
  {
   return selector.getSessionAnchor();
  }

  // getString is called only after has confirms the entry, so a missing entry leaves the attribute
  // null instead of failing.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(new byte[]{43, 105, 112, 145, 112, 145})]
  public INAInfoObject(INAQueryView selector, IJsonObject jsonObject) : this(selector)
  {
   if (jsonObject.has("KeyAttribute"))
   {
    keyAttribute=jsonObject.getString("KeyAttribute");
   }
   if (jsonObject.has("TextAttribute"))
   {
    textAttribute=jsonObject.getString("TextAttribute");
   }
  }

  // Only CALENDAR_DAY keys are rewritten; every other value type returns the name unchanged. The
  // trailing midnight time is stripped first. The converter's result with the current date mask
  // wins when it is non-null. Otherwise an eight-digit key is split, so "12345678" becomes
  // "1234-56-78", and slashes become dashes.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(new byte[]{85, 203, 102, 150, 108, 182, 109, 102, 130, 102, 108, 159, 40, 178})]
  public virtual string convertDateBasedKeys(ValueType valueType, string name)
  {
   if (valueType == ValueType.CALENDAR_DAY)
   {
    string time = " 00:00:00";
    // Java's matches needs the whole string to match, so the pattern ".* 00:00:00" accepts the
    // time only as a suffix.
    string regex = (new StringBuilder()).append(".*").append(time).ToString();
    if (java.lang.String.instancehelper_matches(name, regex))
    {
     // Removes exactly the nine characters of the " 00:00:00" suffix.
     name=name.Substring(0, name.Length - time.Length);
    }
    string regular = INAConverter.checkAndTransformDateFormat(name, getCurrentDateFormat());
    if (regular != null)
    {
     return (regular);
    }
    // The pattern matches only strings of exactly eight digits; anything longer or shorter keeps
    // its form.
    string dataStr = "\\d\\d\\d\\d\\d\\d\\d\\d";
    if (java.lang.String.instancehelper_matches(name, dataStr))
    {
     name=(new StringBuilder()).append(name.Substring(0, 4)).append("-").append(name.Substring(4, 2)).append("-").append(name.Substring(6, 2)).ToString();
    }
    // This runs even when the eight-digit rule did not apply, so for example "a/b" becomes "a-b".
    name=name.Replace("/", "-");
   }
   return name;
  }

  // The list is built once, so a later change in haveMembersText does not alter it. DISPLAY_KEY
  // always comes first, and TEXT is added only when members have text.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(new byte[]{112, 107, 107, 113, 107, 177})]
  public virtual List getMemberAccessPresentations()
  {
   if (memberAccessPresentations == null)
   {
    memberAccessPresentations=(new ArrayList());
    memberAccessPresentations.add((Presentation.DISPLAY_KEY));
    if (haveMembersText())
    {
     memberAccessPresentations.add((Presentation.TEXT));
    }
   }
   return memberAccessPresentations;
  }

  // Both retrievePresentations overloads do nothing in the base class.
  public virtual void retrievePresentations(Collection presentations, Collection members)
  {
  }

  public virtual void retrievePresentations(Collection presentations)
  {
  }

  // The base class reports 0 for every presentation.
  public virtual int getPresentationLength(Presentation presentation)
  {
   return 0;
  }

  public virtual bool isCompound()
  {
   return false;
  }

  public virtual bool isDocumentRelevant()
  {
   return false;
  }

  public virtual bool supportsSelectionState()
  {
   return uc;
  }

  // Created once and registered for STATE_CHANGED, so sorting changes reach onEvent.
  // INAQvSorting.isw is called just before the constructor.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(new byte[]{160, 127, 107, 123, 145})]
  public virtual IProviderSorting getMemberAccessSorting()
  {
   if (memberAccessSorting == null)
   {
    INAQvSorting.isw();
    memberAccessSorting=(new INAQvSorting(this, Sorting.Type.MEMBERS, PresentationType.MEMBER_ACCESS));
    memberAccessSorting.registerEventListener(EventTypes.STATE_CHANGED, this);
   }
   return memberAccessSorting;
  }

  // Compatibility depends on the name alone. A null other, or a null name from other, throws.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(255)]
  public virtual bool isCompatible(IProviderInfoObject other)
  {
   return other.getName().Equals(getName());
  }

  public virtual Selection.SelectionPresentationType getDefaultSelectorPresentation()
  {
   return null;
  }

  // Lookup order: a null value returns null. An active hierarchy on a non-structure delegates to
  // the hierarchy through a cast to INAQvHierarchyCharacteristic. KEY and DISPLAY_KEY look the
  // value up by name. TEXT scans every cached member. Any other presentation returns null.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(new byte[]{160, 166, 102, 162, 118, 149, 118, 127, 1, 150, 113, 146, 107, 108, 226, 70, 120, 113, 9, 232, 70, 102, 162, 118, 118, 137, 127, 2, 201})]
  public virtual IProviderInfoObjectMember getCachedMember(string value, Presentation presentation)
  {
   if (value == null)
   {
    return null;
   }
   if (INAQvHierarchy.hasActiveHierarchy(this) && !isStructure())
   {
    return ((INAQvHierarchy)((INAQvHierarchyCharacteristic)this).getHierarchy()).getCachedMember(value, presentation);
   }
   if (presentation == Presentation.KEY || presentation == Presentation.DISPLAY_KEY)
   {
    // An empty value maps to the "##" entry when one exists; otherwise it falls through to a plain
    // lookup of "".
    if (value.Length == 0 && getMemberCache().containsKey("##"))
    {
     return (IProviderInfoObjectMember) getMemberCache().get("##");
    }
    if (getMemberCache().containsKey((value)))
    {
     return (IProviderInfoObjectMember) getMemberCache().get((value));
    }
   }
   else if (presentation == Presentation.TEXT)
   {
    // This is a linear scan, because the cache is keyed by name, not by text.
    Iterator iterator=getMemberCache().values().iterator();
    IProviderInfoObjectMember result=null;
    while (iterator.hasNext())
    {
     IProviderInfoObjectMember member=(IProviderInfoObjectMember) iterator.next();
     // Members whose text is null never match, since the comparison is made on the non-null value.
     if (value.Equals(member.getText()))
     {
      // result holds the best match so far and is null before the first match. Among several
      // members with equal text, the lexicographically first one is kept.
      result=getFirstLexicographicalMember((member), result);
     }
    }
    if (result != null)
    {
     return result;
    }
    else if (supportsSpecialMembers() && supportsLiterals())
    {
     // Special members are tried only when both supportsSpecialMembers and supportsLiterals are
     // true. In the base class getNullMember throws UnsupportedOperationException, so this branch
     // relies on a subclass override.
     if (value.Equals(getNullMember().getText()))
     {
      return getNullMember();
     }
     else if (getEmptyMember() != null && value.Equals(getEmptyMember().getText()))
     {
      return getEmptyMember();
     }
    }
   }
   return null;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(new byte[]{160, 221, 107})]
  internal virtual void resetCache()
  {
   // This uses the field directly, unlike getMemberCache, which recreates a missing map.
   memberCache.clear();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(new byte[]{160, 253, 102, 120, 108, 103, 232, 61, 232, 69})]
  //@Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderCharacteristicMember;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/selection/INARange;>;")
  public virtual List getMembersSelection(List members)
  {
   // Each member becomes its own SINGLE_MEMBER range, in input order, with no union around them.
   // An empty input gives an empty list.
   ArrayList comps=(new ArrayList());
   Iterator iter=members.iterator();
   while (iter.hasNext())
   {
    IProviderCharacteristicMember member=(IProviderCharacteristicMember) iter.next();
    Range range=(new Range(this, ComponentType.SINGLE_MEMBER));
    range.set((member));
    comps.add((range));
   }
   return comps;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(391)]
  [NameSig("toString", "()Ljava.lang.String;")]
  public override string ToString()
  {
   // String concatenation and logging therefore show the subclass's getName result.
   return getName();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(new byte[]{160, 158, 107, 139})]
  //@Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")
  public virtual Map getMemberCache()
  {
   // The map is recreated here if it is null, so this accessor never returns null.
   if (memberCache == null)
   {
    memberCache=(new HashMap());
   }
   return memberCache;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(325)]
  private IProviderInfoObjectMember getFirstLexicographicalMember(IProviderInfoObjectMember member1, IProviderInfoObjectMember member2)
  {
   // Ties among equal texts are settled by ObjectSorting, which picks one of the two members.
   return (IProviderInfoObjectMember) ObjectSorting.getFirstLexicographicalMember((member1), (member2));
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(384)]
  public virtual bool supportsLiterals()
  {
   // Falls back to false when the property is not set.
   return getQueryView().getApplication().getProperties().getBooleanValue("PROPERTY_LITERAL_SINGLE_MEMBER_SELECTIONS_VARIABLES_HANA", false);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(264)]
  public IProviderInfoObjectMember getNullMember()
  {
   // Forwards to the bridge method, which throws UnsupportedOperationException unless a subclass
   // overrides it.
   return __ne67d20c0ad4e2a0b8d61a64d();
  }

  // Subclasses give the null member with their own type through getNullMember and implement
  // this bridge with the interface type.
  [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
  public virtual IProviderInfoObjectMember __ne67d20c0ad4e2a0b8d61a64d()
  {
   throw new UnsupportedOperationException();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(268)]
  public IProviderInfoObjectMember getEmptyMember()
  {
   // Forwards to the empty-member bridge, which likewise throws in the base class.
   return __n4ea42f658bb8558701993f92();
  }

  [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
  public virtual IProviderInfoObjectMember __n4ea42f658bb8558701993f92()
  {
   throw new UnsupportedOperationException();
  }

  [HideFromReflection]
  public abstract List getSupportedCapabilities();

  [MethodImpl(MethodImplOptions.NoInlining)]
  [LineNumberTable(250)]
  public virtual INAQvLiteralMember createPresentationLiteralMember()
  {
   // Creates a new literal member bound to this object on every call.
   return new INAQvLiteralMember(this);
  }

  [HideFromReflection]
  public abstract bool supports(CapabilityBase capability);

  [HideFromReflection]
  public abstract IProviderInfoObjectMember getMember(string name);

  [HideFromReflection]
  public abstract List getMembers(List values);

  [HideFromReflection]
  public abstract List getMembers(int nrOfMembers);

  [HideFromReflection]
  public abstract List getMembers(IProviderComponent memberSelection);

  [HideFromReflection]
  public abstract List getMembers(IProviderComponent memberSelection, int nrOfMembers);

  [HideFromReflection]
  public abstract List getMembers(IProviderSelection memberSelection, IProviderComponent categorySelection);

  [HideFromReflection]
  public abstract List getMembers(IProviderSelection memberSelection, IProviderComponent categorySelection, int nrOfMembers);

  [HideFromReflection]
  public abstract IProviderSelectionCapabilities getMemberAccessSelectionCapabilities();

  [HideFromReflection]
  public abstract IProviderSelectionCapabilities getSelectionStateCapabilities();

  protected internal abstract bool supportsSpecialMembers();

  public abstract string getInaName();

  [HideFromReflection]
  public abstract string getAlternativeName();

  [HideFromReflection]
  public abstract string getText();

  [HideFromReflection]
  public abstract bool hasAlternativeName();

  [HideFromReflection]
  public abstract void onEvent(IEvent event_);

  [HideFromReflection]
  public abstract string getBaseInfoObjectName();

  // Interface callers are forwarded to the public method, so they also get a list with this object
  // registered as a listener.
  [HideFromJava]
  IProviderComponentList IProviderMemberAccessSupport.createSelectionComponentList()
  {
   return createSelectionComponentList();
  }

  [HideFromJava]
  IProviderLiteralMember IProviderMemberAccessSupport.createPresentationLiteralMember()
  {
   // Forwards to the public method, so interface callers receive a new literal member bound to
   // this object.
   return createPresentationLiteralMember();
  }
 }

}
