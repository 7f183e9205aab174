/*
 * Declares a session-bound system service that manages the document application tied to a query
 * view. It lists the candidates, checks for the assigned one, and reads, assigns or removes it; it
 * also reads documents for a list of result set data cells. SERVICE_TYPE registers the service
 * under a name, together with the Java classes of the service interface, its description interface
 * and the description implementation. The nested __Fields class, hidden from Java, copies all
 * three constants.
 */
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.documents {
    [Implements(new string[] {"dramevel.ip.bi.base.application.service.ISystemService"})]
    public interface IDocumentApplicationManagerService : dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject {
        // The key of the application property that holds the tag of the document application.
        public static readonly object documentApplicationTagValue = "bics0.documentApplicationTag";
        // ServiceType.create receives the service name and three Java classes, obtained from .NET
        // type handles by ikvm.runtime.Util.getClassFromTypeHandle. The Signature attribute keeps
        // the generic parameters: the description type first, then the service type.
        [Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/dataaccess/consumer/documents/IDocumentApplicationManagerServiceDescription;Lcom/sap/ip/bi/bics/dataaccess/consumer/documents/IDocumentApplicationManagerService;>;")]
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_DOCUMENT_MANAGER_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IDocumentApplicationManagerService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IDocumentApplicationManagerServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(DocumentApplicationManagerServiceDescription).TypeHandle));
        // Being a const, this string is copied into the code of every caller at build time, so
        // callers must be rebuilt if it changes.
        public const string useDocumentService = "bics0.documentEnabled";
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQueryView;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/documents/IDocumentApplication;>;")]
        java.util.List getDocumentApplications(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iqv);
        bool hasAssignedDocumentApplication(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iqv);
        IDocumentApplication getAssignedDocumentApplication(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iqv);
        bool removeAssignedDocumentApplication(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iqv);
        bool assignDocumentApplication(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iqv, IDocumentApplication ida);
        [Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;)Z")]
        bool readDocuments(java.util.List l);
        [HideFromJava]
        public sealed class __Fields {
            public const string useDocumentService = "bics0.documentEnabled";
            public static readonly object documentApplicationTagValue;
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            private __Fields() {
            }
            /// <summary>
            /// Runs before __Fields is first used and copies the interface's static fields, so
            /// __Fields and the interface hold the same object references.
            /// </summary>
            static __Fields() {
                documentApplicationTagValue = IDocumentApplicationManagerService.documentApplicationTagValue;
                SERVICE_TYPE = IDocumentApplicationManagerService.SERVICE_TYPE;
            }
        }
    }
}
