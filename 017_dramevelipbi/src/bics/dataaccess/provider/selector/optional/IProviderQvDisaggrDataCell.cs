/*
 * Holds an int disaggregation mode and an int disaggregation kid for a data cell, each with a
 * getter and setter, plus a buffer-filled check.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderQvDisaggrDataCell {
        void setDisaggregationMode(int i);
        void setDisaggregationKid(int i);
        int getDisaggregationMode();
        int getDisaggregationKid();
        bool isBufferFilled();
    }
}
