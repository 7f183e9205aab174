using System;
using System;

using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.documents
{
    /// <summary>
    /// Used to manage <see cref="IProviderDocumentApplication"/>s.
    /// @version r7.4sp03, New in release 7.4 support package 03
    /// </summary>
    [Implements(new [] {"dramevel.ip.bi.base.application.service.ISystemService"})]
    public interface IProviderDocumentApplicationManagerService : ISystemService, IServiceBase, IService, ISessionBoundObject
    {
        /// <summary>
        /// The service type is used to register and retrieve the service in the session container.
        /// 
        /// @dramevel.ip.bi.revision $Revision: #1 $
        /// @dramevel.ip.bi.date $Date: 2014/12/04 $
        /// @dramevel.ip.bi.dc    $DateTime: 2014/10/22 10:58:26 $
        /// </summary>
        [SignatureAttribute("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/documents/IProviderDocumentApplicationManagerServiceDescription;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/documents/IProviderDocumentApplicationManagerService;>;")]
        public static readonly ServiceType SERVICE_TYPE = ServiceType.create("BICS_PROVIDER_DOCUMENT_APPLICATION_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IProviderDocumentApplicationManagerService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IProviderDocumentApplicationManagerServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ProviderDocumentApplicationManagerServiceDescription).TypeHandle));

        /// <summary>
        /// Returns the <see cref="IProviderDocumentApplication"/> which is assigned to the given <see cref="IProviderQueryView"/>.
        /// </summary>
        /// <param name="ipqv"> <see cref="IProviderQueryView"/> </param>
        /// <returns> assigned <see cref="IProviderDocumentApplication"/> </returns>
        /// <exception cref="IncorrectParameterException"> if no <see cref="IProviderQueryView"/> is given </exception>
        /// <seealso cref="IProviderQueryView"/>
        /// <seealso cref="IProviderDocumentApplication"/>
        IProviderDocumentApplication getAssignedDocumentApplication(IProviderQueryView ipqv);

        /// <summary>
        /// Synchronizes the assigned <see cref="IProviderDocumentApplication"/> with the <see cref="IProviderQueryView"/> during save.
        /// </summary>
        /// <param name="ipqv"> <see cref="IProviderQueryView"/> </param>
        /// <exception cref="IncorrectParameterException"> if no <see cref="IProviderQueryView"/> is given </exception>
        /// <seealso cref="IProviderQueryView"/>
        /// <seealso cref="IProviderDocumentApplication"/>
        void synchronizeDocumentApplication(IProviderQueryView ipqv);

        /// <summary>
        /// Returns the list of available <see cref="IProviderDocumentApplication"/>s for the given <see cref="IProviderQueryView"/>.
        /// </summary>
        /// <param name="ipqv"> <see cref="IProviderQueryView"/> </param>
        /// <returns> list of available <see cref="IProviderDocumentApplication"/>s </returns>
        /// <exception cref="IncorrectParameterException"> if no <see cref="IProviderQueryView"/> is given </exception>
        /// <seealso cref="IProviderQueryView"/>
        /// <seealso cref="IProviderDocumentApplication"/>
        [SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQueryView;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/documents/IProviderDocumentApplication;>;")]
        List getDocumentApplications(IProviderQueryView ipqv);

        /// <summary>
        /// Returns TRUE if there are document applications for the queryview.
        /// </summary>
        /// <returns> TRUE if there are document applications for the queryview </returns>
        bool supportsDocuments();
        /// <summary>
        /// Assigns an <see cref="IProviderDocumentApplication"/> to an <see cref="IProviderQueryView"/>.
        /// </summary>
        /// <param name="ipqv"> <see cref="IProviderQueryView"/> </param>
        /// <param name="ipda"> <see cref="IProviderDocumentApplication"/> </param>
        /// <returns> TRUE if the assignment has been successful </returns>
        /// <exception cref="IncorrectParameterException"> if no <see cref="IProviderQueryView"/> or <see cref="IProviderDocumentApplication"/> is given </exception>
        /// <seealso cref="IProviderQueryView"/>
        /// <seealso cref="IProviderDocumentApplication"/>
        bool assignDocumentApplication(IProviderQueryView ipqv, IProviderDocumentApplication ipda);

        /// <summary>
        /// Removes the assigned <see cref="IProviderDocumentApplication"/> from the <see cref="IProviderQueryView"/>.
        /// </summary>
        /// <param name="ipqv"> <see cref="IProviderQueryView"/> </param>
        /// <returns> TRUE if the removing has been successful </returns>
        /// <exception cref="IncorrectParameterException"> if no <see cref="IProviderQueryView"/> is given </exception>
        /// <seealso cref="IProviderQueryView"/>
        /// <seealso cref="IProviderDocumentApplication"/>
        bool removeAssignedDocumentApplication(IProviderQueryView ipqv);

        /// <summary>
        /// Returns TRUE if the <see cref="IProviderQueryView"/> has an assigned <see cref="IProviderDocumentApplication"/>.
        /// </summary>
        /// <param name="ipqv"> <see cref="IProviderQueryView"/> </param>
        /// <returns> TRUE if the <see cref="IProviderQueryView"/> has an assigned <see cref="IProviderDocumentApplication"/> </returns>
        /// <exception cref="IncorrectParameterException"> if no <see cref="IProviderQueryView"/> is given </exception>
        /// <seealso cref="IProviderQueryView"/>
        /// <seealso cref="IProviderDocumentApplication"/>
        bool hasAssignedDocumentApplication(IProviderQueryView ipqv);

        /// <summary>
        /// Set up the assigned <see cref="IProviderDocumentApplication"/> for information retrieval.
        /// </summary>
        /// <param name="ipqv"> <see cref="IProviderQueryView"/> </param>
        /// <returns> configured <see cref="IProviderDocumentApplication"/> </returns>
        /// <exception cref="IncorrectParameterException"> if no <see cref="IProviderQueryView"/> is given </exception>
        /// <seealso cref="IProviderQueryView"/>
        /// <seealso cref="IProviderDocumentApplication"/>
        IProviderDocumentApplication setupProviderDocumentApplication(IProviderQueryView ipqv);

        /// <summary>
        /// Reads the information of the assigned <see cref="IProviderDocumentApplication"/> of the <see cref="IProviderQueryView"/>.
        /// </summary>
        /// <param name="m"> map with <see cref="IProviderDocumentApplication"/>s as the key and the list of <see cref="IProviderRsDataCell"/>s with dimension members as the value </param>
        /// <returns> TRUE if the reading has been successful </returns>
        /// <exception cref="IncorrectParameterException"> if no <see cref="IProviderQueryView"/> is given </exception>
        /// <seealso cref="IProviderQueryView"/>
        /// <seealso cref="IProviderDocumentApplication"/>
        /// <seealso cref="IProviderRsDataCell"/>
        [SignatureAttribute("(Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/documents/IProviderDocumentApplication;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsDataCell;>;>;)Z")]
        bool readDocuments(Map m);
    }
}
