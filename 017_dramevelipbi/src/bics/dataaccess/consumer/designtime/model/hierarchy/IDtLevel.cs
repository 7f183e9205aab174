/*
 * Identifies one level of a hierarchy by its number and its display text.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy
{
	public interface IDtLevel {

		int getLevelNumber();

		string getLevelText();

	}
}
