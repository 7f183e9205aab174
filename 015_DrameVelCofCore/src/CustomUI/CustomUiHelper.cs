using System;
using System.Globalization;
using System.IO;
using System.Linq;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;
using DocumentFormat.OpenXml.Packaging;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.Core.CustomUI
{
	/// <summary>
	/// Represents the status indicating if the current workbook has a custom UI.
	/// </summary>
	public static class CustomUiHelper
	{

		/// <summary>
		/// Prop name: CustomUiType
		/// </summary>
		internal const string CustomUiTypePropName = "CustomUiType";

		/// <summary>
		/// The build of this program, written as the revision of the documents it saves.
		/// </summary>
		internal static string CurrentIteration => AssemblyInfoVersion.VersionString;

		private static XlFileFormat[] _allowedFileFormats;

		/// <summary>
		/// Gets an array of file formats that we support when using a Custom UI.
		/// </summary>
		internal static XlFileFormat[] AllowedFileFormats
		{
			get
			{
				if (_allowedFileFormats != null)
				{
					return _allowedFileFormats;
				}

				// Built lazily and cached; the list only depends on the enum, so it never changes
				// after the first call.
				return _allowedFileFormats =

					Enum.GetValues(typeof (XlFileFormat))
						.OfType<XlFileFormat>()
						// first we filter by well-known values (as XlFileFormat is an enum with flags, we cant get min or max to make the filtering easier)
						.Select(format => new{ format, formatStr = format.ToString().ToLower() })
						.Where(a => a.formatStr.StartsWith("xlexcel", StringComparison.OrdinalIgnoreCase) || a.formatStr.Contains("workbook") || a.formatStr.StartsWith("xlopenxml", StringComparison.OrdinalIgnoreCase))
						.Select(a => a.format)
						// the old binary formats do not support a custom UI
						.Except(new []{XlFileFormat.xlExcel5, XlFileFormat.xlExcel8, XlFileFormat.xlExcel9795}).ToArray();
			}
		}


		private static CustomUiStatusEnum _currentCustomUiStatus;

		/// <summary>
		/// The status is read once, on first use of this class; with no active workbook, or one
		/// without a full name, it starts as UnknownStatus.
		/// </summary>
		static CustomUiHelper()
		{
			var activeWorkbook = (FrameworkGlobals.CofOfficeApplication as CofExcelApplication)?.ExcelApplication?.ActiveWorkbook;
			if (activeWorkbook != null && !string.IsNullOrWhiteSpace(activeWorkbook.FullName))
			{
				_currentCustomUiStatus = GetCustomUiStatusFromWorkbookInternal(activeWorkbook.FullName);
				return;
			}

			_currentCustomUiStatus = CustomUiStatusEnum.UnknownStatus;
		}

		/// <summary>
		/// Gets the current custom UI status.
		/// </summary>
		/// <value>
		/// The current custom UI status.
		/// </value>
		public static CustomUiStatusEnum CurrentCustomUiStatus
		{
			get { return _currentCustomUiStatus; }
			private set
			{
				// Only a changed value is written, so repeated assignments do not rewrite the
				// workbook property.
				if (value != _currentCustomUiStatus)
				{
					SetCustomUiStatus(value);
				}
			}
		}

		/// <summary>
		/// Sets the status of the custom UI.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public static void SetCustomUiStatus(CustomUiStatusEnum? status = null, bool addCustomAttrib = true)
		{
			// A null status means the current status is written to the workbook again, which the
			// equality shortcut must not skip.
			if (status.HasValue && _currentCustomUiStatus == status.Value)
			{
				// nothing to do
				return;
			}

			if (!status.HasValue)
			{
				status = _currentCustomUiStatus;
			}

			try
			{
				TraceLog.Info(FrameworkLogCategory.Default, $"Setting CustomUI Status to {status.Value}");
				var activeWorkbook = (FrameworkGlobals.CofOfficeApplication as CofExcelApplication)?.ExcelApplication?.ActiveWorkbook;
				if (activeWorkbook == null)
				{
					TraceLog.Warn(FrameworkLogCategory.Default,
						"Could not get the active excel application, so we do not store the custom UI status property.");

					return;
				}
				if (addCustomAttrib)
				{
					// The enum is stored as an invariant integer string so that
					// GetCustomUiStatusFromProperties can parse it back with Int32.TryParse under
					// any culture.
					WorkbookUtils.SetCustomProperty(activeWorkbook, CustomUiTypePropName, ((int) status.Value).ToString(CultureInfo.InvariantCulture));
				}

				// The cached status changes only after the workbook step succeeds; with no active
				// workbook or on an exception, it keeps its old value.
				_currentCustomUiStatus = status.Value;
			}
			catch (Exception e)
			{
				TraceLog.Error(FrameworkLogCategory.Default, e, "Caught an exception while trying to set the custom UI flag in the workbook (as a custom property).");
			}
		}

		/// <summary>
		/// Gets the custom UI status by checking if it is the current workbook or reading it from the file.
		/// </summary>
		/// <param name="workbookFullName"></param>
		/// <returns></returns>
		public static CustomUiStatusEnum GetCustomUiStatusFromWorkbook(string workbookFullName)
		{
			return GetCustomUiStatusFromWorkbookInternal(workbookFullName);
		}

		/// <summary>
		/// Checks the custom ui status of the given workbook by checking the actual workbook in excel if the full name is the same as the given (and not only an active workbook exists),
		/// otherwise we open the workbook file and check the ribbon xml with the open xml packaging.
		/// </summary>
		/// <param name="workbookFullName"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		private static CustomUiStatusEnum GetCustomUiStatusFromWorkbookInternal(string workbookFullName)
		{
			if (string.IsNullOrEmpty(workbookFullName))
			{
				// Empty names are rejected as well as null, since neither can name a file or match
				// the active workbook.
				throw new ArgumentNullException("workbookFullName");
			}

			// If the file matches the pattern of a helix client, the file might not be reachable directly, so we use interop instead...
			bool isPossiblyHelixClient = workbookFullName.StartsWith("http", StringComparison.OrdinalIgnoreCase) && workbookFullName.Contains("//") ||
										 workbookFullName.StartsWith("\\\\", StringComparison.OrdinalIgnoreCase) &&
										 workbookFullName.Count(c => c == '\\') > 3;

			try
			{
				// if it's not a proper (file) path, we know that we can't find the file and we fall back to default handling
				if (!isPossiblyHelixClient)
				{
					// we only can check files that are there, so if we don't find the file, we say no
					if (!File.Exists(workbookFullName))
					{
						// A missing local file means the package can't be inspected, so it counts
						// as no custom UI rather than an error.
						return CustomUiStatusEnum.NoCustomUi;
					}
				}

				if (FrameworkGlobals.CofOfficeApplication is CofExcelApplication)
				{
					var activeWorkbook = (FrameworkGlobals.CofOfficeApplication as CofExcelApplication)?.ExcelApplication?.ActiveWorkbook;
					// A null active workbook gives a null FullName, which never equals the
					// non-empty name checked above, so no workbook leads to the file read below.
					bool sameWorkbookFullName = string.Equals(activeWorkbook?.FullName, workbookFullName, StringComparison.OrdinalIgnoreCase);
					if ((activeWorkbook != null) && sameWorkbookFullName)
					{
						// Old binary formats can't hold a ribbon part, so the workbook's property
						// is not consulted for them.
						if (!AllowedFileFormats.Contains(activeWorkbook.FileFormat))
						{
							TraceLog.Warn(FrameworkLogCategory.Default,
								$"The active workbooks file format '{activeWorkbook.FileFormat}' is not supported to have a custom UI. Allowed: {string.Join(", ", AllowedFileFormats)}");
							return CustomUiStatusEnum.NoCustomUi;
						}
						bool hasCustUiProp;
						var customUiStatusFromProperties = GetCustomUiStatusFromProperties(activeWorkbook, out hasCustUiProp);
						// if it is an url (no file path) we will return the status for the current workbook
						if (hasCustUiProp || isPossiblyHelixClient || string.IsNullOrWhiteSpace(workbookFullName))
						{
							return customUiStatusFromProperties;
						}
					}
				}

				// FileShare.ReadWrite lets the file be read while Excel still holds it open for
				// writing; read-only sharing would fail on an open workbook.
				using (FileStream fileStream = new FileStream(workbookFullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					using (SpreadsheetDocument xlDoc = SpreadsheetDocument.Open(fileStream, false))
					{
						DocumentFormat.OpenXml.Office2010.CustomUI.CustomUI customUI = xlDoc.RibbonAndBackstageCustomizationsPart?.CustomUI;
						if (customUI == null)
						{
							return CustomUiStatusEnum.NoCustomUi;
						}

						// by default if there is another custom ribbon, we suggest that all elements that are overridden show be shown
						CustomUiStatusEnum status = CustomUiStatusEnum.OtherCustomUi;
						foreach (var namespaceDeclaration in customUI.NamespaceDeclarations)
						{
							// The loop does not stop on the add-in namespace, so a later
							// app-builder namespace still wins; the app-builder check breaks at
							// once because it has the highest priority.
							if (namespaceDeclaration.Value == "SapExcelAddIn")
							{
								status = CustomUiStatusEnum.SapAddInCustomui;
							}

							if (namespaceDeclaration.Value == "SapCustomizeUserInterface")
							{
								status = CustomUiStatusEnum.AppBuilderCustomUi;
								break;
							}
						}
						return status;
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure while reading the package, including a file that is not a valid Open
				// XML spreadsheet, is reported as no custom UI instead of being thrown.
				TraceLog.Warn(FrameworkLogCategory.Default, ex.Message, "An error occurred while trying to check if the Workbook Custom Ui.");
				return CustomUiStatusEnum.NoCustomUi;
			}
		}

		internal static CustomUiStatusEnum GetCustomUiStatusFromProperties(Workbook workbook, out bool hasCustUiProp)
		{
			hasCustUiProp = false;

			if (workbook == null)
			{
				return CustomUiStatusEnum.NoCustomUi;
			}
			object customUiStatusUserProp;
			hasCustUiProp = WorkbookUtils.TryGetCustomProperty(workbook, CustomUiTypePropName, out customUiStatusUserProp);

			if (!hasCustUiProp)
			{
				return CustomUiStatusEnum.NoCustomUi;
			}

			int result;
			// The property's Value is read dynamically; anything that is not an integer string
			// gives UnknownStatus, while an integer outside the enum is cast through unchanged.
			if (!Int32.TryParse(((dynamic) customUiStatusUserProp).Value.ToString(), out result))
			{
				return CustomUiStatusEnum.UnknownStatus;
			}

			return (CustomUiStatusEnum) result;
		}
	}
}
