/*
 * Keeps a key and node type fixed at construction, returns them through the overridden getKey and
 * getNodeType, and passes the characteristic on to AbstractTdTupleElementNatural.
 */
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural
{
  public class TdTupleElementNaturalNodeLiteral : AbstractTdTupleElementNatural
  {
    private string key;

    private ITdTupleElementNaturalNodeType nodeType;

    /// <summary>
    /// No argument is checked, so a null key or nodeType is stored and returned as it is.
    /// </summary>
    public TdTupleElementNaturalNodeLiteral(string key, ITdCharacteristicNatural naturalCharacteristic, ITdTupleElementNaturalNodeType nodeType)
      : base(naturalCharacteristic)
    {
      this.key = key;
      this.nodeType = nodeType;
    }

    protected internal override ITdTupleElementNaturalNodeType getNodeType()
    {
      return nodeType;
    }

    protected internal override string getKey()
    {
      return key;
    }
  }
}
