namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// An object of a result set that can carry exception alerts.
    /// </summary>
    public interface IRsAlertContext
    {
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold getMaxAlertThreshold();
        java.util.List getAlertThresholds();
        int countAlerts();
        dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel getMaxAlertLevel();
    }
}
