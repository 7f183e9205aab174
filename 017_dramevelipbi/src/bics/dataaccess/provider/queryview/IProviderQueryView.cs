/*
 * Provider-side query view contract. It extends the provider selector and provider capability
 * contracts and adds access to an axis per Axis value, the result set, the data cells and the
 * query view capabilities. SERVICE_TYPE_QUERY_VIEW registers this contract under the key
 * "BICS_PROVIDER_QUERY_VIEW", together with its description interface and the
 * impl.ProviderQvServiceDescription class.
 */
using System.Collections.Generic;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector", "dramevel.ip.bi" +
        ".bics.dataaccess.provider.base.IProviderCapability" })]
    public interface IProviderQueryView : dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability
    {
        // Built once during static initialization. ServiceType.create receives the key string plus
        // three Class objects obtained from .NET type handles through ikvm.runtime.Util.
        [global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/dataaccess/provide" + "r/queryview/IProviderQueryViewServiceDescription;Lcom/sap/ip/bi/bics/dataaccess" + "/provider/queryview/IProviderQueryView;>;")]
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE_QUERY_VIEW = ServiceType.create("BICS_PROVIDER_QUERY_VIEW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IProviderQueryView).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IProviderQueryViewServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.ProviderQvServiceDescription).TypeHandle));

        // Takes an Axis constant and returns the provider-side axis object for it.
        dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a);

        global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet getResultSet();

        // Per the wildcard in the signature attribute, list elements are IProviderQvDataCell or a
        // subtype of it.
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvData" + "Cell;>;")]
        global::java.util.List getDataCells();

        global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCapabilities getCapabilities();

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            /// <summary>
            /// The same ServiceType object as the interface constant.
            /// </summary>
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE_QUERY_VIEW = IProviderQueryView.SERVICE_TYPE_QUERY_VIEW;
            
            /// <summary>
            /// This constructor has no functional meaning, it just avoids the creation of synthetic constructors.
            /// </summary>
            private __Fields()
            {
            }
        }
    }
}
