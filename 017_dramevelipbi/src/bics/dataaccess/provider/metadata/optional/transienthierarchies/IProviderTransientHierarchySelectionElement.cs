/*
 * Anything usable in a transient hierarchy selection; validate reports whether it is valid.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderTransientHierarchySelectionElement
	{
		bool validate();
	}
}
