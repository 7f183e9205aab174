using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using System.Text.RegularExpressions;
using dramevel.ip.bi.pioneer.controls.PropertyEditor;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.main;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
	/// <summary>
	/// Checks whether the new value for the index is acceptable by the following rules:
	/// The new key alias must not already exist.
	/// </summary>
	[System.Serializable]
	public class EaKeyCheckerDataProvider : ICnInputChecker
	{
		string mOldKey;
		CrModelApplication mModelApp;

		/// <summary>
		/// Formula alias maximum characters length
		/// </summary>
		private const uint FORMULA_ALIAS_MAX_LENGTH = 40;

		/// <summary>
		/// Initializes a new instance of the <see cref="EaKeyCheckerDataProvider" /> class.
		/// </summary>
		/// <param name="iOldKey">The old key.</param>
		/// <param name="iModelApp">The model application.</param>
		public EaKeyCheckerDataProvider(string iOldKey, CrModelApplication iModelApp)
		{
			mModelApp = iModelApp;
			mOldKey = iOldKey;
		}

		/// <summary>
		/// Checks the new value.
		/// </summary>
		/// <param name="iValue">The i value.</param>
		/// <returns></returns>
		public bool CheckNewValue(string iValue)
		{
			bool lIsOk = true;
			// Renaming to the same key, ignoring case, is accepted without any checks or dialog.
			string lOldKeyLowerCase = mOldKey.ToLower();
			if (iValue.ToLower() != lOldKeyLowerCase)
            {
				
				string lValueTrimmed = iValue.Trim();

				string lErrorMsg = null;
				// Checks run in order on the trimmed value: length above 40, empty, inner space,
				// then only word characters and periods; the first failure wins.
				if (lValueTrimmed.Length > FORMULA_ALIAS_MAX_LENGTH)
				{
					lErrorMsg = CoLanguageOptions.GetLocalizedText("msg.FormulaAliasTooLong",
						$"The alias may only contain {FORMULA_ALIAS_MAX_LENGTH} characters");
				}
				else if (string.IsNullOrEmpty(lValueTrimmed))
				{
					lErrorMsg = CoLanguageOptions.GetLocalizedText("msg.AliasEmpty", "Empty Alias is not allowed");
				}
				else if (lValueTrimmed.Contains(" "))
				{
					lErrorMsg = CoLanguageOptions.GetLocalizedText("msg.TableAliasHasSpace", "The Alias may not contain spaces");
				}
				else
				{
					Regex lRegEx = new Regex(@"^([\w.])*$");
					if (!lRegEx.IsMatch(lValueTrimmed))
					{
						lErrorMsg = CoLanguageOptions.GetLocalizedText("msg.TableAliasInvalidCha",
							"The Alias may only contain letters, numbers, periods and underscores");
						
					}
				}
				// Uniqueness is checked on the untrimmed value, and only after all format checks
				// passed.
				if (lErrorMsg == null && !mModelApp.CheckFreeKey(iValue))
				{
					lErrorMsg = CoLanguageOptions.GetLocalizedText("msg.AliasAlreadyExist", "The provided alias {0} already exists", iValue);
					lIsOk = false;
				}
				if (lErrorMsg != null)
				{
					lIsOk = false;
					// The error dialog is shown modally, owned by the Excel main window, under the
					// default WinForms DPI context.
					using (new DefaultWinFormsDpiContextBlock(null))                    
					{
						EaItemKeyInvalidErrorDialog lDialog = new EaItemKeyInvalidErrorDialog { Message = lErrorMsg };
						lDialog.ShowDialog(new CrWin32Window(new System.IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
						lDialog.Dispose();
					}

					// The wait cursor is ended so the user is not left with a busy cursor after
					// dismissing the error.
					EaSession.Instance.EndWaitCursor();
				}
			}
			return lIsOk;
		}
	}
}
