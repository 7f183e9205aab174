/*
 * Base service for INA systems that reach their backend over an HTTP connection taken from the
 * system description. The connection is resolved lazily, either by `getConnection` or by
 * `isApplicable`, through `createConnection`, and is stored in a protected field that subclasses
 * use. Applicability follows from whether a usable HTTP connection could be obtained. Instances
 * are never shareable.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java;
namespace dramevel.ip.bi.bics.service.connection.ina.impl
{
    [Signature("<S::Lcom/sap/ip/bi/base/application/service/ISystemService;>Lcom/sap/ip/bi/base/application/service/base/BaseSystemService<TS;>;")]
    public abstract class INASystemService : dramevel.ip.bi.@base.application.service.@base.BaseSystemService
    {
        private bool applicable;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {0, 107, 162, 108, 102, 130, 107, 130, 108, 112, 155})]
        protected internal virtual bool createConnection()
        {
          if (this.getSystemDescription() == null)
          {
              return false;
          }
          object connection = this.getSystemDescription().getConnection();
          if (connection == null)
          {
              return false;
          }
          if (!(connection is dramevel.ip.bi.bics.service.generic.IHttpConnection))
          {
              return false;
          }
          this.connection = ((dramevel.ip.bi.bics.service.generic.IHttpConnection) connection);
          if (this.connection is dramevel.ip.bi.bics.service.generic.IHttpConnectionDebug)
            {
              ((dramevel.ip.bi.bics.service.generic.IHttpConnectionDebug) this.connection).setConnectionContainer(this.getSystemDescription().getConnectionContainer());
          }
          return true;
        }

      [LineNumberTable(new byte[] {28, 107, 135})]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual global::dramevel.ip.bi.bics.service.generic.IHttpConnection getConnection()
            {
              // Tries to create the connection only while none is stored, so the result can still
              // be null if creation fails. A failed attempt is repeated on the next call.
              if (this.connection == null) {
                  createConnection();
              }
              return this.connection;
        }
    
      protected internal global::dramevel.ip.bi.bics.service.generic.IHttpConnection connection;
      [MethodImpl(MethodImplOptions.NoInlining)]
      [LineNumberTable(new byte[] {159, 166, 102})]
      public INASystemService()
            {
        }

      [MethodImpl(MethodImplOptions.NoInlining)]
      [LineNumberTable(new byte[] {159, 171, 139, 107, 108, 101, 216})]
      public override bool isApplicable()
            {
          // Caches only a true result. While the service is not applicable, each call tries again
          // to create the connection; once the result is true, later calls return it without
          // checking again.
          if (!this.applicable)
            {if (this.connection == null)
            {
                this.applicable = this.createConnection();
            }
            else
            {
                // Reached when a connection was already set, for example by `getConnection`, so
                // applicability becomes true without a new attempt.
                this.applicable = (this.connection != null) ? true : false;
            }}
          return this.applicable;
        }

      public override void initialization()
      {
        }

      /// <summary>
      /// Always false, so the service is never reported as shareable.
      /// </summary>
      public override bool isShareable()
      {
          return false;
        }
    }
}
