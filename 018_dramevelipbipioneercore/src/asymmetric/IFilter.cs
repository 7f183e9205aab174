/*
 * One filter entry of a dimension, a component and a display. The data point definition docs allow
 * Component and Display to be null.
 */
namespace dramevel.ip.bi.pioneer.core.asymmetric {
    public interface IFilter {
        IDimension Dimension { get; }
        IComponent Component { get; }
        IDisplay Display { get; }
    }
}
