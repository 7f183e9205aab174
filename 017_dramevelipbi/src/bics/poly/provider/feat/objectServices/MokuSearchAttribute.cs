/*
 * Java-style enum of search attributes with two constants, TITLE and NAME. Each constant carries a
 * text constant in addition to its enum name and ordinal. The method "of" maps an OsAttributeType
 * by checking its ToString result against that text constant; valueOf looks up the enum name
 * instead.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.objectServices {

using System;
using System.Runtime.CompilerServices;

using IllegalArgumentException = java.lang.IllegalArgumentException;
using OsAttributeType       = dramevel.ip.bi.bics.objectservices.generic.OsAttributeType;

//*!
//* !Program MokuSearchAttribute
//*
//*! Use to set search context.
//*!*/
public sealed class MokuSearchAttribute : java.lang.Enum
{
  [MethodImpl(MethodImplOptions.NoInlining)]
  private MokuSearchAttribute(string enum_name, int num, string constant) 
  : base(enum_name, num)
  {
    this.constant = constant;
    GC.KeepAlive(this);
  }

  public static MokuSearchAttribute TITLE
  {
    get
    {
      return MokuSearchAttribute.titleInstance;
    }
  }

  public static MokuSearchAttribute NAME
  {
    get
    {
      return MokuSearchAttribute.nameInstance;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static MokuSearchAttribute[] values()
  {
    // Returns a fresh copy on each call, so callers cannot change the shared array.
    MokuSearchAttribute[] source = MokuSearchAttribute.allValues;
    MokuSearchAttribute[] result = new MokuSearchAttribute[source.Length];
    java.lang.System2.arraycopy((object) source, 0, (object) result, 0, source.Length);
    return result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static MokuSearchAttribute of(OsAttributeType attribute) 
  {
    MokuSearchAttribute[] all = values();
    int length = all.Length;
    for (int index = 0; index < length; ++index) {
      MokuSearchAttribute candidate = all[index];
      if ((object) candidate.constant == (object) attribute.ToString())
        return candidate;
    } // for
    // Reached when no constant matches the attribute's text.
    throw new IllegalArgumentException();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static MokuSearchAttribute valueOf(string s) 
  {
    // Matches the enum names "TITLE" and "NAME", not the stored text constants.
    return (MokuSearchAttribute) (object) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof (MokuSearchAttribute).TypeHandle), s);
  }

internal   static MokuSearchAttribute titleInstance = new MokuSearchAttribute("TITLE", 0, "Title");

internal   static MokuSearchAttribute nameInstance = new MokuSearchAttribute("NAME", 1, "Name");

  /// <summary>
  /// Must be declared after the two instance fields. Static initializers run in textual order, so
  /// moving this line earlier would fill the array with nulls.
  /// </summary>
  private static MokuSearchAttribute[] allValues = new MokuSearchAttribute[] {MokuSearchAttribute.titleInstance, MokuSearchAttribute.nameInstance};

  private readonly string constant;
} // MokuSearchAttribute

} // dramevel.ip.bi.bics.poly.provider.feat.objectServices
