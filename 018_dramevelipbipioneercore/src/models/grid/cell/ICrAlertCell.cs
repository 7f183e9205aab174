/*
 * Groups the four alert thresholds a cell can hold: default visualisation, background, font and
 * icon. Each one can be read and replaced on its own.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;

namespace dramevel.ip.bi.pioneer.core.models.grid.cell
{
    public interface ICrAlertCell
    {
        IQvThreshold AlertThresholdDefaultVisualisation
        { get; set; }
        IQvThreshold AlertThresholdBackground
        { get; set; }
        IQvThreshold AlertThresholdFont
        { get; set; }
        IQvThreshold AlertThresholdIcon
        { get; set; }

    }
}
