/*
 * Wraps a provider design-time key figure as a consumer-side IDtKeyFigure by passing it to the
 * DtObject base.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model {
  public  class DtKeyFigure : DtObject, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtKeyFigure {

        public DtKeyFigure(dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtKeyFigure providerKeyFigure)
            : base(providerKeyFigure) {
        }

   }
}
