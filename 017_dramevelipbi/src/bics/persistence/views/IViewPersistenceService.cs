namespace dramevel.ip.bi.bics.persistence.views
{
	
	using IOException = java.io.IOException;
	using InputStream = java.io.InputStream;
	using OutputStream = java.io.OutputStream;
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using ServiceType = dramevel.ip.bi.@base.application.service.ServiceType;
	using ISystemService = dramevel.ip.bi.@base.application.service.ISystemService;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using ISelector = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;
	using ISelectorServiceDescriptionGeneric = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescriptionGeneric;
	using Implements = IKVM.Attributes.ImplementsAttribute;
	using Signature = IKVM.Attributes.SignatureAttribute;
	
	/// <summary>
	/// <para>This service can be used to save views. These views can be either personal
	/// views or global views or personal views which can be published as global.</para>
	/// 
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.base.application.service.ISystemService" })]
	public interface IViewPersistenceService : ISystemService
	{
		
		// new hides the inherited ISystemService SERVICE_TYPE; ask for this type to get the view
		// persistence service.
		[Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/persistence/views/IViewPersistenceServiceDescription;Lcom/sap/ip/bi/bics/persistence/views/IViewPersistenceService;>;")]
		new static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_PERSISTENCE_VIEWS", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IViewPersistenceService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IViewPersistenceServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.ViewPersistenceServiceDescription).TypeHandle));
		
		/// <param name="typeDescriptionKey">the key of description as used in {@link ISelectorRegistry}</param>
		/// <param name="xmlAsString">selector state as serialized in XML</param>
		/// <param name="isGlobal">whether view should be stored personal or global account</param>		 
		/// <returns> true if successful </returns>
		/// <exception cref="dramevel.ip.bi.bics.dataaccess.consumer.selector.ViewPersistenceServiceException">if an error occured while storation.</exception>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		bool saveView(string s1, string s2, bool b1, ISelector @is, bool b2);

		/// <param name="viewGuid">guid of the view.</param>
		/// <returns> returns inputstram if view is found else return null </returns>
		/// <exception cref="dramevel.ip.bi.bics.dataaccess.consumer.selector.ViewPersistenceServiceException">if an error occured while remoting.</exception>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		IView getView(string s, OutputStream os);
		
		/// <param name="viewGuid">guid of the view.</param>
		/// <returns> the view </returns>
		/// <exception cref="dramevel.ip.bi.bics.dataaccess.consumer.selector.ViewPersistenceServiceException">if an error occured while remoting.</exception>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		IView getView(string s);
		
		/// <param name="typeDescriptionKey">the key of description as used in {@link ISelectorRegistry}</param>
		/// <param name="xmlAsString">selector state as serialized in XML</param>
		/// <param name="isGlobal">whether view should be stored personal or global account</param>		 
		/// <returns> true if successful </returns>
		/// <exception cref="dramevel.ip.bi.bics.dataaccess.consumer.selector.ViewPersistenceServiceException">if an error occured while storation.</exception>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		[Signature("(Ljava/lang/String;Ljava/lang/String;ZLjava/io/InputStream;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelectorServiceDescriptionGeneric<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelector;>;)Z")]
		bool saveView(string s1, string s2, bool b, InputStream @is, ISelectorServiceDescriptionGeneric issdg);

		/// <param name="typeDescriptionKey">the key of description as used in {@link ISelectorRegistry}</param>
		/// <param name="xmlAsString">selector state as serialized in XML</param>
		/// <param name="isGlobal">whether view should be stored personal or global account</param>
		/// <param name="viewVisibility">declares, if the stored view is private or publicly visible (to all users or those with certain permissions).</param>  
		/// <returns> returns guid of the saved view </returns>
		/// <exception cref="dramevel.ip.bi.bics.dataaccess.consumer.selector.ViewPersistenceServiceException">if an error occured while storation.</exception>
		[Signature("(Ljava/lang/String;Ljava/lang/String;ZLjava/io/InputStream;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelectorServiceDescriptionGeneric<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ISelector;>;Lcom/sap/ip/bi/bics/persistence/views/ViewVisibility;)Z")]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		bool saveView(string s1, string s2, bool b, InputStream @is, ISelectorServiceDescriptionGeneric issdg, ViewVisibility vv);
		
		/// <param name="typeDescriptionKey">the key of description as used in {@link ISelectorRegistry}</param>
		/// <param name="xmlAsString">selector state as serialized in XML</param>
		/// <param name="viewVisibility">declares, if the stored view is private or publicly visible (to all users or those with certain permissions).</param>
		/// <param name="isGlobal">whether view should be stored personal or global account</param>		 
		/// <returns> true if successful </returns>
		/// <exception cref="dramevel.ip.bi.bics.dataaccess.consumer.selector.ViewPersistenceServiceException">if an error occured while storation.</exception>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		bool saveView(string s1, string s2, bool b1, ISelector @is, ViewVisibility vv, bool b2);
		
		/// <param name="typeDescriptionKey">the key of description as used in {@link ISelectorRegistry}</param>
		/// <param name="xmlAsString">selector state as serialized in XML</param>
		/// <param name="viewVisibility">declares, if the stored view is private or publicly visible (to all users or those with certain permissions).</param>
		/// <param name="isGlobal">whether view should be stored personal or global account</param>		 
		/// <returns> GUID of view (i.e. technical name of a query) if successful, null in case of any error. </returns>
		/// <exception cref="dramevel.ip.bi.bics.dataaccess.consumer.selector.ViewPersistenceServiceException">if an error occured while storation.</exception>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		string saveView(ISelector @is, ViewVisibility vv);
		
		/// <param name="typeDentityKey">the guid of the view to delete</param>
		/// <returns> true if successful </returns>
		/// <exception cref="dramevel.ip.bi.bics.dataaccess.consumer.selector.ViewPersistenceServiceException">if an error occured while storation.</exception>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		bool deleteView(string s, ViewVisibility vv);
        // Java-side mirror of SERVICE_TYPE, copied once in the static constructor.
        [IKVM.Attributes.HideFromJava]
        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            private __Fields()
            {
            }
            static __Fields()
            {
                // A one-time copy of the interface field, read when __Fields is first used.
                SERVICE_TYPE = IViewPersistenceService.SERVICE_TYPE;
            }
        }
	}
	
}
