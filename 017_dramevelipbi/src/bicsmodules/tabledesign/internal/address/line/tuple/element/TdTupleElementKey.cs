/*
 * Key that pairs a tuple element with a line index, so the same element on different lines gives
 * different map entries. equals and hashCode use the same two fields and stay consistent.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element {

using System;
using System.Runtime.CompilerServices;

//*!
//* !Program TdTupleElementKey
//*
//*!* Tuple element key.
//*!*
//*!* <p>
//*!* Key used in map with <code>TdLineHashKey</code> Map to represent a unique Tuple
//*!* Element Node within the query's slice node structure.
//*!* </p>
//*!*/
public class TdTupleElementKey : java.lang.Object
{
  [MethodImpl(MethodImplOptions.NoInlining)]
public override int hashCode()
  {
    int result = 1;
    result = (int)(31 * result) + (this.element != null ? ((java.lang.Object) this.element).GetHashCode() : 0);
    // Worked example: a null element and lineIndex 2 give 31*1+0 = 31, then 31*31+2 = 963.
    result = (int)(31 * result) + this.lineIndex;
    return result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
public override bool equals(object obj)
  {
    if ((object) this == obj)
      return true;

    if (obj == null)
      return false;

    // Requires the exact same runtime class, so a subclass instance never equals a base instance
    // even with equal fields.
    if ((object) this.getClass() !=  (object) java.lang.Object.instancehelper_getClass(obj))
      return false;

    TdTupleElementKey other = (TdTupleElementKey) obj;

    if (this.element == null)
    {
      if (other.element != null)
        return false;
    }
    else if (!((java.lang.Object) this.element).Equals((object) other.element))
      return false;

    if (this.lineIndex != other.lineIndex)
      return false;

    return true;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public TdTupleElementKey(ITdTupleElementNatural element, int lineIndex) 
  {
    this.element = element;
    this.lineIndex = lineIndex;
  }

private readonly  ITdTupleElementNatural element;

private readonly  int lineIndex;
} // TdTupleElementKey

} // dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.element
