using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    /// <summary> <p> Description of a selection service. </p>
    /// 
    /// <p> The important parameters of a selection service are:
    /// <ul>
    /// <li>system alias</li>
    /// <li>variables info</li>
    /// </ul>
    /// 
    /// </p>
    /// <p> A selection service description has to be created by using the SelectorFactory. That is the only way, an
    /// OLAP DataProvider for an ABAP BW system can be accessed by the DataModel (BACore) of the BI Consumer
    /// Services (BICS).</p>
    /// 
    /// A selection service has 2 types of parameters:
    /// <ul>
    /// <li>system variables, that may be used when passing the selection</li>
    /// <li>(non-system) variables</li>
    /// </ul>
    /// System variables are explicitly set by the method
    /// 
    /// </summary>
    /// <seealso cref="T:dramevel.ip.bi.bics.dataaccess.consumer.selector.SelectorFactory">
    /// </seealso>
	public interface ISelectorServiceDescription:ISelectorServiceDescriptionGeneric, ISystemServiceWithVariablesDescription, ISystemServiceDescription, IServiceDescription, ISessionBoundObject, IServiceWithVariablesDescription, java.lang.Cloneable.__Interface
	{
		/// <summary>
		/// Key naming the selection object among the description's parameters.
		/// </summary>
		public const System.String SELECTION_OBJECT = "SELECTION_OBJECT";
		
		/// <returns> The due date for a selector service. This in a switch used at the production of a selector
		/// </returns>
		/// <seealso cref="IMdHierarchy">
		/// 
		/// </seealso>
		java.util.Date getDueDate();
		
		/// <summary> Sets the due date for a selector service.</summary>
		/// <param name="dueDate">The due date
		/// </param>
		void  setDueDate(java.util.Date dueDate);
	}
	
	/// <summary> Generic description of a selection service, typed by the selector it creates.</summary>
	public interface ISelectorServiceDescriptionGeneric:ISystemServiceWithVariablesDescription, ISystemServiceDescription, IServiceDescription, ISessionBoundObject, IServiceWithVariablesDescription, java.lang.Cloneable.__Interface
	{
		/// <summary>
		/// Keys that say which kind of data source a description points at, such as an info
		/// provider, query, view or runtime handle; each stored value must be exactly one of these
		/// strings.
		/// </summary>
		public const System.String SCHEMA = "SCHEMA";
		public const System.String INFO_PROVIDER = "INFO_PROVIDER";
		public const System.String QUERY = "QUERY";
		public const System.String VIEW = "VIEW";
		public const System.String RUNTIME_HANDLE = "HANDLE";
		public const System.String DATA_AREA = "DATA_AREA";
		public const System.String GENERIC_CUBE = "GENERIC_CUBE";
		public const System.String QUERY_SPECIFICATION = "QUERY_SPEC";
		
		/// <summary>
		/// Receives the result properties of a report-report interface jump, and getRRIResult
		/// returns what was set.
		/// </summary>
		void  setRRIResult(IResultProperties resultProperties);
		
		IResultProperties getRRIResult();
		
		void  setIgnoreViewVariableValues(bool ignore);
		
		bool getIgnoreViewVariableValues();
		
		/// <summary>
		/// create makes new receiver parameters and get returns the ones stored; set replaces them.
		/// </summary>
		IOBNReceiverParameters createOBNReceiverParameters();
		
		IOBNReceiverParameters getOBNReceiverParameters();
		
		void  setOBNReceiverParameters(IOBNReceiverParameters receiverParameters);
		
		/// <summary>
		/// Each overload taking an object factory is obsolete and has a twin without it, which is
		/// the form to use.
		/// </summary>
		[System.Obsolete]
		System.String getViewXml(IObjectFactory objectFactory);
		
		System.String getViewXml();
		
		[System.Obsolete]
		void  getViewXml(java.io.OutputStream output, IObjectFactory objectFactory);
		
		void  getViewXml(java.io.OutputStream output);
		
		[System.Obsolete]
		IDomReader getViewXmlDomReader(IObjectFactory objectFactory);
		
		IDomReader getViewXmlDomReader();
		
		[System.Obsolete]
		void  setViewXml(System.String xml, IObjectFactory objectFactory);
		
		void  setViewXml(System.String xml);
		
		[System.Obsolete]
		void  setViewXml(java.io.InputStream input, IObjectFactory objectFactory);
		
		void  setViewXml(java.io.InputStream input);
		
		/// <summary>
		/// Besides string and stream input, the view XML can be set from an already parsed DOM
		/// reader.
		/// </summary>
		void  setViewXml(IDomReader domReader);
		
		java.util.List getCustomerExitServiceDescriptions();
		
		ITransientHierarchyRepository getTransientHierarchyRepository();
		
		void  setTransientHierarchyRepository(ITransientHierarchyRepository repository);
		
		void  setPreSelectionSpaceXml(System.String xml);
		
		System.String getPreSelectionSpaceXml();
		
		java.util.List getCharacteristicNames();
		
		/// <summary>
		/// structureIndex picks one structure; its member names are returned.
		/// </summary>
		java.util.List getStructureMemberNames(int structureIndex);
		
		/// <summary>
		/// Redeclared so the result comes back as an object that callers must cast to the
		/// description type.
		/// </summary>
		System.Object clone();
	}
}
