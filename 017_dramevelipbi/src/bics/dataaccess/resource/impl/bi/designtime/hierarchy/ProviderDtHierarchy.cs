namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy
{
	public partial class ProviderDtHierarchy : global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchyBase, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchy, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)96)]
		public virtual int getId()
		{
			// Hierarchy key from the metadata row "ID"; every backend node call sends it as
			// I_HIESID.
			return this.metaData.getInt("ID");
		}
		
	}
}
