using System;
using java;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.provider.selector
{
    using dramevel.ip.bi.@base.application.service;
    using IKVM.Attributes;
    using dramevel.ip.bi.@base.service.session;
    using dramevel.ip.bi.@base.service.xml;

    using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
    using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;

    [Implements(new string[] { "dramevel.ip.bi.base.application.service.ISystemServiceWithVariablesDescription" })]
    [Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderSelector;>Ljava/lang/Object;Lcom/sap/ip/bi/base/application/service/ISystemServiceWithVariablesDescription<TT;>;")]
    public interface IProviderSelectorServiceDescriptionGeneric : ISystemServiceWithVariablesDescription, ISystemServiceDescription, IServiceDescription, ISessionBoundObject, IServiceWithVariablesDescription
    {
        // Keys naming what the selector is pointed at: schema, info provider, query, runtime
        // handle, data area or query specification.
        new const string SCHEMA = "SCHEMA";
        new const string INFO_PROVIDER = "INFO_PROVIDER";
        new const string QUERY = "QUERY";
        // The key string differs from the constant name, so anything persisted or compared uses
        // "HANDLE", not "RUNTIME_HANDLE".
        new const string RUNTIME_HANDLE = "HANDLE";
        new const string DATA_AREA = "DATA_AREA";
        // This key is also shortened, to "QUERY_SPEC".
        new const string QUERY_SPECIFICATION = "QUERY_SPEC";


        /// <summary>
        /// Returns information about the raw RRI result. </summary>
        /// <returns> raw RRI result property map </returns>
        dramevel.ip.bi.@base.application.rri.IResultProperties getRRIResult();

        // Receiver parameters that pair with setOBNReceiverParameters.
        IProviderOBNReceiverParameters getOBNReceiverParameters();

        // Returns the reader passed to setConsumerViewReader; the documentation says output
        // methods called after that setter report no data.
        IDomReader getConsumerViewReader();

        /// <summary>
        /// Returns the list of characteristic names.
        /// 
        /// This method can be called only when the service is in state REQUESTOR_TYPE_ASSIGNMENT.
        /// </summary>
        /// <returns> list of characteristic technical names</returns>
        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        List getCharacteristicNames();

        /// <summary>
        /// Sets a consumer view reader as input.
        /// 
        /// This method can be called only when the service is in state READY_FOR_INSTANTIATE or ASSIGNED.
        /// In the former case it causes a state transition to state LOADED.
        /// 
        /// This method might change the service and the value of getSystemAlias().
        /// 
        /// Output methods called after this method complain about no data.
        /// </summary>
        /// <param name="cmm"> consumer model reader </param>
        void setConsumerViewReader(IDomReader cmm);

        /// <summary>
        /// Sets the RRI result.
        /// 
        /// This method can be called only when in state LOADED.
        /// 
        /// It causes a state transition to state REQUESTOR_TYPE_ASSIGNMENT.
        /// </summary>
        /// <param name="irp"> RRI result props </param>
        void setRRIResult(dramevel.ip.bi.@base.application.rri.IResultProperties irp);

        // Unlike the RRI and view setters, no state precondition is documented for this setter.
        void setOBNReceiverParameters(IProviderOBNReceiverParameters parameter);

        // The pre-selection space is read back unchanged through getPreSelectionSpace.
        void setPreSelectionSpace(IProviderSelection selection);

        IProviderSelection getPreSelectionSpace();

        // charIx is an index into getCharacteristicNames, so it is only meaningful in the state
        // where that list can be read.
        [Signature("(I)Ljava/util/List<Ljava/lang/String;>;")]
        List getStructureMemberNames(int charIx);
    }
}
