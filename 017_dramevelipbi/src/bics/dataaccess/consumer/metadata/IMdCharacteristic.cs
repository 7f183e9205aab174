using System;
using IKVM.Attributes;
using java;

using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.km.selection;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata
{
	/// <summary>
	/// Read-only meta data representation of a characteristic.
	/// </summary>
	public interface IMdCharacteristic : dramevel.ip.bi.@base.application.@base.IObject, IMdInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, IMdAttributeContainer
	{
		/// <summary>
		/// is structure
		/// </summary>
		bool isStructure();
		/// <summary>
		/// Gets the meta data representation of a hierarchy defined for this characteristic with the specified name.
		/// </summary>
		/// <param name="hierarchyName"> the name of the hierarchy </param>
		/// <returns> the meta data representation of the hierarchy or null if no hierarchy with the specified name is defined for this characteristic. </returns>
		IMdHierarchy getMdHierarchy(string hierarchyName);
		/// <summary>
		/// Gets the meta data representation of  the hierarchies of this characteristic.
		/// <p>
		/// Caution: This method does not return transient hierarchies, please use getMdHierarchyRootDisplayFolders of this class instead.
		/// </p>
		/// </summary>
		/// <returns> the meta data representation of all hierarchies or an empty collection if no hierarchy is defined for this characteristic. </returns>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdHierarchy;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMdHierarchies();
		/// <summary>
		/// Gets the meta data representation of all the hierarchies of the characteristic, including transient hierarchies.
		/// </summary>
		/// <returns> a collection of all hierarchies, including transient hierarchies. If this characteristic does not provide any hierarchies or transient hierarchies then the returned collection is empty. </returns>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdHierarchy;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAllMdHierarchies();
		/// <summary>
		/// Samples the hierarchy folders for the root hierarchies. May contain null entries if a root hierarchy is not available in the Info Obejcts repository.
		/// <p>This list only contains root entries for hierarchies that are provided as display folders by the Info Object.</p>
		/// </summary>
		/// <returns> the collection of root folders for the hierarchies.</returns>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/base/IDisplayFolderObject<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdHierarchy;>;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMdHierarchyRootDisplayFolders();
		/// <summary>
		/// Checks if this is a shared charactersitic </summary>
		/// <returns> true if this charactersitic is a shared characteristic, false otherwise </returns>
		bool isSharedCharacteristic();
		/// <summary>
		/// Reports the GIS type of this characteristic. getGisAttribute returns the attribute that
		/// carries the GIS data.
		/// </summary>
		dramevel.ip.bi.bics.dataaccess.@base.constants.Characteristic.GisType getGisType();
		IMdAttribute getGisAttribute();
		/// <summary>
		/// Gets the meta data representation of the source dimension of this characteristic.
		/// <br><i>Note: In ABAP, the characteristic of this meta data object is itself the source dimension.</i></br>
		/// </summary>
		/// <returns> the source dimension or null. </returns>
		IMdDimension getMdDimension();
	}
}
