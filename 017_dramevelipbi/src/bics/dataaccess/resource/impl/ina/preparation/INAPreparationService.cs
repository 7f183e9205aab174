/*
 * Provides preparation support for an INA system connection by passing preparation steps to a
 * `PreparationRequestExecutor`. The executor is built on first use from the service's application
 * and the alias of its system description. Both the single-step and list entry points go through
 * that one cached executor. The service always reports that it supports preparation.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation
{
    [Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.bundle.IProviderBundleService"})]
    [Signature("Lcom/sap/ip/bi/bics/service/connection/ina/impl/INASystemService<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/bundle/IProviderBundleService;>;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/bundle/IProviderBundleService;")]
    public class INAPreparationService : global::dramevel.ip.bi.bics.service.connection.ina.impl.INASystemService, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.bundle.IProviderBundleService
    {
        // Created by `getExecutor` on first demand and kept for the life of the service.
        private dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation.PreparationRequestExecutor executor;
        [LineNumberTable(new byte[] {159, 165, 107, 159, 2})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation.PreparationRequestExecutor getExecutor()
            {
          if (this.executor == null)
            {
              INAPreparationService this2 = this;
              this2.executor = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.preparation.PreparationRequestExecutor(this.getApplication(), this.getSystemDescription().getSystemAlias());
          }
          return this.executor;
        }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [LineNumberTable(13)]
      public INAPreparationService()
            {
        }

      // Returns true for every instance, with no check on the connection or system.
      public virtual bool supportsPreparation()
            {
          return true;
        }

      [LineNumberTable(new byte[] {159, 173, 108})]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual void executePreparationStep(dramevel.ip.bi.@base.application.preparation.IPreparationStep step)
            {
            this.getExecutor().executePreparationStep((step));
        }
    
      [LineNumberTable(new byte[] {159, 178, 108})]
      [MethodImpl(MethodImplOptions.NoInlining)]
      [Signature("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/preparation/IPreparationStep;>;)V")]
      public virtual void executePreparationSteps(global::java.util.List steps)
            {
            this.getExecutor().executePreparationSteps((steps));
        }
    
    }
}
