using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	/// <summary>
	/// Represents a structure container in a  query view.
	/// </summary>
	public interface IQvCharacteristicContainer : IStructureContainer
	{
		/// <summary>
		/// Returns the structure at the given integer position in this container.
		/// </summary>
		IQvStructureMemberAccessor getStructure(int pStructure);
		/// <summary>
		/// Gets the characteristics of the info provider.
		/// Including the structures, this is actually an extension of the IMultiProvider#getCharacteristics, which
		/// excludes structures.
		/// 
		/// 
		/// 
		/// </summary>
		/// <returns>
		/// empty, if no characteristics are provided by the info provider, otherwise the characteristics
		/// </returns>
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;")]
		new IUnmodifiableList getCharacteristicsExt();
	}
}
