/*
 * Creates a control bound to one model entry of type T.
 */
namespace dramevel.ip.bi.pioneer.core.ui.smartscrolling
{
	public interface ICrComponentFactory<T>
	{
		ICrControl<T> CreateControl(T entry);
	}
}
