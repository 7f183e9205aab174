/*
 * Ties the condition to MokuQueryView: the single constructor takes a MokuQueryView and passes it
 * to AbstractMokuQvCondition, adding no state or behaviour.
 */
using dramevel.ip.bi.bics.poly.provider.qv;
using java;

namespace dramevel.ip.bi.bics.poly.provider.feat.condition.qv
{
 [IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/poly/provider/feat/condition/qv/AbstractMokuQvCondition<Lcom/sap/ip/bi/bics/p" +
  "oly/provider/qv/MokuQueryView;>;")]
 public class MokuQvCondition : AbstractMokuQvCondition
 {

  [IKVM.Attributes.LineNumberTable(new byte[] {159, 150, 103})]
  public MokuQvCondition(MokuQueryView qv)
    : base((MokuQueryView) qv)
  {
  }
 }
}
