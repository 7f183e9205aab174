/*
 * Provider selector service contract, which is also an IObject. It exposes the info provider
 * metadata object, a due date and the list of provider characteristics. SERVICE_TYPE_SELECTOR
 * registers it under "BICS_PROVIDER_SELECTOR" with IProviderSelectorServiceDescription and
 * impl.ProviderSelectorServiceDescription. IProviderQueryView extends this interface, so every
 * query view also provides these members.
 */
using System.Collections.Generic;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.@base.application.service;

namespace dramevel.ip.bi.bics.dataaccess.provider.selector
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.ISystemService", "dramevel.ip.bi.base.app" +
        "lication.base.IObject" })]
    public interface IProviderSelector : global::dramevel.ip.bi.@base.application.service.ISystemService, global::dramevel.ip.bi.@base.application.@base.IObject
    {
        // Created once, when the interface's statics initialize, from the key string and three
        // Class objects obtained from .NET type handles.
        [global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/dataaccess/provide" + "r/selector/IProviderSelectorServiceDescription;Lcom/sap/ip/bi/bics/dataaccess/" + "provider/selector/IProviderSelector;>;")]
        public static readonly global::dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE_SELECTOR = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_PROVIDER_SELECTOR", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IProviderSelector).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IProviderSelectorServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.ProviderSelectorServiceDescription).TypeHandle));

        global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMetaObject getInfoProvider();

        // Returns a java.util.Date, not a System.DateTime; convert it explicitly if .NET date
        // handling is needed.
        java.util.Date getDueDate();

        // Per the signature attribute, elements are IProviderCharacteristic or a subtype of it.
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderCharacter" +
            "istic;>;")]
        global::java.util.List getCharacteristics();

        [global::IKVM.Attributes.HideFromJavaAttribute()]
        public sealed class __Fields
        {
            /// <summary>
            /// The same ServiceType object as SERVICE_TYPE_SELECTOR.
            /// </summary>
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE_SELECTOR = IProviderSelector.SERVICE_TYPE_SELECTOR;
            /// <summary>
            /// This constructor has no functional meaning, it just avoids the creation of synthetic constructors.
            /// </summary>
            private __Fields()
            {
            }
        }
    }
}
