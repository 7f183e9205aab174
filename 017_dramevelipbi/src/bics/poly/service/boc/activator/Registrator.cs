/*
 * Registers the connection-service implementation for the BOC variant when the poly registrator is
 * initialized.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using ikvm.runtime;

using java;
using java.lang;
using java.util;


//namespace: dramevel.ip.bi.bics.poly.service.boc.activator
namespace dramevel.ip.bi.bics.poly.service.boc.activator
{
    public class Registrator : dramevel.ip.bi.bics.poly.service.@base.service.AbstractPolyRegistrator
    {

        [LineNumberTable(new byte[] { 159, 160, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Registrator(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase) : base(activatorBase) { }


        [LineNumberTable(new byte[] { 159, 165, 122 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initialize()
        {
            // Maps the pair IPOLY_CONNECTION_SERVICE and BOC to ProvisionedBoclyServiceGateway.
            // The class is handed over as the Java Class object obtained from its .NET type
            // handle.
            addPolyImplementation(
                "IPOLY_CONNECTION_SERVICE",
                "BOC",
                (( Class)ikvm.runtime.Util.getClassFromTypeHandle( typeof(dramevel.ip.bi.bics.poly.service.boc.service.ProvisionedBoclyServiceGateway).TypeHandle )));
        }
    } //class: Registrator

} //namespace: dramevel.ip.bi.bics.poly.service.boc.activator
