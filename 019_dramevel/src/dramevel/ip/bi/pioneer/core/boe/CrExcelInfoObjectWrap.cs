/*
 * Reports the size, extension and client version of an Excel InfoObject, reading only the first
 * entry of its file list. Size is 0 when there is no file or the file has no specified size.
 * Extension is taken from the first file's name, then from a string custom property named
 * Extension, and otherwise defaults to .xls.
 */
using System;

using BusinessObjects.DSWS.BIPlatform.Desktop;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.boe
{
	public class CrExcelInfoObjectWrap : CrDocumentInfoObjectWrap, ICrExcelInfoObjectWrap
	{
		private const string Extension97To2003 = ".xls";
		private const string ExtenstionId = "Extension";

		private readonly Excel _excel;

		public CrExcelInfoObjectWrap(Excel infoObject)
			: base(infoObject)
		{
			this._excel = infoObject;
		}

		#region Methods

		/// <inheritdoc />
		public override long Size 
		{
            get
            {
                File file = null;
                if (_excel.FileProperties?.Files != null && _excel.FileProperties.Files.Length > 0)
                {
                    file = _excel.FileProperties.Files[0];
                }

                // new long() is 0, so 0 is returned whenever the first file is missing or has no
                // specified size.
                var document = new long();
                if (file != null && file.SizeSpecified)
                {
                    document = file.Size;
                }
                return document;
            }
        }
		/// <inheritdoc />
		public override string Extension
		{
			get
			{
				string extension = null;
				if (_excel.FileProperties?.Files != null && _excel.FileProperties.Files.Length > 0)
				{
					extension = CoUtils.CoGetExtension(_excel.FileProperties.Files[0].Name);
				}

				if (!string.IsNullOrEmpty(extension))
				{ 
					return extension;
				}

				if (_excel.CustomProperties != null)
				{
					foreach (var o in _excel.CustomProperties.Items)
					{
						var s = o as CustomPropertiesString;
						if (s != null && (s.nameID.Equals(CrExcelInfoObjectWrap.ExtenstionId)))
						{
							extension = s.Value;
							break;
						}
					}
					// The default also applies when no custom property matches, or when the
					// matching one has an empty value.
					if (string.IsNullOrEmpty(extension))
					{
						extension = CrExcelInfoObjectWrap.Extension97To2003;
					}
				}
				else
				{
					extension = CrExcelInfoObjectWrap.Extension97To2003;
				}
				return extension;
			}
		}

		public override string ClientVersion
		{
			get { return this.GetClientVersion(this._excel.CustomProperties); }
		}
		#endregion
	}
}
