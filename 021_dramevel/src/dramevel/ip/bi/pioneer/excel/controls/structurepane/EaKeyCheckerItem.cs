/*
 * Checks whether a proposed new key (alias) for a model item can be accepted, and reports the
 * reason to the user when it cannot. CheckNewValue returns true at once when the value equals the
 * item's current key. Otherwise it rejects a value already used by another item in the item
 * manager. For grid items, it also tests the prefixed and trimmed value against length, emptiness,
 * space, existing-name and character rules, then trial-adds it as an Excel workbook name. Each
 * failure shows an error dialog or posts messages to the session messenger.
 */
using System;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.PropertyEditor;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    [Serializable]
    public class EaKeyCheckerItem : ICnInputChecker
    {
        #region constructor+destructor

        /// <summary>
        /// Keeps the item whose current key and application objects CheckNewValue consults.
        /// </summary>
        public EaKeyCheckerItem(CrModelItem iItem)
        {
            mItem = iItem;
        }

        #endregion constructor+destructor

        #region ICnInputChecker Members

        public bool CheckNewValue(string iValue)
        {
            bool success = true;
            // An unchanged key passes with no checks, so confirming the current key is never
            // reported as a duplicate of the item itself.
            if (iValue != mItem.Key.StringValue)
            {
                string errorMessage = null;
                // The lookup uses the raw input, before any trimming or grid prefix is applied.
                if (mItem.ModelApplication.ItemManager.GetItem(iValue) != null)
                {
                    errorMessage = CoLanguageOptions.GetLocalizedText("msg.AliasAlreadyExist", "The provided alias {0} already exists", iValue);
                    success = false;
                    if (errorMessage != null)
                    {
                        success = false;
                        // The dialog is owned by the Excel main window through its Hwnd and runs
                        // inside a default WinForms DPI context. The wait cursor is ended only
                        // after the dialog closes.
                        using (var dpiContext = new DefaultWinFormsDpiContextBlock())
                        {
                            using (var dialog = new EaItemKeyInvalidErrorDialog { Message = errorMessage })
                            {
                                dialog.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
                            }
                        }
                        EaSession.Instance.EndWaitCursor();
                    }
                }
                else
                {
                    // A non-grid item that is not a duplicate skips every later check and is
                    // accepted.
                    var grid = mItem as EaItemGrid;
                    if (grid != null)
                        {
                            // All later checks apply to the prefix plus the trimmed input. For
                            // example, prefix "T_" and input " Sales " give "T_Sales".
                            string value = grid.NamePrefix + iValue.Trim();
                            //Check for the various invalid values
                            string trimmedValue = iValue.Trim();
                            // The 255-character limit counts the prefix as well as the input.
                            if (value.Length > 255)
                            {
                                errorMessage = CoLanguageOptions.GetLocalizedText("msg.TableAliasTooLong","The Alias may only contain 252 characters");
                            }
                            else if (string.IsNullOrEmpty(trimmedValue))
                            {
                                // Input made only of whitespace trims to empty and is rejected,
                                // even when the prefix alone would make value non-empty.
                                errorMessage = CoLanguageOptions.GetLocalizedText("msg.AliasEmpty","Empty Alias is not allowed");
                            }
                            else if (value.Contains(" "))
                            {
                                // Trim removes only leading and trailing whitespace, so an inner
                                // space, as in "Sales Q1", is caught here.
                                errorMessage = CoLanguageOptions.GetLocalizedText("msg.TableAliasHasSpace", "The Alias may not contain spaces");
                            }
                            else if (grid.ModelWbApplication.Names.GetListOfNames().Contains(value))
                            {
                                // The new name is compared exactly against the names already
                                // defined in the workbook.
                                errorMessage = CoLanguageOptions.GetLocalizedText("msg.TableAliasAlreadyEx", "The Alias already exists");
                            }
                            else
                            {
                                // The anchored pattern allows only word characters and periods.
                                // "T_Sales.Q1" passes and "T-Sales" fails.
                                var regex = new Regex("^([\\w.])*$");
                                if(!regex.IsMatch(value))
                                {
                                    errorMessage = CoLanguageOptions.GetLocalizedText("msg.TableAliasInvalidCha", "The Alias may only contain letters, numbers, periods and underscores");
                                }
                            }

                            //If new, invalid alias show message box and return
                            if (errorMessage != null)
                            {
                                success = false;
                                using (var dpiContext = new DefaultWinFormsDpiContextBlock())
                                {
                                    using (var dialog = new EaItemKeyInvalidErrorDialog { Message = errorMessage })
                                    {
                                        dialog.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
                                    }
                                }
                                EaSession.Instance.EndWaitCursor();
                            }
                            //try if excel can handle that alias
                            else
                            {
                                try
                                {
                                    // The name is added pointing at A1 of the grid's worksheet and
                                    // deleted at once. This lets Excel apply its own naming rules
                                    // beyond the checks above without leaving a name behind.
                                    grid.ModelWbApplication.Workbook.Names.Add(value, grid.EaRange.Worksheet.Worksheet.GetRange("A1")).Delete();
                                }
                                catch (COMException exception)
                                {
                                    success = false;
                                    // On this path the user sees messenger entries rather than a
                                    // dialog: message 103019 carries the value, followed by
                                    // Excel's exception text when there is any.
                                    var messageConfig = new CoMessengerConfig(CoeMessageType.Error, 103019) { Var1 = value };
                                    CrSession.Instance.Messenger.Add(messageConfig);
                                    if (!string.IsNullOrEmpty(exception.Message))
                                        CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, exception.Message));
                                }
                            }
                        }
                }
            }
            // False after any rejection; true when every applicable check passed.
            return success;
        }

        #endregion ICnInputChecker Members

        #region fields

        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        private CrModelItem mItem;

        #endregion fields
    }
}
