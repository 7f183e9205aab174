/*
 * Base for per-axis info objects: pairs an axis with the grid settings and looks that axis up in
 * the settings' query view and result set on each call. The axis field is not serialized, so a
 * deserialized instance does not keep its axis.
 */
#region

using System;
using java;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;

#endregion

namespace dramevel.ip.bi.pioneer.core.models.grid.axis
{
    [Serializable]
    public class CrAxisInfo
    {
        [NonSerialized] private Axis mAxis;

        private CrGridSettings mSettings;

        public CrAxisInfo(Axis iAxisName, CrGridSettings iSettings)
        {
            mAxis = iAxisName;
            mSettings = iSettings;
        }

        public CrGridSettings Settings
        {
            get { return mSettings; }
        }

        public Axis AxisName
        {
            get { return mAxis; }
        }

        public IQvAxis getQueryViewAxis()
        {
            // Both lookups return null when the settings have no query view; the result-set lookup
            // checks the query view, not the result set itself.
            if (Settings.QueryView != null)
                return Settings.QueryView.getAxis(AxisName);
            return null;
        }

        public IRsAxis getResultsetAxis()
        {
            if (Settings.QueryView != null)
                return Settings.GetResultSet().getAxis(AxisName);
            return null;
        }
    }
}
