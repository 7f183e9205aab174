/*
 * Registers the BICS bundle's service descriptions, its metadata provider and a sample master-data
 * customer exit with RegistratorBase, each under a fixed string key. initialize makes the five
 * registrations. collectRsAdminParameters reports the single RSAdmin parameter this bundle
 * contributes.
 */
using ikvm.@internal;
using ikvm.runtime;

using java;
using java.lang;
using java.io;
using java.nio;
using java.util;

using dramevel.ip.bi.@base.bundle;
using dramevel.ip.bi.@base.bundle.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter;
using dramevel.ip.bi.md.bics;
using IKVM.Attributes;


namespace dramevel.ip.bi.bundle.bics
{
    public class Registrator : dramevel.ip.bi.@base.bundle.impl.RegistratorBase
    {
		[LineNumberTable(new byte[]{159, 168, 103})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Registrator(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase) : base(activatorBase)
        {
        }
		
		[LineNumberTable(new byte[]{159, 174, 149, 149, 149, 149, 117})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void initialize()
        {
            // Each key is paired with a java.lang.Class obtained from the .NET type through
            // ikvm.runtime.Util.getClassFromTypeHandle. The base class therefore receives classes,
            // not instances.
            addServiceDescription("BICS_QUERY_VIEW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.queryview.QvServiceDescription).TypeHandle));
            addServiceDescription("BICS_BLENDED_QUERY_VIEW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.impl.BlendedQvServiceDescription).TypeHandle));
            // The metadata provider is registered under the key "BICS" through addMetadata, not as
            // a service description.
            addMetadata("BICS", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.md.bics.BicsMetadataProvider).TypeHandle));
            // The sample master-data exit is registered through addCustomerExit, separately from
            // services and metadata.
            addCustomerExit("BICS_MD_EXTENSION_SAMPLE_SIMPLE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.samples.simple.SimpleMasterDataExit).TypeHandle));
            // This is the third service description, next to the two query view ones registered
            // above.
            addServiceDescription("VIEW_STATE_CONVERTER_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.ViewStateConverterServiceDescription).TypeHandle));
        }

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/rsadmin/RSAdminParameter;>;")]
        [LineNumberTable(new byte[]{159, 187, 102, 108})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override List collectRsAdminParameters()
        {
            // A new list is built on each call, so callers may change it without affecting later
            // calls.
            List rsAdminParameters = new ArrayList();
            // PROPERTY_RESULT_OPTIMIZATION is the only parameter this bundle contributes.
            rsAdminParameters.add((object) dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.PROPERTY_RESULT_OPTIMIZATION);
            return rsAdminParameters;
        }
    }
}
