namespace dramevel.ip.bi.web.metadata.definition
{
	using Class = java.lang.Class;
	using IMdItem = dramevel.ip.bi.metadata.IMdItem;
	using IMdParameter = dramevel.ip.bi.metadata.IMdParameter;
	using IMdGroup = dramevel.ip.bi.metadata.IMdGroup;
	using MdItemClass = dramevel.ip.bi.metadata.MdItemClass;
	
	/// <summary>
	/// This interface is part of the Customer Catalog.
	/// 
	/// Any additions to the metadata defined to the client (i.e. the clients custom
	/// code) are to be made by implementing this interface. The new interface
	/// should further derive from or compose the current implementation.
	/// 
	/// The actual implementation has to override and implement any from this
	/// interface.
	/// </summary>
	public interface IMetadataProvider
	{
		
		/// <summary>
		/// Get the Java class that implements the storage access for all strings used in the Metadata
		/// e.g., Commands initials, MdItems names, LLTRs
		/// 
		/// </summary>
	/// <returns> class that implements the localizable strings   </returns>
		Class getLocalizationClass();
		
		/// <summary>
		/// Get the storage interface for the defaults. The defaults are mapped by a
		/// MdItemClass and a label.
		/// 
		/// 
		/// </summary>
		/// <param name="mic"> MdItemClass </param>
		Class getStorageClassDefaults(dramevel.ip.bi.metadata.MdItemClass mic);
		
		/// <summary>
		/// Get the storage interface for the MdItem initials.
		/// 
		/// 
		/// </summary>
		/// <param name="mic"> MdItemClass </param>
		Class getStorageClassInitials(dramevel.ip.bi.metadata.MdItemClass mic);
		
		/// <summary>
		/// Get the storage interface for the transactional design time record.
		/// 
		/// 
		/// </summary>
		/// <param name="mic"> MdItemClass
		/// </param>
	/// <returns> Classor  null if not applicable </returns>
		Class getStorageClassDesignTimeTrans(dramevel.ip.bi.metadata.MdItemClass mic);
		
		/// <summary>
		/// Get the storage interface for the validation.
		/// 
		/// </summary>
		/// <param name="mic"> MdItemClass
		/// </param>
	/// <returns> Classor  null if not applicable </returns>
		Class getStorageClassValidation(dramevel.ip.bi.metadata.MdItemClass mic);
		
		/// <summary>
		/// Get all MdItems. Note that the caller must not modify the returned object.
		/// </summary>
	/// <returns> an array containing all MdItems </returns>
		IMdItem[] getItems();
		
		/// <summary>
		/// Get all MdParameters. Note that the caller must not modify the returned object.
		/// </summary>
	/// <returns> an array containing all MdParameters </returns>
		IMdParameter[] getParameters();
		
		/// <summary>
		/// Get all Groups. Note that the caller must not modify the returned object.
		/// </summary>
	/// <returns> an array containing all MdGroups </returns>
		IMdGroup[] getGroups();
		
		/// <summary>
		/// Get the storage interface for the MdItem data.
		/// </summary>
		/// <param name="mic">
		///  MdItemClass
		/// </param>
	/// <returns> Classor  null if not applicable  </returns>
		Class getStorageClassData(dramevel.ip.bi.metadata.MdItemClass mic);
		
		/// <summary>
		/// Get the storage interface for the MdItem. This interface provides localized
		/// textual data.
		/// </summary>
		/// <param name="mic">  MdItemClass
		/// </param>
	/// <returns>  Classor  null if not applicable </returns>
		Class getLocalizationClass(dramevel.ip.bi.metadata.MdItemClass mic);
		
		/// <summary>
		/// Get the class where the binary image for a specific MdItemClass is stored.
		/// </summary>
		/// <param name="mic">  MdItemClass
		/// </param>
	/// <returns>  Classor  null if not applicable </returns>
		Class getStorageClassImages(dramevel.ip.bi.metadata.MdItemClass mic);
		
		/// <summary>
		/// Destroys this instance.
		/// </summary>
		void destroy();
	}
}
