/*
 * Records, for one subroutine index, which local variable slots it writes, as one boolean flag per
 * local up to maxLocals.
 */
namespace runtime{
  public class Subroutine {
    int subroutineIndex;
    bool[] localsModified;
    private Subroutine(int subroutineIndex, bool[] localsModified) {
      this.subroutineIndex = subroutineIndex;
      this.localsModified = localsModified;
    }
    public Subroutine(int subroutineIndex, int maxLocals) {
      this.subroutineIndex = subroutineIndex;
      localsModified = new bool[maxLocals];
    }
    public int SubroutineIndex { get { return subroutineIndex; } }
    /// <summary>
    /// Returns the flags array itself, so a caller's changes affect this subroutine.
    /// </summary>
    public bool[] LocalsModified { get { return localsModified; } }
    /// <summary>
    /// Throws IndexOutOfRangeException when local is negative or not below maxLocals.
    /// </summary>
    public void SetLocalModified(int local) { localsModified[local] = true; }
    /// <summary>
    /// Clones the flags array, so changes to the copy and to the original stay independent.
    /// </summary>
    public Subroutine Copy() { return new Subroutine(subroutineIndex, (bool[])localsModified.Clone()); }
  }
}
