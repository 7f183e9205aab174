/*
 * Declares an empty marker interface for measure positioning in pipe responses.
 */
namespace dramevel.ip.bi.bics.poly.pipe.api.response
{
	public interface IPipeMeasurePositioning
	{
	}
}
