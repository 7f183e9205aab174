/*
 * Caches the position of one named field in an Nco3Structure so repeated reads can skip a name
 * search. The constructor searches the field metadata of the wrapped table, or of the record when
 * there is no table. getIndex reuses the cached position while the same proxy and component ID are
 * seen. Otherwise it asks the structure to search again.
 */
using System;

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.nco3;

public class Nco3FieldAccessor : IRfcFieldAccessor
{
  private readonly string structureDdicName;
  private readonly string structureFieldDdicName;
  private IRfcProxy rfcProxy;
  private int index;
  /// <summary>
  /// Set once at construction, so any structure whose component ID differs from the original's
  /// leads to a fresh search on every getIndex call.
  /// </summary>
  private readonly int lastComponentId;

  public Nco3FieldAccessor(Nco3Structure structure, string structureFieldDdicName)
  {
    this.structureDdicName = structure.getDDicName();
    this.structureFieldDdicName = structureFieldDdicName;
    this.rfcProxy = structure.mNco3Proxy;
    // When a table is wrapped, the bound and the names both come from the table's field metadata.
    int fieldCount = structure.ncoTable == null ? structure.ncoRecord.Metadata.FieldCount : structure.ncoTable.Metadata.FieldCount;
    int index = 0;
    bool found = false;
    for (; !found && index < fieldCount; ++index)
      found = structure.ncoTable == null ? structure.ncoRecord.Metadata[index].Name.Equals(structureFieldDdicName) : structure.ncoTable.Metadata[index].Name.Equals(structureFieldDdicName);
    // The loop increments index once more after the match, hence the minus one. For a match at
    // position 2: 0 and 1 fail, 2 matches, index becomes 3, and 3 - 1 = 2. No match stores -1.
    this.index = found ? index - 1 : -1;
    this.lastComponentId = structure.getComponentId();
  }

  public string getStructureDDicName() => this.structureDdicName;

  public string getStructureFieldDDicName() => this.structureFieldDdicName;

  /// <summary>
  /// Throws NotSupportedException for a structure with component ID -1 or no proxy. A cached -1
  /// from a failed search is retried on the next call.
  /// </summary>
  internal int getIndex(Nco3Structure structure)
  {
    if (structure.getComponentId() == -1 || structure.mNco3Proxy == null)
      throw new NotSupportedException();
    if (structure.getComponentId() != this.lastComponentId || this.rfcProxy != structure.mNco3Proxy)
    {
      this.rfcProxy = structure.mNco3Proxy;
      this.index = structure.findPosition(this.structureFieldDdicName);
    }
    else if (this.index == -1)
      this.index = structure.findPosition(this.structureFieldDdicName);
    return this.index;
  }
}
