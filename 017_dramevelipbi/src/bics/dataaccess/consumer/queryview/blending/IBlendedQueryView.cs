namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending
{
	
	using Int64 = System.Int64;

	using Properties = java.util.Properties;
	using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
	using ServiceType = dramevel.ip.bi.@base.application.service.ServiceType;
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using IServiceBase = dramevel.ip.bi.@base.application.service.IServiceBase;
	using ISupportInfoWriter = dramevel.ip.bi.@base.application.service.ISupportInfoWriter;
	using ISystemService = dramevel.ip.bi.@base.application.service.ISystemService;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using IEventSource = dramevel.ip.bi.@base.@event.IEventSource;
	using ISender = dramevel.ip.bi.@base.application.rri.ISender;
	using IVariableRequestor = dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor;
	using ICommandProcessor = dramevel.ip.bi.@base.command.ICommandProcessor;
	using ICommandProcessorIdentifier = dramevel.ip.bi.@base.command.ICommandProcessorIdentifier;
	using IStateSerializer = dramevel.ip.bi.@base.service.xml.IStateSerializer;
	using IStateDomReader = dramevel.ip.bi.@base.service.xml.IStateDomReader;
	using IStateDomWriter = dramevel.ip.bi.@base.service.xml.IStateDomWriter;
	using IObject = dramevel.ip.bi.@base.application.@base.IObject;
	using ILifeCycleInformation = dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation;
	using ICustomParameterContainer = dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer;
	using IMetaObject = dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject;
	using IDocumentsEnabled = dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled;
	using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
	using IChangeHistory = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IChangeHistory;
	using IRsResultSetManagerSimple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple;
	using ISelector = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;
	using IStructureContainer = dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureContainer;
	using Implements = IKVM.Attributes.ImplementsAttribute;
	using Signature = IKVM.Attributes.SignatureAttribute;

	/// <summary>
	/// <para>This class represents a blended query view.</para>
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView" })]
	public interface IBlendedQueryView : IQueryView, ISelector, IStateSerializer, IStateDomReader, IStateDomWriter, IService, IObject, ILifeCycleInformation, IDocumentsEnabled, ISupportInfoWriter, ICustomParameterContainer, ISender, IMetaObject, IStructureContainer, IRsResultSetManagerSimple, IQvCharacteristicContainer
	{
		
		// The own name SERVICE_TYPE_BLENDED_QUERY_VIEW, together with new, keeps this type apart
		// from the query-view service type inherited from IQueryView.
		[Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/IBlendedQvServiceDescription;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/IBlendedQueryView;>;")]
		new static readonly ServiceType SERVICE_TYPE_BLENDED_QUERY_VIEW = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_BLENDED_QUERY_VIEW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IBlendedQueryView).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IBlendedQvServiceDescription).TypeHandle), "BICS_BLENDED_QUERY_VIEW", "SERVICE_TYPE_BLENDED_QUERY_VIEW");

        // The Java-side mirror also holds XML_MODE_OMIT_BLENDING_SPECIFICATION, written as a
        // decimal literal; it must stay equal to the shifted value on the interface.
        [IKVM.Attributes.HideFromJava]
        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE_BLENDED_QUERY_VIEW;
            /// <summary>
            /// 8388608 equals 1L &lt;&lt; 23, that is bit 23 of the XML mode flags; keep the two
            /// equal when either changes.
            /// </summary>
            public const long XML_MODE_OMIT_BLENDING_SPECIFICATION = 8388608L;
            private __Fields()
            {
            }
            static __Fields()
            {
                // Copied once on first use of __Fields; it refers to the same ServiceType
                // instance.
                SERVICE_TYPE_BLENDED_QUERY_VIEW = IBlendedQueryView.SERVICE_TYPE_BLENDED_QUERY_VIEW;
            }
        }

		/// <summary>
		/// xml flag to mark that the blending specification should not be exchanged.
		/// </summary>
		const Int64 XML_MODE_OMIT_BLENDING_SPECIFICATION = 1L << 23;
		
		/// <exception cref="dramevel.ip.bi.bics.dataaccess.consumer.queryview.QueryViewException">blended query view exception that is 
		///            thrown when the blended query view finds a problem with access, definition or visualization 
		///            of blended queries.
		/// </exception>
		IBlendedQvCapabilities getBlendedQueryViewCapabilities();
		
		// The primary source is one of the blending sources; getSources returns all of them, this
		// one included.
		IQvBlendingSource getPrimarySource();
		
		// new hides the inherited getSources; the Signature narrows the elements to
		// IQvBlendingSource and its subtypes, and the list cannot be modified.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/IQvBlendingSource;>;")]
		new IUnmodifiableList getSources();
		
		// Getter of the preserve-members flag set by setPreserveMembers.
		bool isPreserveMembers();
		
		void setPreserveMembers(bool b);
		
		/// <exception cref="dramevel.ip.bi.bics.dataaccess.consumer.queryview.QueryViewException">blended query view exception that is 
		///            thrown when the blended query view finds a problem with access, definition or visualization 
		///            of blended queries.
		/// </exception>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/blending/IBlendedQvCharacteristic;>;")]
		new IUnmodifiableList getCharacteristicsExt();
		
		// Single lookup by name; the shown code states no result for a name that is not found.
		IBlendedQvCharacteristic getCharacteristic(string s);
		
		// new hides the inherited getResultSet and narrows the return type to IResultSetBlended.
		new IResultSetBlended getResultSet();
		/// <summary>
		/// Copies the state of a given queryview to this queryview.
		/// </summary>
		/// <param name="iqv"> </param>
		/// <param name="l">reduces the copied state based on the given flags. If set to 0
		/// the copying is done with the settings defined by the default property setting
		/// dramevel.ip.bi.xml.copy. * </param>
		void copyState(IQueryView iqv, Int64 l);
		
		/// <summary>
		/// Copies the state to a given queryview.
		/// </summary>
		/// <param name="iqv"> </param>
		/// <param name="l">reduces the copied state based on the given flags. If set to 0
		/// the copying is done with the settings defined by the default property setting
		/// dramevel.ip.bi.xml.copy. * </param>
		void copyStateTo(IQueryView iqv, Int64 l);
	}
	
}
