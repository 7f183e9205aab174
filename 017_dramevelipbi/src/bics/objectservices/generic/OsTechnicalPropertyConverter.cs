/*
 * Reads technical metadata (MDX flag, owner, info provider, last changer, last change time) from
 * an object-services node. Each public method first checks whether the node exposes raw property
 * values and returns false or null when it does not. Otherwise it looks up the property's name in
 * the raw Properties table. String values are shared through getStringValue, and the change
 * timestamp is reformatted before being parsed into a Date.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.util;

namespace dramevel.ip.bi.bics.objectservices.generic
{
	public abstract class OsTechnicalPropertyConverter : Object
	{
		/// <summary>
		/// Returns null when the key is absent; a present value is cast to string, so a non-string
		/// value throws InvalidCastException.
		/// </summary>
		private static string getStringValue(Properties properties, OsProperty osProperty)
		{
			string result = properties.@get((object)osProperty.getName()) == null ? null : (string)properties.@get((object)osProperty.getName());
			return result;
		}

		public static bool isMdxEnabled(IOsNode node)
		{
			bool result;
			if (node is IOsPropertiesRawValueSupport)
			{
				Properties propertiesRawValues = ((IOsPropertiesRawValueSupport)node).getPropertiesRawValues();
				// True only when the raw value is exactly "X"; a missing key or any other value
				// gives false.
				result = (propertiesRawValues.@get((object)OsProperty.MDX_ENABLED.getName()) != null && ((Object)propertiesRawValues.@get((object)OsProperty.MDX_ENABLED.getName())).Equals((object)"X"));
			}
			else
			{
				result = false;
			}
			return result;
		}

		public static string getOwner(IOsNode node)
		{
			string result;
			if (node is IOsPropertiesRawValueSupport)
			{
				Properties propertiesRawValues = ((IOsPropertiesRawValueSupport)node).getPropertiesRawValues();
				result = getStringValue(propertiesRawValues, OsProperty.OWNER);
			}
			else
			{
				result = null;
			}
			return result;
		}

		public static string getInfoProvider(IOsNode node)
		{
			string result;
			if (node is IOsPropertiesRawValueSupport)
			{
				Properties propertiesRawValues = ((IOsPropertiesRawValueSupport)node).getPropertiesRawValues();
				result = getStringValue(propertiesRawValues, OsProperty.INFO_PROVIDER);
			}
			else
			{
				result = null;
			}
			return result;
		}

		public static string getLastChangedBy(IOsNode node)
		{
			string result;
			if (node is IOsPropertiesRawValueSupport)
			{
				Properties propertiesRawValues = ((IOsPropertiesRawValueSupport)node).getPropertiesRawValues();
				result = getStringValue(propertiesRawValues, OsProperty.LAST_CHANGED_BY);
			}
			else
			{
				result = null;
			}
			return result;
		}

		public static Date getLastChangedOn(IOsNode node)
		{
			Date result = null;
			// A node without raw values, or one without a LAST_CHANGED_ON entry, gives a null
			// Date.
			if (node is IOsPropertiesRawValueSupport)
			{
				Properties propertiesRawValues = ((IOsPropertiesRawValueSupport)node).getPropertiesRawValues();
				string stringValue = getStringValue(propertiesRawValues, OsProperty.LAST_CHANGED_ON);
				if (stringValue != null)
				{
					// Splits a compact 14-character stamp into 4+2+2+2+2+2 groups joined by
					// hyphens, e.g. "YYYYMMDDhhmmss" becomes "YYYY-MM-DD-hh-mm-ss", the form
					// passed to TimeUtils; characters past 14 are dropped, and a shorter value
					// makes Substring throw.
					stringValue = new StringBuilder(String.valueOf(stringValue.Substring(0, 4))).append("-").append(stringValue.Substring(4, 2)).append("-").append(stringValue.Substring(6, 2)).append("-").append(stringValue.Substring(8, 2)).append("-").append(stringValue.Substring(10, 2)).append("-").append(stringValue.Substring(12, 2)).ToString();
					result = TimeUtils.getDateForString(stringValue);
				}
			}
			return result;
		}
	}
}
