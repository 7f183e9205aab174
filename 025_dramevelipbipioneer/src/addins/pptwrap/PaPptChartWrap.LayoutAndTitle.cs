/*
 * Wraps a chart's layout and title properties behind typed C# properties, reading and writing each
 * one through late-bound dynamic calls on the mChart field. Every getter and setter catches any
 * exception, logs it at Error severity through CoLogger, and goes on. On failure a getter returns
 * a fixed fallback value and a setter simply skips the change, so callers never see an exception
 * from these members. SeriesNameLevel is also gated on the Office version that CrCofGlobals
 * reports.
 */
using DrameVel.Cof.Interfaces.Office;
using System;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.chart;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using Microsoft.Office.Core;
using PpChart = Microsoft.Office.Interop.PowerPoint.Chart;

namespace dramevel.ip.bi.pioneer.addins.pptwrap
{
    public partial class PaPptChartWrap : IPaPptChart, IDisposable
    {
        /// <summary>
        /// Getter falls back to 100 when the late-bound read fails; setter failures leave the chart
        /// unchanged.
        /// </summary>
        public int HeightPercent
        {
            get
            {
                try
                {
                    // The dynamic cast defers member lookup to run time, so a missing member or a
                    // COM error surfaces as an exception caught below rather than a compile error.
                    return ((dynamic) mChart).HeightPercent;
                }
                catch (Exception ex)
                {
                    CoLogger.Write(string.Format("Cannot get chart property HeightPercent: {0}", ex.Message), CoLogger.Severity.Error);
                    return 100;
                }
            }
            set
            {
                try
                {
                    ((dynamic) mChart).HeightPercent = value;
                }
                catch (Exception ex)
                {
                    CoLogger.Write(string.Format("Cannot set chart property HeightPercent: {0}", ex.Message), CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Getter falls back to true on failure, so callers should treat true as possibly a default
        /// rather than a confirmed chart value.
        /// </summary>
        public bool PlotVisibleOnly
        {
            get
            {
                try
                {
                    return ((dynamic) mChart).PlotVisibleOnly;
                }
                catch (Exception ex)
                {
                    CoLogger.Write(string.Format("Cannot get chart property PlotVisibleOnly: {0}", ex.Message), CoLogger.Severity.Error);
                    return true;
                }
            }
            set
            {
                try
                {
                    ((dynamic) mChart).PlotVisibleOnly = value;
                }
                catch (Exception ex)
                {
                    CoLogger.Write(string.Format("Cannot set chart property PlotVisibleOnly: {0}", ex.Message), CoLogger.Severity.Error);
               }
            }
        }

        /// <summary>
        /// Getter falls back to false on failure, so a false result can also mean the read failed.
        /// </summary>
        public bool SizeWithWindow
        {
            get
            {
                try
                {
                    return ((dynamic) mChart).SizeWithWindow;
                }
                catch (Exception ex)
                {
                    CoLogger.Write(string.Format("Cannot get chart property SizeWithWindow: {0}", ex.Message), CoLogger.Severity.Error);
                    return false;
                }
            }
            set
            {
                try
                {
                    ((dynamic) mChart).SizeWithWindow = value;
                }
                catch (Exception ex)
                {
                    CoLogger.Write(string.Format("Cannot set chart property SizeWithWindow: {0}", ex.Message), CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Same pattern as the properties above, with false as the fallback value on a failed read.
        /// </summary>
        public bool WallsAndGridlines2D
        {
            get
            {
                try
                {
                    return ((dynamic) mChart).WallsAndGridlines2D;
                }
                catch (Exception ex)
                {
                    CoLogger.Write(string.Format("Cannot get chart property WallsAndGridlines2D: {0}", ex.Message), CoLogger.Severity.Error);
                    return false;
                }
            }
            set
            {
                try
                {
                    ((dynamic) mChart).WallsAndGridlines2D = value;
                }
                catch (Exception ex)
                {
                    CoLogger.Write(string.Format("Cannot set chart property WallsAndGridlines2D: {0}", ex.Message), CoLogger.Severity.Error);
                }
            }
        }

        public string ChartTitle
        {
            get
            {
                try
                {
                    // Any exception from the late-bound chain ends in the empty string, including
                    // a null ChartTitle, because reading .Text on a dynamic null throws.
                    return ((dynamic) mChart).ChartTitle.Text;
                }
                catch (Exception ex)
                {
                    CoLogger.Write(string.Format("Cannot get chart property ChartTitle: {0}", ex.Message), CoLogger.Severity.Error);
                    return String.Empty;
                }
            }
            // HasTitle is switched on before the text is written, so a chart without a title gets
            // one first; if the text assignment then throws, HasTitle stays true with the old or
            // empty text.
            set
            {
                try
                {
                    ((dynamic) mChart).HasTitle = true;
                    ((dynamic) mChart).ChartTitle.Text = value;
                }
                catch (Exception ex)
                {
                    CoLogger.Write(string.Format("Cannot set chart property ChartTitle: {0}", ex.Message), CoLogger.Severity.Error);
                }
            }
        }

        /// <summary>
        /// Readable and writable only when the running Office is 2013 or later; otherwise the
        /// getter returns xlSeriesNameLevelAllUnsuported and the setter does nothing.
        /// </summary>
        public CrChartSeriesNameLevel SeriesNameLevel
        {
            get
            {
				try
				{
					// When CofApplication is null, the version check fails, so the property falls
					// back to the unsupported value instead of dereferencing null.
					if (CrCofGlobals.CofApplication != null && CrCofGlobals.CofApplication.OfficeVersion >= OfficeVersionEnum.Office2013)
					{
			          // The integer returned by the chart is cast straight to
			          // CrChartSeriesNameLevel, so that enum's members must share numeric values
			          // with the chart's own levels.
			          return (CrChartSeriesNameLevel) ((dynamic) mChart).SeriesNameLevel;
					}
					return (CrChartSeriesNameLevel) CrChartSeriesNameLevel.xlSeriesNameLevelAllUnsuported;
				}
				catch (Exception ex)
				{
					CoLogger.Write(String.Format("Cannot get chart property SeriesNameLevel: {0}", ex.Message), CoLogger.Severity.Error);
					return (CrChartSeriesNameLevel) CrChartSeriesNameLevel.xlSeriesNameLevelAllUnsuported;
				}
            }
            set
            {
                try
				{
					// Below Office 2013 the assignment is skipped silently, without any log entry,
					// unlike a failed write, which is logged.
					if (CrCofGlobals.CofApplication != null && CrCofGlobals.CofApplication.OfficeVersion >= OfficeVersionEnum.Office2013)
					{
		                    ((dynamic) mChart).SeriesNameLevel = (Microsoft.Office.Interop.Excel.XlSeriesNameLevel) value;
					}
                }
                catch (Exception ex)
                {
                    CoLogger.Write(String.Format("Cannot set Chart SeriesNameLevel property. {0}", ex.Message), CoLogger.Severity.Error);
                }
            }
        }
    }
}
