/*
 * Wraps a presentation info object on top of the shared document wrapper. It answers size,
 * extension, merge-variable and client-version questions from the object's file list and custom
 * properties, and it edits that property list. Reads look only at the first attached file and scan
 * custom properties in array order, taking the first match. Appends rebuild the fixed-size Items
 * array: the existing items are copied into a list, the new entry is added, and a new array is
 * assigned back to the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects.DSWS.BIPlatform.Desktop;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.boe
{
	public class CrAoPresentationInfoObjectWrap : CrDocumentInfoObjectWrap, ICrPowerpointInfoObjectWrap
	{
		#region Constants

		private const string Extension97To2003 = ".ppt";
		private const string ExtenstionId = "Extension";
		#endregion

		#region Variables

		private readonly AOPresentation _aoPresentation;
		#endregion

		#region Constructor

		public CrAoPresentationInfoObjectWrap(AOPresentation infoObject)
		  : base(infoObject)
		{
			_aoPresentation = infoObject;
		}
		#endregion

		#region Properties

		public override long Size
		{
			get
			{
				File file = null;
				if (_aoPresentation.FileProperties?.Files != null
							&& _aoPresentation.FileProperties.Files.Length > 0)
				{
					file = _aoPresentation.FileProperties.Files[0];
				}

				long size = 0;
				// Zero is returned both when no file is attached and when the file carries no size
				// (SizeSpecified false).
				if ((file != null) && file.SizeSpecified)
				{
					size = file.Size;
				}

				return size;
			}
		}

		public override string Extension
		{
			get
			{
				// The extension is resolved in order: from the first file's name, then from a
				// string custom property named "Extension", then ".ppt" when both give null or
				// empty.
				string extension = null;
				if (_aoPresentation.FileProperties?.Files != null
							&& _aoPresentation.FileProperties.Files.Length > 0)
				{
					extension = CoUtils.CoGetExtension(_aoPresentation.FileProperties.Files[0].Name);
				}
				if (!String.IsNullOrEmpty(extension))
				{
					return extension;
				}
				if (_aoPresentation.CustomProperties?.Items != null)
				{
					foreach (var customProperty in _aoPresentation.CustomProperties.Items)
					{
						var prop = customProperty as CustomPropertiesString;
						if ((prop != null) && (prop.nameID.Equals(ExtenstionId)))
						{
							extension = prop.Value;
							break;
						}
					}
					if (String.IsNullOrEmpty(extension))
					{
						extension = Extension97To2003;
					}
				}
				else
				{
					extension = Extension97To2003;
				}
				return extension;
			}
		}

		public bool? MergeVariables
		{
			get
			{
				// Stays null when no boolean SI_MERGE_VARIABLES property exists, so callers can
				// tell an unset flag from an explicit false.
				bool? result = null;
				if (_aoPresentation.CustomProperties?.Items != null)
				{
					foreach (var customProperty in _aoPresentation.CustomProperties.Items)
					{
						var prop = customProperty as CustomPropertiesBool;
						if((prop != null) && (prop.nameID == "SI_MERGE_VARIABLES"))
						{
							result = prop.Value;
							break;
						}
					}
				}
				return result;
			}
		}

		public override string ClientVersion
		{
			get { return GetClientVersion(_aoPresentation.CustomProperties); }
		}
		#endregion

		#region Public Functions

		public bool CustomPropertiesAdd(CustomProperties customProperties)
		{
			if (_aoPresentation == null)
			{
				return (false);
			}

			if (_aoPresentation.CustomProperties == null)
			{
				_aoPresentation.CustomProperties = new CustomProperties();
			}

			var customProps = new List<object>();
			if (_aoPresentation.CustomProperties.Items != null)
			{
				customProps.AddRange(_aoPresentation.CustomProperties.Items.ToList());
			}
			// The whole CustomProperties argument is appended as one item of the Items array; its
			// own items are not merged in.
			customProps.Add(customProperties);
			_aoPresentation.CustomProperties.Items = customProps.ToArray();
			return true;
		}

		/// <summary>
		/// Returns false only when no presentation is wrapped; otherwise it returns true for both
		/// the update and the add path.
		/// </summary>
		public bool CustomPropertyAddOrUpdate(string nameId, string value)
		{
			var added = true;
			if (_aoPresentation == null)
			{
				return false;
			}

			if (_aoPresentation.CustomProperties != null)
			{
				if (_aoPresentation.CustomProperties.Items != null)
				{
					foreach (var customProperty in _aoPresentation.CustomProperties.Items)
					{
						var prop = customProperty as CustomPropertiesString;
						// Only string properties match, and only the first one with an equal name
						// is updated. A same-named property of another type causes a new string
						// entry to be appended.
						if ((prop != null) && (prop.nameID.Equals(nameId)))
						{
							prop.Value = value;
							added = false;
							break;
						}
					}
				}
			}
			else
			{
				_aoPresentation.CustomProperties = new CustomProperties();
			}

			if (!added)
			{
				return true;
			}

			var customProps = new List<object>();
			if (_aoPresentation.CustomProperties.Items != null)
			{
				customProps.AddRange(_aoPresentation.CustomProperties.Items.ToList());
			}
			var customProp = new CustomPropertiesString
			{
				nameID = nameId,
				Value = value
			};
			customProps.Add(customProp);

			_aoPresentation.CustomProperties.Items = customProps.ToArray();
			return true;
		}
		#endregion
	}
}
