/*
 * Workbook counterpart of the presentation wrapper. It reads size, extension, SI_MERGE_VARIABLES
 * and client version from the wrapped workbook's first file and custom properties, and adds or
 * updates custom properties on it. Base construction runs before the workbook field is stored. A
 * missing CustomProperties container is created before any add, and each added property is written
 * back by replacing Items with a newly built array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects.DSWS.BIPlatform.Desktop;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.boe
{
	public class CrAoWorkbookInfoObjectWrap : CrDocumentInfoObjectWrap, ICrExcelInfoObjectWrap
	{
		#region Constants

		private const string Extension97To2003 = ".xls";
		private const string ExtenstionId = "Extension";
		#endregion

		#region Variables

		private readonly AOWorkbook _aoWorkbook;
		#endregion

		#region Constructor

		public CrAoWorkbookInfoObjectWrap(AOWorkbook infoObject)
		  : base(infoObject)
		{
			_aoWorkbook = infoObject;
		}
		#endregion

		#region Properties

		public override long Size
		{
			get
			{
				File file = null;
				if (_aoWorkbook.FileProperties?.Files != null
							&& _aoWorkbook.FileProperties.Files.Length > 0)
				{
					// Only the first file is read; further files are ignored for size and
					// extension.
					file = _aoWorkbook.FileProperties.Files[0];
				}

				long size = 0;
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
				string extension = null;
				if (_aoWorkbook.FileProperties?.Files != null 
							&& _aoWorkbook.FileProperties.Files.Length > 0)
				{
					extension = CoUtils.CoGetExtension(_aoWorkbook.FileProperties.Files[0].Name);
				}
				// A non-empty extension from the file name skips the custom-property lookup.
				if (!String.IsNullOrEmpty(extension))
				{
					return extension;
				}
				if (_aoWorkbook.CustomProperties?.Items != null)
				{
					foreach (var customProperty in _aoWorkbook.CustomProperties.Items)
					{
						var prop = customProperty as CustomPropertiesString;
						if ((prop != null) && (prop.nameID.Equals(ExtenstionId)))
						{
							extension = prop.Value;
							break;
						}
					}
					// Falls back to ".xls" when the property list has no usable "Extension"
					// string, the same as when the list itself is missing.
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
				// Nullable result: null means no boolean SI_MERGE_VARIABLES entry was found.
				bool? result = null;

				if(_aoWorkbook.CustomProperties?.Items != null)
				{
					foreach (var customProperty in _aoWorkbook.CustomProperties.Items)
					{
						var prop = customProperty as CustomPropertiesBool;
						if ((prop != null) && (prop.nameID == "SI_MERGE_VARIABLES"))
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
			// Client version parsing is left to the base class, which receives the whole custom
			// property container, possibly null.
			get { return GetClientVersion(_aoWorkbook.CustomProperties); }
		}
		#endregion

		#region Public Functions

		public bool CustomPropertiesAdd(CustomProperties customProperties)
		{
			if (_aoWorkbook == null)
			{
				return false;
			}

			if (_aoWorkbook.CustomProperties == null)
			{
				_aoWorkbook.CustomProperties = new CustomProperties();
			}

			// Arrays cannot grow, so the existing items are copied into a list, the new entry is
			// appended at the end, and a fresh array is assigned.
			var customProps = new List<object>();
			if (_aoWorkbook.CustomProperties.Items != null)
			{
				customProps.AddRange(_aoWorkbook.CustomProperties.Items.ToList());
			}
			customProps.Add(customProperties);
			_aoWorkbook.CustomProperties.Items = customProps.ToArray();
			return true;
		}

		public bool CustomPropertyAddOrUpdate(string nameId, string value)
		{
			var added = true;
			if (_aoWorkbook == null)
			{
				return false;
			}

			if (_aoWorkbook.CustomProperties != null)
			{
				if (_aoWorkbook.CustomProperties.Items != null)
				{
					// Updates the value in place on the first matching string entry, then returns
					// true without rebuilding the array.
					foreach (var customProperty in _aoWorkbook.CustomProperties.Items)
					{
						var prop = customProperty as CustomPropertiesString;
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
				// Creating the container here lets the add path below dereference CustomProperties
				// without another null check.
				_aoWorkbook.CustomProperties = new CustomProperties();
			}

			if (!added)
			{
				return true;
			}

			var customProps = new List<object>();
			if (_aoWorkbook.CustomProperties.Items != null)
			{
				customProps.AddRange(_aoWorkbook.CustomProperties.Items.ToList());
			}
			var customProp = new CustomPropertiesString
			{
				nameID = nameId,
				Value = value
			};
			customProps.Add(customProp);

			_aoWorkbook.CustomProperties.Items = customProps.ToArray();
			return true;
		}
		#endregion
	}
}
