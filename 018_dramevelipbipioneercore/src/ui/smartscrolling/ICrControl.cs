/*
 * A sized and positioned control holding a model of type T; AllowModelUpdate is read-only.
 */
namespace dramevel.ip.bi.pioneer.core.ui.smartscrolling
{
	public interface ICrControl<T>
	{
		int Height { get; set; }

		int Width { get; set; }

		int Top { get; set; }

		T Model { get; set; }

		bool AllowModelUpdate { get; }
	}
}
