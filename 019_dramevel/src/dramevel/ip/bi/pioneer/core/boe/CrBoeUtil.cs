using BusinessObjects.DSWS;
using BusinessObjects.DSWS.BIPlatform.Desktop;
using dramevel.ip.bi.pioneer.common.Logging;
using System;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.core.boe
{
	/// <summary>
	///     Some utility methods for Boe integration.
	/// </summary>
	public static class CrBoeUtil
	{
		internal const string QueryViewBagPropertyName = "QueryView";

		/// <summary>
		///     Raises an CrBoeException with a matching message and call stack. Explanation:
		///     If the given <paramref name="e" /> is a DSWSException, then we cannot simple use e.StackTrace.
		///     This is because .NET will create its own exception call stack and not only the stack of additional
		///     server side calls. In the server side call stack we will only get a meaningless list of
		///     <see cref="System.Runtime.ExceptionServices.ExceptionDispatchInfo" /> objects.
		///     For this reason, we overwrite our StackTrace property with the one that comes from the server.
		/// </summary>
		/// <param name="e"></param>
		/// <param name="logCategory">If the CategoryLogger is passed the visible log will not contains stack trace.</param>
		public static void RaiseException(Exception e, ILogCategory logCategory = null)
		{
			CrBoeException crBoeException;
			// Fault text prefers CauseMessage, then Message, and CauseDetail is appended straight
			// after it with no separator.
			if (e is DSWSException ex)
			{
				var message = ex.CauseMessage;
				if (!string.IsNullOrEmpty(ex.CauseMessage))
				{
					message = ex.CauseMessage;
				}
				else if (!string.IsNullOrEmpty(ex.Message))
				{
					message = ex.Message;
				}

				if (!string.IsNullOrEmpty(ex.CauseDetail))
				{
					message += ex.CauseDetail;
				}

				// The stack trace is replaced by the server call stack, and the Id carries the
				// fault ID over to the client error.
				crBoeException = new CrBoeException(message, ex)
				{
					StackTrace = ex.CallStackTrace,
					Id = ex.ID	//For C4C.
				};
			}
			else
			{
				crBoeException = new CrBoeException(e.Message, e);
			}

			// Without a category the original exception is logged; with one, the wrapped exception
			// is traced instead.
			if (logCategory == null)
			{
				//Write log manually, CoErrorTrace#ThrowCrNetException will get a MessageId which might not exists in AO_LOGINFO.
				CoLogger.Write(e, CoLogger.Severity.Verbose);
			}
			else
			{
				TraceLog.Debug(logCategory, crBoeException);
			}
			// This method never returns normally: every path ends in this throw.
			throw crBoeException;
		}

		/// <summary>
		///     Sample return value: "GMT+9:00";
		/// </summary>
		/// <returns></returns>
		public static string GetTimeZone()
		{
			// The offset is taken for the current moment, so the result changes when daylight
			// saving starts or ends.
			var timeZone = TimeZone.CurrentTimeZone;
			var now = DateTime.Now;

			// Standard diff.
			var diff = timeZone.GetUtcOffset(now);
			var diffInMillis = diff.TotalMilliseconds;
			var daylightChanges = timeZone.GetDaylightChanges(now.Year);
			// During daylight saving the delta is subtracted, so the result is the standard
			// offset; for example +2:00 in summer with a one hour delta gives "GMT+1:00".
			if (timeZone.IsDaylightSavingTime(now))
			{
				diff -= daylightChanges.Delta;
				diffInMillis = diff.TotalMilliseconds;
			}
			var diffIsGreaterThanZero = true;
			if (diffInMillis < 0)
			{
				diffIsGreaterThanZero = false;
			}
			else if (diffInMillis == 0)
			{
				// TotalMinutes equals TotalHours * 60, so this is zero and a zero offset is
				// treated as positive, giving "GMT+0:00".
				var minutes = diff.TotalMinutes - diff.TotalHours * 60;
				diffIsGreaterThanZero = minutes < 0 ? false : true;
			}
			// Integer division and remainder keep the sign of the offset; for example -330 minutes
			// gives hours -5 and minutes -30.
			var hours = (int)diff.TotalMinutes / 60;
			var minutes1 = (int)diff.TotalMinutes % 60;
			// The minutes are made positive so that only the hour carries the sign, giving
			// "GMT-5:30".
			if (minutes1 < 0)
			{
				minutes1 = -minutes1;
			}
			// Both branches of the daylight test use the same formats. A negative hour already
			// prints its own minus sign, so no sign is added for it.
			var timeZoneString = string.Format(timeZone.IsDaylightSavingTime(now) ? (diffIsGreaterThanZero ? "GMT+{0}:{1:00}" : "GMT{0}:{1:00}") : (diffIsGreaterThanZero ? "GMT+{0}:{1:00}" : "GMT{0}:{1:00}"), hours, minutes1);
			return timeZoneString;
		}

		/// <summary>
		///     Retrieves the property that contains the query in the InfoObject.
		///     Device uses this method to retrieve the query.
		/// </summary>
		/// <param name="iCustomProperties">The custom properties.</param>
		/// <returns>
		///     <see cref="CustomPropertiesString" /> that name is SI_TYPE and value is "QueryView" or
		///     null if it cannot retrieves the property.
		/// </returns>
		public static CustomPropertiesString GetQueryViewProperty(CustomProperties iCustomProperties)
		{
			var items = iCustomProperties.Items;
			if (items == null)
			{
				return null;
			}

			CustomPropertiesString valueString = null;
			var isQueryViewProperty = false;
			// A nested bag that holds a match returns at once. Otherwise the SI_VALUE string of
			// this bag counts only if this same bag has SI_TYPE equal to "QueryView".
			foreach (var item in items)
			{
				if (item is CustomPropertiesString prop)
				{
					if ("SI_VALUE".Equals(prop.nameID))
					{
						valueString = prop;
					}
					else if ("SI_TYPE".Equals(prop.nameID) && QueryViewBagPropertyName.Equals(prop.Value))
					{
						isQueryViewProperty = true;
					}
				}
				else if (item is CustomProperties innerProps)
				{
					var pro = GetQueryViewProperty(innerProps);
					if (pro != null)
					{
						return pro;
					}
				}
			}

			// If several SI_VALUE strings exist in one bag, the last one wins.
			return isQueryViewProperty ? valueString : null;
		}

		public static CrCustomProperties TransferCustomProperties(CustomProperties iCustomProperties)
		{
			var outCustomProperties = new CrCustomProperties();
			var items = iCustomProperties.Items;
			if (items != null)
			{
				foreach (var item in items)
				{
					// Property types that no case matches are dropped without notice.
					switch (item)
					{
						case CustomPropertiesBool boolProperty:
							outCustomProperties.AddBoolProperty(boolProperty.nameID, boolProperty.Value);
							break;
						case CustomPropertiesDouble doubleProperty:
							outCustomProperties.AddDoubleProperty(doubleProperty.nameID, doubleProperty.Value);
							break;
						case CustomPropertiesDate dateProperty:
							outCustomProperties.AddDateProperty(dateProperty.nameID, dateProperty.Value);
							break;
						case CustomPropertiesInteger intProperty:
							outCustomProperties.AddIntegerProperty(intProperty.nameID, intProperty.Value);
							break;
						case CustomPropertiesString stringProperty:
							outCustomProperties.AddStringProperty(stringProperty.nameID, stringProperty.Value);
							break;
						case CustomProperties customProperties:
							// Nested bags are copied by recursion under their own nameID.
							outCustomProperties.AddCustomProperites(customProperties.nameID, CrBoeUtil.TransferCustomProperties(customProperties));
							break;
					}
				}
			}
			return outCustomProperties;
		}
	}
}
