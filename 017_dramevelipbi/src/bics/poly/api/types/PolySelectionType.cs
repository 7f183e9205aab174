/*
 * Java-style enumeration with exactly two constants, VALUE at ordinal 0 and VARIABLE at ordinal 1,
 * created once by the static constructor. The properties return the stored instances, values hands
 * out a fresh copy of the array and valueOf resolves a name through java.lang.Enum.valueOf; the
 * nested __Enum repeats the same ordinals as a plain .NET enum.
 */
namespace dramevel.ip.bi.bics.poly.api.types{
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Synchronized)]
    [IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolySelectionType;>;")]
    public  sealed class PolySelectionType : java.lang.Enum
    {
  internal static  PolySelectionType valueInstance;

  internal static  PolySelectionType variableInstance;

  /// <summary>
  /// Master list in ordinal order; values() copies it so callers cannot reorder or replace the
  /// constants.
  /// </summary>
  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
  private static PolySelectionType[] allValues;

  /// <summary>
  /// The body is empty; calling it is enough to run the static constructor, because C# runs a
  /// type's explicit static constructor before any of its static members is used.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [System.Runtime.CompilerServices.SpecialName]
  public static  void ensureInitialized()
  {
    
  }

  public static  PolySelectionType VALUE
  {
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
    [IKVM.Attributes.HideFromJava]
    get
    {
      return valueInstance;
    }

  }

  public static  PolySelectionType VARIABLE
  {
    [IKVM.Attributes.HideFromJava]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
    get
    {
      return variableInstance;
    }

  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(3)]
  private  PolySelectionType(string name, int ordinal) : base(name, ordinal)
  {
    
System.GC.KeepAlive(this);
  }

  [IKVM.Attributes.LineNumberTable(new byte[]{159, 146, 112, 16})]
  static PolySelectionType()
  {
    valueInstance = new PolySelectionType("VALUE", 0);
    variableInstance = new PolySelectionType("VARIABLE", 1);
    // Must come after both assignments, because VALUE and VARIABLE read the fields that were just
    // set.
    allValues = new PolySelectionType[]{VALUE, VARIABLE};
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(1)]
  public static  PolySelectionType[] values()
  {
    PolySelectionType[] source = allValues;
    int length = source.Length;
    PolySelectionType[] copy = new PolySelectionType[length];
    // Example: the copy holds VALUE then VARIABLE, and writing into it leaves allValues unchanged.
    java.lang.System2.arraycopy(source, 0, copy, 0, length);
    return copy;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(1)]
  public static  PolySelectionType valueOf(string s)
  {
    // Matching is by exact constant name, so "VALUE" is found but "value" is not; an unknown name
    // raises IllegalArgumentException.
    return (PolySelectionType) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.api.types.PolySelectionType).TypeHandle), s);
  }

[System.Serializable]
[IKVM.Attributes.HideFromJava]
public enum __Enum : int
{
/// <summary>
/// Equals the ordinal given to the constant of the same name in the static constructor.
/// </summary>
VALUE=0,
VARIABLE=1
}
    }
}
