/*
 * Supplies a default SelectionPresentationType for selectors over this member metadata.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	public interface IProviderMdMemberAccessSupport
	{
		dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionPresentationType getDefaultSelectorPresentation();
	}
}
