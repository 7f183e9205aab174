/*
 * Reports the size, extension and client version of a PowerPoint InfoObject, reading only the
 * first entry of its file list. Size falls back to 0 when there is no file or no specified size.
 * Extension comes from the first file name through Path.GetExtension, then from a string custom
 * property named Extension, and otherwise defaults to ppt.
 */
using System;

using BusinessObjects.DSWS.BIPlatform.Desktop;


namespace dramevel.ip.bi.pioneer.core.boe
{
	public class CrPowerpointInfoObjectWrap : CrDocumentInfoObjectWrap, ICrPowerpointInfoObjectWrap
	{
		private readonly Powerpoint _powerpoint;

		public CrPowerpointInfoObjectWrap(InfoObject infoObject)
			: base(infoObject)
		{
			// Throws InvalidCastException when the InfoObject is not a Powerpoint.
			this._powerpoint = (Powerpoint)infoObject;
		}

		#region Methods
		
		public override long Size
		{
            get
            {
                File file = null;
                if (_powerpoint.FileProperties?.Files != null && _powerpoint.FileProperties.Files.Length > 0)
                {
                    file = _powerpoint.FileProperties.Files[0];
                }

                var document = new long();
                if (file != null && file.SizeSpecified)
                {
                    document = file.Size;
                }
                return document;
            }
		}

		public override string Extension
		{
			get
			{
				string extension = null;
				if (_powerpoint.FileProperties?.Files != null && _powerpoint.FileProperties.Files.Length > 0)
				{
					extension = System.IO.Path.GetExtension(_powerpoint.FileProperties.Files[0].Name);
				}				
				
				// When a file name gives an extension, it is returned with its leading dot.
				if (string.IsNullOrEmpty(extension))
				{
                    // When CustomProperties is null, no default is applied and the extension stays
                    // null or empty.
                    if (_powerpoint.CustomProperties != null)
                    {
                        foreach (var o in _powerpoint.CustomProperties.Items)
                        {
                            var s = o as CustomPropertiesString;
                            if (s != null && (s.nameID.Equals("Extension")))
                            {
                                extension = s.Value;
                                break;
                            }
                        }
                        // Only a missing match triggers the default; a matching property with an
                        // empty value is returned as it is.
                        if (extension == null)
                        {
                            extension = "ppt";
                        }
                    }
				}
				return extension;
			}
		}

		public override string ClientVersion
		{
			get { return GetClientVersion(_powerpoint.CustomProperties); }
		}

		#endregion
	}
}
