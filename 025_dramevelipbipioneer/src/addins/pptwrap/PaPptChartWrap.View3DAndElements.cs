/*
 * Exposes eight chart settings (autoscaling, depth percent, elevation, gap depth, and the data
 * table, legend, pivot field and title flags) by forwarding each get and set to the wrapped mChart
 * object. Every accessor makes its forwarded call inside a try block that catches any exception,
 * so no failure from mChart reaches the caller. A failed read is logged at Error severity through
 * CoLogger and answered with a fixed fallback value. A failed write is logged the same way and
 * otherwise ignored. The properties share no state besides mChart and can be called in any order.
 */
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using System;

namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
    public partial class PaPptChartWrap : IPaPptChart, IDisposable
    {
        /// <summary>
        /// Reads and writes go straight to mChart with no caching, so each access reflects what
        /// mChart reports at that moment.
        /// </summary>
        public bool AutoScaling
        {
            get
            {
                try
                {
                    return mChart.AutoScaling;
                }
                catch (Exception ex)
                {
                    // Only ex.Message is written to the log, so the exception type and stack trace
                    // are not recorded.
                    CoLogger.Write("Cannot get chart property AutoScaling: " + ex.Message, CoLogger.Severity.Error, null);
                    // A caller cannot tell this fallback from a real reading: true here means
                    // either that mChart reported true or that the read threw.
                    return true;
                }
            }
            set
            {
                try
                {
                    mChart.AutoScaling = value;
                }
                catch (Exception ex)
                {
                    // The exception is swallowed, so the caller gets no signal that the write
                    // failed, and the log entry is the only trace of it.
                    CoLogger.Write("Cannot set chart property AutoScaling: " + ex.Message, CoLogger.Severity.Error, null);
                }
            }
        }

        /// <summary>
        /// The value is passed to mChart unchecked. Any rejection by mChart shows up only as a
        /// logged error from the setter.
        /// </summary>
        public int DepthPercent
        {
            get
            {
                try
                {
                    return mChart.DepthPercent;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Cannot get chart property DepthPercent: " + ex.Message, CoLogger.Severity.Error, null);
                    // When the read throws, the getter yields 100, the same result as a successful
                    // read of 100.
                    return 100;
                }
            }
            set
            {
                try
                {
                    mChart.DepthPercent = value;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Cannot set chart property DepthPercent: " + ex.Message, CoLogger.Severity.Error, null);
                }
            }
        }

        /// <summary>
        /// This property uses the same forward-and-log pattern, with an int value passed through
        /// unchanged in both directions.
        /// </summary>
        public int Elevation
        {
            get
            {
                try
                {
                    return mChart.Elevation;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Cannot get chart property Elevation: " + ex.Message, CoLogger.Severity.Error, null);
                    // When the read throws, the getter yields 15.
                    return 15;
                }
            }
            set
            {
                try
                {
                    mChart.Elevation = value;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Cannot set chart property Elevation: " + ex.Message, CoLogger.Severity.Error, null);
                }
            }
        }

        public int GapDepth
        {
            get
            {
                try
                {
                    return mChart.GapDepth;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Cannot get chart property GapDepth: " + ex.Message, CoLogger.Severity.Error, null);
                    // When the read throws, the getter yields 150. Like the other fallbacks, this
                    // is indistinguishable from a real value.
                    return 150;
                }
            }
            set
            {
                try
                {
                    mChart.GapDepth = value;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Cannot set chart property GapDepth: " + ex.Message, CoLogger.Severity.Error, null);
                }
            }
        }

        public bool HasDataTable
        {
            get
            {
                try
                {
                    return mChart.HasDataTable;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Cannot get chart property HasDataTable: " + ex.Message, CoLogger.Severity.Error, null);
                    // Because a failed read reports false, code such as HasDataTable =
                    // !HasDataTable will write true after that failure, whatever the chart
                    // actually holds.
                    return false;
                }
            }
            set
            {
                try
                {
                    mChart.HasDataTable = value;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Cannot set chart property HasDataTable: " + ex.Message, CoLogger.Severity.Error, null);
                }
            }
        }

        public bool HasLegend
        {
            get
            {
                try
                {
                    return mChart.HasLegend;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Cannot get chart property HasLegend: " + ex.Message, CoLogger.Severity.Error, null);
                    // Unlike the title, data-table and pivot-field flags, the legend flag falls
                    // back to true when the read throws.
                    return true;
                }
            }
            set
            {
                try
                {
                    mChart.HasLegend = value;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Cannot set chart property HasLegend: " + ex.Message, CoLogger.Severity.Error, null);
                }
            }
        }

        public bool HasPivotFields
        {
            get
            {
                try
                {
                    return mChart.HasPivotFields;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Cannot get chart property HasPivotFields: " + ex.Message, CoLogger.Severity.Error, null);
                    // When the read throws, the getter yields false. A failed set below leaves the
                    // caller unaware, exactly as with the other properties.
                    return false;
                }
            }
            set
            {
                try
                {
                    mChart.HasPivotFields = value;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Cannot set chart property HasPivotFields: " + ex.Message, CoLogger.Severity.Error, null);
                }
            }
        }

        public bool HasTitle
        {
            get
            {
                try
                {
                    return mChart.HasTitle;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Cannot get chart property HasTitle: " + ex.Message, CoLogger.Severity.Error, null);
                    // The fallback is false, matching HasDataTable and HasPivotFields but not
                    // HasLegend or AutoScaling.
                    return false;
                }
            }
            set
            {
                try
                {
                    mChart.HasTitle = value;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Cannot set chart property HasTitle: " + ex.Message, CoLogger.Severity.Error, null);
                }
            }
        }
    }
}
