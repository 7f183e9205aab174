/*
 * Declares a system service, found through its service type, whose createMappingObject yields a
 * mapping object that convertXml turns into a string.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter
{
    using System.Runtime.CompilerServices;
    using global::dramevel.ip.bi.@base.application.service;
    using IKVM.Attributes;
    
    
    [Implements(new string[] {
                "dramevel.ip.bi.base.application.service.ISystemService"})]
    public interface IViewStateConverterService : ISystemService
    {
        
        // Built once from the service name, this interface, its description interface and two more
        // strings: the name again and this field's own name.
        [Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/dataaccess/con" +
            "sumer/selector/stateconverter/IViewStateConverterServiceDescription;Lcom/sap/ip/" +
            "bi/bics/dataaccess/consumer/selector/stateconverter/IViewStateConverterService;>" +
            ";")]
        static readonly ServiceType SERVICE_TYPE_VIEW_STATE_CONVERTER = dramevel.ip.bi.@base.application.service.ServiceType.create("VIEW_STATE_CONVERTER_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IViewStateConverterService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IViewStateConverterServiceDescription).TypeHandle), "VIEW_STATE_CONVERTER_SERVICE", "SERVICE_TYPE_VIEW_STATE_CONVERTER");

        // Callers obtain the argument for convertXml from this method.
        IViewStateConverterMappingObject createMappingObject();

        string convertXml(IViewStateConverterMappingObject ivscmo);

        [HideFromJava]
        public sealed class __Fields
        {
            /// <summary>
            /// This copies the reference from the interface, so both names resolve to the same
            /// ServiceType.
            /// </summary>
            public static readonly ServiceType SERVICE_TYPE_VIEW_STATE_CONVERTER = global::dramevel.ip.bi.bics.dataaccess.consumer.selector.stateconverter.IViewStateConverterService.SERVICE_TYPE_VIEW_STATE_CONVERTER;
            private __Fields()
            {
            }
        }
    }
}
