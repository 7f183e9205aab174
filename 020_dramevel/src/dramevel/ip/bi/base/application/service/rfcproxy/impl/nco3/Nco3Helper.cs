/*
 * Finds a field's position in an NCo structure by exact, case-sensitive name, returning the first
 * match or -1.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.nco3;

public class Nco3Helper
{
  public static int IndexOfField(string iFieldName, SAP.Middleware.Connector.IRfcStructure jcoRecord)
  {
    int fieldCount = jcoRecord.Metadata.FieldCount;
    for (int index = 0; index < fieldCount; ++index)
    {
      if (jcoRecord.Metadata[index].Name.Equals(iFieldName))
        return index;
    }
    return -1;
  }
}
