using System;

using BusinessObjects.DSWS.BIPlatform.Desktop;

namespace dramevel.ip.bi.pioneer.core.boe
{
	public abstract class CrDocumentInfoObjectWrap : CrInfoObjectWrap, ICrDocumentInfoObjectWrap
	{
		/// <summary>
		/// Returns the size of the document in bytes. In case of errors it returns 0.
		/// </summary>
		/// <returns></returns>
		public abstract long Size { get; }

		/// <summary>
		/// Returns the extension of the document.
		/// </summary>
		/// <returns></returns>
		public abstract string Extension { get; }

		public abstract string ClientVersion { get; }

		protected CrDocumentInfoObjectWrap(InfoObject infoObject)
			: base(infoObject)
		{
		}

		protected string GetClientVersion(CustomProperties customProperties)
		{
			string cv = null;

			if (customProperties == null)
			{
				return null;
			}

			// Items is used without a null check, so a bag with null Items throws here.
			foreach (var o in customProperties.Items)
			{
				var s = o as CustomPropertiesString;
				// The first SI_CLIENT_VERSION string wins; null if there is none.
				if (s != null && (s.nameID.Equals("SI_CLIENT_VERSION")))
				{
                    cv = s.Value;
                    break;
				}
			}

			return cv;
		}
	}
}
