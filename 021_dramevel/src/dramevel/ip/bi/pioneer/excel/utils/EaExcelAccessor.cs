using System;
using System.Runtime.InteropServices;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.common.Logging;
using System.Threading;
using dramevel.ip.bi.pioneer.excel.Configuration;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.excel.utils {
	public class EaExcelAccessor : CrOfficeAccessor {
		/// <summary>
		/// A failed call is retried once after the configured interval, but only in retry mode and
		/// only when the interval is above zero; otherwise the exception is thrown again.
		/// </summary>
		public override TResult AccessXlReturn<TResult>(CrOfficeAccessorDelegate<TResult> opCallback) {
			try {
				return opCallback();
			} catch (Exception e) {
				GridConfiguration lGridConfiguration = new GridConfiguration();
				int lSleepIntervall = lGridConfiguration.ExcelInteropRetryInterval.Value;
				if (LogError) {
					CoLogger.Write(e, CoLogger.Severity.Error);
				}
				if (EaSession.Instance.ExcelInteropRetryMode && lSleepIntervall > 0) {
					// Add special handling for server busy error, wait for excel response
					try {
						Thread.Sleep(lSleepIntervall);
						return opCallback();
					} catch (COMException comEx) {
						// unknown error or not supported by other excel libraries, return null as default return object
						if (comEx.ErrorCode == -2147221080) {
							return default(TResult);
						} else {
							throw;
						}
					}
				} else {
						throw;
				}
			}
		}
	}
}
