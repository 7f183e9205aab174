using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.web.metadata
{

	/// <summary>
	/// This meta data is grouped. The group is defined by a name of this item.
	/// If groups are applied all items have to have exactly one group.
	/// </summary>
	/// <seealso cref= IMetadataGroup </seealso>
	[global::IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.metadata.IMdName"})]
	public interface IMetadataGroupBoundedElement : dramevel.ip.bi.metadata.IMdName
	{
        /// <summary>
        /// Set a new position value for the group of this group bounded element.
        /// 
        /// </summary>
        /// <param name="i"> new position of the group </param>
			void setPosition(int i);

		/// <summary>
        /// Returns the position of this group in relation to other groups.
        /// 
        /// </summary>
        /// <returns> position of the group </returns>
		int getPosition();

		/// <summary>
        /// Returns an IMetadataGroup containing this element.
        /// 
        /// </summary>
        /// <returns> the corresponding group </returns>
        IMetadataGroup getGroup();
	}
}
