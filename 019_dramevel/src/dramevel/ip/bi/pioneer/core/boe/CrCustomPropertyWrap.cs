/*
 * Serializes the wrapped CustomProperties object to an XML string with CoXmlFormatter; if anything
 * in that step throws, an empty string is returned instead.
 */
using BusinessObjects.DSWS.BIPlatform.Desktop;

using System.IO;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.boe
{
	public class CrCustomPropertyWrap
	{
		private CustomProperties mProps;

		public CrCustomPropertyWrap(CustomProperties lProps)
		{
			this.mProps = lProps;
		}

		public string GetAsXml()
		{
			try
			{
				var serializer = new CoXmlFormatter(mProps.GetType());

				StringWriter writer = new StringWriter();
				serializer.Serialize(writer, mProps);
				return writer.ToString();
			}
			catch
			{
				return "";
			}
		}
	}
}
