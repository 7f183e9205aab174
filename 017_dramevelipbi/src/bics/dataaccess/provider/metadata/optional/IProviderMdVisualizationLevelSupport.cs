/*
 * Gives the VisualizationLevel used by default, with no setter here.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	public interface IProviderMdVisualizationLevelSupport
	{
		dramevel.ip.bi.bics.dataaccess.@base.constants.VisualizationLevel getDefaultVisualizationLevel();
	}
}
