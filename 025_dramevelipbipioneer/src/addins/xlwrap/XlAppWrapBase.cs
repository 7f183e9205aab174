/*
 * Wraps a live Excel Application COM object behind the add-in's IXlApplication and
 * ICrOfficeApplication interfaces, turning raw Interop objects such as Workbook, Worksheet, Range,
 * Window and Chart into the add-in's wrapper types. Most members reach Excel through the session's
 * office accessor, using AccessXlReturn for values and AccessXlVoid for actions, so Excel calls
 * pass through one shared gateway. The private handlers forward Excel application events to the
 * public C# events. Each runs inside EaSession's callback wrapper with an error severity and a
 * wait-cursor choice, and several clear the message UI once per user action. The
 * mOpenDoneActivatePending field links the workbook-open handler to the activate handler that
 * follows it, and the registry fields feed the add-in disconnect routine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.common.Logging;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using Microsoft.Office.Core;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.addins.officewrap;
using dramevel.ip.bi.pioneer.common;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    /// <summary>
    /// Abstract base that keeps the Excel Application given to its constructor and serves it
    /// through the add-in's application interfaces. Derived classes supply the command bars, the
    /// cursor and the file-filter helpers. Everything else is implemented here on top of
    /// mXlApplication.
    /// </summary>
    public abstract class XlAppWrapBase : IXlApplication, ICrOfficeApplication
    {
        /// <summary>
        /// Backing field for ExcelAccessor only. GetOfficeAccessor reads
        /// CrSession.Instance.OfficeAccessor instead, so assigning ExcelAccessor does not change
        /// the accessor the wrapper members use.
        /// </summary>
        private CrOfficeAccessor mExcelAccessor;
        /// <summary>
        /// ProgId that DisconnectAddin looks for in Excel's COM add-in collection. The comparison
        /// uses string.Equals, which is ordinal and case sensitive, so the stored value must match
        /// the registered ProgId exactly. It is set through AddinProgId.
        /// </summary>
        protected string mAddInProgId = "";
        /// <summary>
        /// Name of the registry value that DisconnectAddin reads and rewrites under mRegKey in
        /// HKEY_LOCAL_MACHINE or HKEY_CURRENT_USER.
        /// </summary>
        protected const string mcLoadBehavior = "LoadBehavior";
        /// <summary>
        /// Registry subkey path that DisconnectAddin opens, first under HKEY_LOCAL_MACHINE and then
        /// under HKEY_CURRENT_USER. The field is protected and nothing here assigns it, so derived
        /// classes provide the path.
        /// </summary>
        protected string mRegKey = "";
        /// <summary>
        /// Set by the workbook-open handler and consumed by the next workbook-activate handler,
        /// which skips its message clearing while the flag is set and resets it in a finally block.
        /// </summary>
        protected bool mOpenDoneActivatePending = false;
        /// <summary>
        /// The single Excel Application COM object that all wrappers act on. Native hands it out
        /// unwrapped.
        /// </summary>
        protected global::Microsoft.Office.Interop.Excel.Application mXlApplication;

        /// <summary>
        /// The reference is stored as given. A null argument is not rejected here, so the first
        /// member that dereferences mXlApplication fails inside its accessor call instead.
        /// </summary>
        public XlAppWrapBase(global::Microsoft.Office.Interop.Excel.Application iApp)
        {
            mXlApplication = iApp;
        }

        public void RegisterEventHandler()
        {
        }

        /// <summary>
        /// Plain get and set on mExcelAccessor with no side effects. The wrapper members below do
        /// not use this value.
        /// </summary>
        public CrOfficeAccessor ExcelAccessor
        {
            get { return this.mExcelAccessor; }
            set { this.mExcelAccessor = value; }
        }

        public abstract ICrCommandBars CommandBars
        {
            get;
        }

        public abstract CrMsoMousePointerEnum Cursor
        {
            get;
            set;
        }

        public abstract string GetTemplateFileFilters();

        public abstract string GetDocumentFilters();

        /// <summary>
        /// Implemented by derived classes to turn an Excel file format number into an index into
        /// the filter list they build.
        /// </summary>
        public abstract int GetDocumentFilterIndex(int iFileFormat);

        /// <summary>
        /// Forwards Excel's NewWorkbook event. When no one subscribes to NewWorkbookEvent, nothing
        /// happens, not even message clearing. Otherwise, and only on the outermost callback of a
        /// user action, the message UI is cleared before subscribers receive a fresh WorkbookWrap.
        /// </summary>
        private void mXlApplication_NewWorkbook(Microsoft.Office.Interop.Excel.Workbook Wb)
        {
            // The handler body runs inside the session's callback wrapper. The Ignore severity and
            // the wait-cursor setting are handed to it, and it decides what happens to errors and
            // to the cursor.
            EaSession.Instance.CallbackWrapForOfficeEvents(delegate
            {
                if (this.NewWorkbookEvent != null)
                {
                    // Example: the first event of a user action arrives with
                    // MessagesClearedInUserAction false and CallBackCount 1, so messages are
                    // cleared and the flag is set. A second event in the same action sees the flag
                    // and skips. An event raised from a nested callback, with a count of 2, also
                    // skips.
                    if (!EaSession.Instance.Messenger.MessagesClearedInUserAction && EaSession.Instance.CallBackCount == 1)
                    {
                        EaSession.Instance.Messenger.MessagesClearedInUserAction = true;
                        EaSession.Instance.MessageUi.ClearMessages();
                    }
                    this.NewWorkbookEvent(new WorkbookWrap(Wb));
                }
             }, CnCallbackErrorSeverity.Ignore, 
             dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Each of these events is raised only by its matching private handler below, and each
        /// handler checks for subscribers first. When an event has no subscriber, the Excel event
        /// is dropped and no wrapper object is created.
        /// </summary>
        public event WorkbookOpenEventHandler WorkbookOpenEvent;
        public event NewWorkbookEventHandler NewWorkbookEvent;
        public event WorkbookBeforeCloseEventHandler WorkbookBeforeCloseEvent;
        public event WorkbookActivateEventHandler WorkbookActivateEvent;
        public event WorkbookDeactivateEventHandler WorkbookDeactivateEvent;
        public event WorkbookBeforeSaveEventHandler WorkbookBeforeSaveEvent;
        public event WindowActivateEventHandler WindowActivateEvent;
        public event SheetSelectionChangeEventHandler SheetSelectionChangeEvent;
        public event SheetActivateEventHandler SheetActivateEvent;
        public event SheetDeactivateEventHandler SheetDeactivateEvent;
        public event SheetChangeEventHandler SheetChangeEvent;
        public event SheetBeforeDoubleClickEventHandler SheetBeforeDoubleClickEvent;
        public event SheetBeforeRightClickEventHandler SheetBeforeRightClickEvent;
        public event SheetCalculateEventHandler SheetCalculateEvent;

        /// <summary>
        /// Forwards Excel's WorkbookOpen event without the wait cursor. Before raising it, the
        /// handler marks that an activate is expected next, so that activate does not clear the
        /// messages this open may have produced.
        /// </summary>
        void mXlApplication_WorkbookOpen(Workbook Wb)
        {
            EaSession.Instance.CallbackWrapForOfficeEvents(delegate
            {
                if (this.WorkbookOpenEvent != null)
                {
                    // The flag is only set when subscribers exist. The finally block in the
                    // activate handler clears it again, so it affects at most the next activate.
                    this.mOpenDoneActivatePending = true;
                    if (!EaSession.Instance.Messenger.MessagesClearedInUserAction && EaSession.Instance.CallBackCount == 1)
                    {
                        EaSession.Instance.Messenger.MessagesClearedInUserAction = true;
                        EaSession.Instance.MessageUi.ClearMessages();
                    }
                    this.WorkbookOpenEvent(new WorkbookWrap(Wb));
                }
            }, CnCallbackErrorSeverity.Ignore, 
            dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// Forwards WorkbookBeforeClose and returns the subscribers' cancel decision to Excel
        /// through the ref parameter. Unlike the open and save handlers, it never clears messages.
        /// </summary>
        void mXlApplication_WorkbookBeforeClose(Workbook Wb, ref bool Cancel)
        {
            // C# anonymous methods cannot capture ref parameters, so Cancel is copied into a local
            // that the delegate can pass by ref to subscribers.
            bool lCancel = Cancel;
            EaSession.Instance.CallbackWrapForOfficeEvents(delegate
            {
                if (this.WorkbookBeforeCloseEvent != null)
                {
                    this.WorkbookBeforeCloseEvent(new WorkbookWrap(Wb), ref lCancel);
                }
            },
            CnCallbackErrorSeverity.Ignore, dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes);
            // Whatever lCancel holds after the wrapper returns goes back to Excel. If a subscriber
            // sets it to true, Excel keeps the workbook open. If there are no subscribers, Excel's
            // own value passes through unchanged.
            Cancel = lCancel;
        }

        /// <summary>
        /// Forwards WorkbookActivate. Message clearing is suppressed for the first activate after
        /// an open, and the try/finally guarantees the pending flag is reset even if the callback
        /// wrapper throws.
        /// </summary>
        void mXlApplication_WorkbookActivate(Workbook Wb)
        {
            try
            {
                EaSession.Instance.CallbackWrapForOfficeEvents(delegate
                {
                    if (this.WorkbookActivateEvent != null)
                    {
                        // Three conditions must all hold: messages not yet cleared in this user
                        // action, outermost callback, and no open just finished. Example: opening
                        // a file gives open then activate, and only the open may clear. Switching
                        // to another workbook gives a lone activate, which clears once.
                        if (!EaSession.Instance.Messenger.MessagesClearedInUserAction
                        && EaSession.Instance.CallBackCount == 1
                        && !this.mOpenDoneActivatePending)
                        {
                            EaSession.Instance.Messenger.MessagesClearedInUserAction = true;
                            EaSession.Instance.MessageUi.ClearMessages();
                        }
                        this.WorkbookActivateEvent(new WorkbookWrap(Wb));
                    }
                },
                CnCallbackErrorSeverity.Ignore,
                 dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes);
            }
            finally
            {
                // Reset runs whether or not subscribers exist, so the flag never outlives the
                // first activate that follows an open.
                this.mOpenDoneActivatePending = false;
            }
        }

        /// <summary>
        /// Forwards WorkbookDeactivate with a fresh WorkbookWrap. There is no message clearing and
        /// no cancel handling.
        /// </summary>
        void mXlApplication_WorkbookDeactivate(Workbook Wb)
        {
            EaSession.Instance.CallbackWrapForOfficeEvents(delegate
            {
                if (this.WorkbookDeactivateEvent != null)
                {
                    this.WorkbookDeactivateEvent(new WorkbookWrap(Wb));
                }
            }, CnCallbackErrorSeverity.Ignore, dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Forwards WorkbookBeforeSave without the wait cursor. It uses the same ref-copy pattern
        /// as the close handler, plus once-per-action message clearing. Afterwards it records the
        /// final decision on the session's active application.
        /// </summary>
        void mXlApplication_WorkbookBeforeSave(Workbook Wb, bool SaveAsUI, ref bool Cancel)
        {
            bool lCancel = Cancel;
            EaSession.Instance.CallbackWrapForOfficeEvents(delegate
            {
                if (this.WorkbookBeforeSaveEvent != null)
                {
                    if (!EaSession.Instance.Messenger.MessagesClearedInUserAction && EaSession.Instance.CallBackCount == 1)
                    {
                        EaSession.Instance.Messenger.MessagesClearedInUserAction = true;
                        EaSession.Instance.MessageUi.ClearMessages();
                    }
                    this.WorkbookBeforeSaveEvent(new WorkbookWrap(Wb), SaveAsUI, ref lCancel);
                }
            }, CnCallbackErrorSeverity.Ignore,
            dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.No);
            Cancel = lCancel;
            // SaveCanceled is written even when nobody subscribed, in which case it simply mirrors
            // the Cancel value Excel passed in. It is skipped only when there is no active
            // application.
            if (EaSession.Instance.ActiveApplication != null)
            {
                EaSession.Instance.ActiveApplication.SaveCanceled = lCancel;
            }
        }

        /// <summary>
        /// Forwards WindowActivate, wrapping both the workbook and the activated window.
        /// </summary>
        void mXlApplication_WindowActivate(Workbook Wb, Window Wn)
        {
            EaSession.Instance.CallbackWrapForOfficeEvents(delegate
            {
                if (this.WindowActivateEvent != null)
                {
                    this.WindowActivateEvent(new WorkbookWrap(Wb), new WindowWrap(Wn));
                }
            }, CnCallbackErrorSeverity.Ignore, dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Sh is typed object because Excel raises sheet events for chart sheets too. Only a
        /// Worksheet is wrapped. For any other sheet both arguments stay null, so subscribers must
        /// accept a null worksheet and a null range.
        /// </summary>
        void mXlApplication_SheetSelectionChange(object Sh, Range Target)
        {
            EaSession.Instance.CallbackWrapForOfficeEvents(delegate
            {
                if (this.SheetSelectionChangeEvent != null)
                {
                    IWorksheet worksheet = null;
                    IRange range = null;
                    // The range is wrapped only together with the worksheet. A non-worksheet
                    // sender therefore yields a null range even though Excel supplied Target.
                    if (Sh is Worksheet)
                    {
                        worksheet = new WorksheetWrap((Worksheet)Sh);
                        range = new RangeWrap(Target);
                    }
                    this.SheetSelectionChangeEvent(worksheet, range);
                }
            }, CnCallbackErrorSeverity.Ignore, dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Forwards SheetActivate. A chart sheet or other non-worksheet sender arrives as a null
        /// IWorksheet.
        /// </summary>
        void mXlApplication_SheetActivate(object Sh)
        {
            EaSession.Instance.CallbackWrapForOfficeEvents(delegate
            {
                if (this.SheetActivateEvent != null)
                {
                    IWorksheet worksheet = null;
                    if (Sh is Worksheet)
                    {
                        worksheet = new WorksheetWrap((Worksheet)Sh);
                    }
                    this.SheetActivateEvent(worksheet);
                }
            }, CnCallbackErrorSeverity.Ignore,
            dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Forwards SheetDeactivate with the same null rule for senders that are not worksheets.
        /// </summary>
        void mXlApplication_SheetDeactivate(object Sh)
        {
            EaSession.Instance.CallbackWrapForOfficeEvents(delegate
            {
                if (this.SheetDeactivateEvent != null)
                {
                    IWorksheet worksheet = null;
                    if (Sh is Worksheet)
                    {
                        worksheet = new WorksheetWrap((Worksheet)Sh);
                    }
                    this.SheetDeactivateEvent(worksheet);
                }
            }, CnCallbackErrorSeverity.Ignore, 
                    dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Forwards SheetChange as a worksheet and range pair. Both are null when the changed sheet
        /// is not a Worksheet.
        /// </summary>
        void mXlApplication_SheetChange(object Sh, Range Target)
        {
            EaSession.Instance.CallbackWrapForOfficeEvents(delegate
            {
                if (this.SheetChangeEvent != null)
                {
                    IWorksheet worksheet = null;
                    IRange range = null;
                    if (Sh is Worksheet)
                    {
                        worksheet = new WorksheetWrap((Worksheet)Sh);
                        range = new RangeWrap(Target);
                    }
                    this.SheetChangeEvent(worksheet, range);
                }
            }, CnCallbackErrorSeverity.Ignore, dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Unlike the other sheet handlers, this one reuses its parameter. A worksheet is replaced
        /// by a WorksheetWrap, while any other sheet object reaches subscribers as the raw COM
        /// object, so handlers receive either type.
        /// </summary>
        void mXlApplication_SheetCalculate(object iSh)
        {
            EaSession.Instance.CallbackWrapForOfficeEvents(delegate
            {
                if (this.SheetCalculateEvent != null)
                {
                    if (iSh is Worksheet)
                    {
                        iSh = new WorksheetWrap((Worksheet)iSh);
                    }

                    this.SheetCalculateEvent(iSh);
                }
            }, CnCallbackErrorSeverity.Ignore,
            dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Forwards SheetBeforeDoubleClick with the ref-copy pattern. A subscriber that sets the
        /// flag to true makes Excel skip its default double-click action, such as entering cell
        /// edit mode.
        /// </summary>
        void mXlApplication_SheetBeforeDoubleClick(object Sh, Range Target, ref bool Cancel)
        {
            bool lCancel = Cancel;
            EaSession.Instance.CallbackWrapForOfficeEvents(delegate
            {
                if (this.SheetBeforeDoubleClickEvent != null)
                {
                    IWorksheet worksheet = null;
                    IRange range = null;
                    if (Sh is Worksheet)
                    {
                        worksheet = new WorksheetWrap((Worksheet)Sh);
                        range = new RangeWrap(Target);
                    }
                    this.SheetBeforeDoubleClickEvent(worksheet, range, ref lCancel);
                }
            }, CnCallbackErrorSeverity.Ignore,
            dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes);
            Cancel = lCancel;
        }

        /// <summary>
        /// Same pattern for right-click. Returning true through the ref flag suppresses Excel's own
        /// context menu for that click.
        /// </summary>
        void mXlApplication_SheetBeforeRightClick(object Sh, Range Target, ref bool Cancel)
        {
            bool lCancel = Cancel;
            EaSession.Instance.CallbackWrapForOfficeEvents(delegate
            {
                if (this.SheetBeforeRightClickEvent != null)
                {
                    IWorksheet worksheet = null;
                    IRange range = null;
                    if (Sh is Worksheet)
                    {
                        worksheet = new WorksheetWrap((Worksheet)Sh);
                        range = new RangeWrap(Target);
                    }
                    this.SheetBeforeRightClickEvent(worksheet, range, ref lCancel);
                }
            }, CnCallbackErrorSeverity.Ignore,
            dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes);
            Cancel = lCancel;
        }

        #region IXlApplication Members

        /// <summary>
        /// Returns null in two cases: when Excel reports no active cell, and when reading
        /// ActiveCell throws. In both cases callers only ever see null, never an exception.
        /// </summary>
        public IRange ActiveCell
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn(delegate
                {
                    IRange range = null;
                    try
                    {
                        Microsoft.Office.Interop.Excel.Range range2 = this.mXlApplication.ActiveCell;
                        if (range2 != null)
                        {
                            range = new RangeWrap(range2);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    return range;
                });
            }
        }

        /// <summary>
        /// Only a chart embedded on a sheet is returned. Its Parent is a ChartObject, and the
        /// wrapper is built from that container. A chart sheet's Parent is not a ChartObject, so an
        /// active chart sheet yields null, as does having no active chart.
        /// </summary>
        public IChart ActiveChart
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<IChart>(delegate {
                    IChart chart = null;
                    Chart chart2 = null;
                    try
                    {
                        chart2 = this.mXlApplication.ActiveChart;
                    }
                    catch (Exception)
                    {
                    }
                    if (chart2 != null)
                    {
                        Microsoft.Office.Interop.Excel.ChartObject parent = chart2.Parent as Microsoft.Office.Interop.Excel.ChartObject;
                        if (parent != null)
                        {
                            chart = new dramevel.ip.bi.pioneer.cofplugin.xlwrap.ChartWrap(parent);
                        }
                    }
                    return chart;
                });
            }
        }

        /// <summary>
        /// Delegates to ActiveWorkbook, so it creates a new wrapper on each call and returns null
        /// when no workbook is active.
        /// </summary>
        public dramevel.ip.bi.pioneer.core.office.ICrOfficeDocument ActiveDocument
        {
            get
            {
                return this.ActiveWorkbook;
            }
        }

        /// <summary>
        /// Returns null when the active sheet is a chart sheet or any other non-worksheet object.
        /// </summary>
        public IWorksheet ActiveSheet
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<IWorksheet>(() =>
                {
                    object worksheet = this.mXlApplication.ActiveSheet;
                    if (worksheet is Worksheet)
                    {
                        return new WorksheetWrap((Worksheet)worksheet);
                    }
                    return null;
                });
            }
        }

        /// <summary>
        /// Reads ActiveWorkbook once to test for null and again to wrap it, both inside the same
        /// accessor call.
        /// </summary>
        public IWorkbook ActiveWorkbook
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<IWorkbook>(() =>
                {
                    if (this.mXlApplication.ActiveWorkbook != null)
                    {
                        return new WorkbookWrap(this.mXlApplication.ActiveWorkbook);
                    }
                    return null;
                });
            }
        }

        public CrConstants.CreMSOfficeApplication ApplicationType
        {
            get
            {
                return CrConstants.CreMSOfficeApplication.MSExcel;
            }
        }

        /// <summary>
        /// The getter and setter pass the value straight through to Excel's Calculation property
        /// inside the accessor, with no range check and no exception handling.
        /// </summary>
        public EaXlCalculation Calculation
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<EaXlCalculation>(delegate
                {
                    return this.mXlApplication.Calculation;
                });
            }
            set
            {
                this.GetOfficeAccessor().AccessXlVoid(() =>
                {
                    this.mXlApplication.Calculation = value;
                });
            }
        }

        /// <summary>
        /// The getter copies Enabled, ThreadMode and ThreadCount into a new
        /// EaMultiThreadedCalculation. Changing that object later does not affect Excel until it is
        /// assigned back through the setter.
        /// </summary>
        public IMultiThreadedCalculation MultiThreadedCalculation
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<IMultiThreadedCalculation>(delegate
                {
                    Microsoft.Office.Interop.Excel.MultiThreadedCalculation multiThreadedCalculation = this.mXlApplication.MultiThreadedCalculation;
                    return new EaMultiThreadedCalculation(multiThreadedCalculation.Enabled, 
                        multiThreadedCalculation.ThreadMode, multiThreadedCalculation.ThreadCount);
                });
            }
            set
            {
                // Each line fetches Excel's MultiThreadedCalculation object afresh. Mode and count
                // are written before Enabled is switched.
                this.GetOfficeAccessor().AccessXlVoid(() =>
                {
                    this.mXlApplication.MultiThreadedCalculation.ThreadMode = value.ThreadMode;
                    this.mXlApplication.MultiThreadedCalculation.ThreadCount = value.ThreadCount;
                    this.mXlApplication.MultiThreadedCalculation.Enabled = value.Enabled;
                });
            }
        }

        public ICrCOMAddIns COMAddIns
        {
            get
            {
                // Creates a new COMAddinsWrap on every read, so callers should keep their own
                // reference if they iterate more than once.
                return this.GetOfficeAccessor().AccessXlReturn<ICrCOMAddIns>(() => new COMAddinsWrap(this.mXlApplication.COMAddIns));
            }
        }

        /// <summary>
        /// The getter turns any exception into default(EaXlCutCopyMode), the enum's zero value. The
        /// setter ignores failures silently, so a rejected assignment leaves Excel's mode unchanged
        /// without any signal.
        /// </summary>
        public EaXlCutCopyMode CutCopyMode
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<EaXlCutCopyMode>(delegate
                {
                    EaXlCutCopyMode xlfalse = default(EaXlCutCopyMode);
                    try
                    {
                        return this.mXlApplication.CutCopyMode;
                    }
                    catch (Exception)
                    {
                        return xlfalse;
                    }
                });
            }
            set
            {
                this.GetOfficeAccessor().AccessXlVoid(delegate
                {
                    try
                    {
                        this.mXlApplication.CutCopyMode = value;
                    }
                    catch (Exception)
                    {
                    }
                });
            }
        }

        /// <summary>
        /// Returns Excel's own decimal separator setting. When UseSystemSeparators is true, Excel
        /// uses the operating system's separator instead, so callers formatting numbers should
        /// check that flag too.
        /// </summary>
        public string DecimalSeparator
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<String>(delegate
                {
                    return this.mXlApplication.DecimalSeparator;
                });
            }
        }

        /// <summary>
        /// Forwards to Workbooks, which builds a new WorkbooksWrap on every read.
        /// </summary>
        public ICrOfficeDocuments Documents
        {
            get
            {
                return this.Workbooks;
            }
        }

        /// <summary>
        /// The getter is unguarded, but the setter catches any exception and logs it at Error
        /// severity. Callers therefore cannot tell from the call whether Excel accepted the new
        /// value.
        /// </summary>
        public bool EnableEvents
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<bool>(delegate
                {
                    return this.mXlApplication.EnableEvents;
                });
            }
            set
            {
                this.GetOfficeAccessor().AccessXlVoid(delegate
                {
                    try
                    {
                        this.mXlApplication.EnableEvents = value;
                    }
                    catch (Exception e)
                    {
                        CoLogger.Write(e.ToString(), CoLogger.Severity.Error);
                    }
                });
            }
        }

        /// <summary>
        /// Both accessors pass through to Excel with no exception handling. A failure propagates
        /// out of the accessor call.
        /// </summary>
        public bool Interactive
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<bool>(delegate
                {
                    return this.mXlApplication.Interactive;
                });
            }
            set
            {
                this.GetOfficeAccessor().AccessXlVoid(delegate
                {
                    this.mXlApplication.Interactive = value;
                });
            }
        }

        public bool ScreenUpdating
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<bool>(delegate
                {
                    return this.mXlApplication.ScreenUpdating;
                });
            }
            set
            {
                this.GetOfficeAccessor().AccessXlVoid(delegate
                {
                    this.mXlApplication.ScreenUpdating = value;
                });
            }
        }

        /// <summary>
        /// Returns null when the current selection is not a Range, for example when a shape or
        /// chart element is selected.
        /// </summary>
        public IRange SelectionAsRange
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<IRange>(delegate {
                    IRange range = null;
                    object selection = this.mXlApplication.Selection;
                    if (selection is Microsoft.Office.Interop.Excel.Range)
                    {
                        range = new RangeWrap((Microsoft.Office.Interop.Excel.Range)selection);
                    }
                    return range;
                });
            }
        }

        public string ThousandsSeparator
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<String>(delegate
                {
                    return this.mXlApplication.ThousandsSeparator;
                });
            }
        }

        /// <summary>
        /// When this is true, Excel ignores DecimalSeparator and ThousandsSeparator and uses the
        /// system settings.
        /// </summary>
        public bool UseSystemSeparators
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<bool>(delegate
                {
                    return this.mXlApplication.UseSystemSeparators;
                });
            }
        }

        public IWorkbooks Workbooks
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<IWorkbooks>(delegate
                {
                    return new WorkbooksWrap(this.mXlApplication.Workbooks);
                });
            }
        }

        /// <summary>
        /// Excel's Application.Worksheets refers to the active workbook, so the wrapped collection
        /// changes when another workbook becomes active.
        /// </summary>
        public IWorksheets Worksheets
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<IWorksheets>(delegate
                {
                    return new WorksheetsWrap(this.mXlApplication.Worksheets);
                });
            }
        }

        public string ListSeparator
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<String>(delegate
                {
                    // The international setting is returned as an object and cast to string. The
                    // list separator is text, so the cast holds here.
                    return (string)this.mXlApplication.get_International((int)XlApplicationInternational.xlListSeparator);
                });
            }
        }

        public int OfficeLanguage
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<int>(delegate
                {
                    // Returns the language identifier of Office's user interface, for example 1033
                    // for English (United States), not the language used for editing.
                    return this.mXlApplication.LanguageSettings.get_LanguageID(MsoAppLanguageID.msoLanguageIDUI);
                });
            }
        }

        public IWindow ActiveWindow
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<IWindow>(delegate
                {
                    // Only workbook windows are wrapped. Any other window type, or no active
                    // window, gives null. ActiveWindow is read more than once, and each read is a
                    // separate COM call.
                    if ((this.mXlApplication.ActiveWindow != null) && (this.mXlApplication.ActiveWindow.Type == XlWindowType.xlWorkbook))
                    {
                        return new WindowWrap(this.mXlApplication.ActiveWindow);
                    }
                    return null;
                });
            }
        }

        public int Hwnd
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<int>(delegate
                {
                    return this.mXlApplication.Hwnd;
                });
            }
        }

        /// <summary>
        /// Returns the COM object directly without going through the accessor, so code using it
        /// bypasses the gateway the other members share.
        /// </summary>
        public object Native
        {
            get
            {
                return this.mXlApplication;
            }
        }

        public double UsableHeight
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<double>(delegate
                {
                    return this.mXlApplication.UsableHeight;
                });
            }
        }

        /// <summary>
        /// Height computation is delegated to OfficeDependentCoding, which receives the raw
        /// Application object.
        /// </summary>
        public int FormulaBarHeight
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<int>(delegate
                {
                    return OfficeDependentCoding.ApplicationFormulaBarHeight(this.mXlApplication);
                });
            }
        }

        public string DefaultFilePath
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<string>(delegate
                {
                    return this.mXlApplication.DefaultFilePath;
                });
            }
        }

        public int AutomationSecurity
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<int>(delegate
                {
                    // Converts between int and MsoAutomationSecurity by plain casts. An int
                    // outside the enum's members is passed to Excel unchecked, and Excel decides
                    // whether to accept it.
                    return (int)this.mXlApplication.AutomationSecurity;
                });
            }
            set
            {
                this.GetOfficeAccessor().AccessXlVoid(delegate
                {
                    this.mXlApplication.AutomationSecurity = (MsoAutomationSecurity)value;
                });
            }
        }

        public string StandardFont
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<String>(delegate
                {
                    return this.mXlApplication.StandardFont;
                });
            }
        }

        public int StandardFontSize
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<int>(delegate
                {
                    // StandardFontSize is a double in Excel, and the int cast truncates it. For
                    // example, a standard size of 10.5 is returned as 10.
                    return (int)this.mXlApplication.StandardFontSize;
                });
            }
        }

        public bool DisplayFullScreen
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<bool>(delegate
                {
                    return this.mXlApplication.DisplayFullScreen;
                });
            }
        }

        public string StatusBar
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<string>(delegate
                {
                    // Excel reports false instead of text while it controls the status bar itself,
                    // so that state comes back as null. Only a string message set earlier is
                    // returned.
                    if (this.mXlApplication.StatusBar is string)
                    {
                        return (string)this.mXlApplication.StatusBar;
                    }
                    return null;             
                });
            }
            set
            {
                // Failures are logged at Warning severity together with the rejected text and are
                // not rethrown.
                this.GetOfficeAccessor().AccessXlVoid(delegate
                {
                    try
                    {
                        this.mXlApplication.StatusBar = value;
                    }
                    catch
                    {
                        CoLogger.Write("XlApplication.StatusBar failed (" + value + ")", CoLogger.Severity.Warning);
                    }
                });
            }
        }

        /// <summary>
        /// <see cref="UI Controls from the IXlApplication"> DisplayAlerts</see>
        /// </summary>
        public bool DisplayAlerts
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<bool>(delegate
                {
                    return this.mXlApplication.DisplayAlerts;
                });
            }
            // Like EnableEvents, a failed assignment is logged at Error severity instead of
            // surfacing to the caller.
            set
            {
                this.GetOfficeAccessor().AccessXlVoid(delegate
                {
                    try
                    {
                        this.mXlApplication.DisplayAlerts = value;
                    }
                    catch (Exception e)
                    {
                        CoLogger.Write(e.ToString(), CoLogger.Severity.Error);
                    }
                });
            }
        }

        /// <summary>
        /// <see cref="UI Controls from the IXlApplication"> DisplayFormulaBar</see>
        /// </summary>
        public bool DisplayFormulaBar
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<bool>(delegate
                {
                    return this.mXlApplication.DisplayFormulaBar;
                });
            }
        }

        /// <summary>
        /// Top, Left, Width and Height each read Excel's main window geometry in points through
        /// their own accessor call, so the four values are not taken as one snapshot.
        /// </summary>
        public double Top
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<double>(delegate
                {
                    return this.mXlApplication.Top;
                });
            }
        }

        public double Left
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<double>(delegate
                {
                    return this.mXlApplication.Left;
                });
            }
        }

        public double Width
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<double>(delegate
                {
                    return this.mXlApplication.Width;
                });
            }
        }

        public double Height
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<double>(delegate
                {
                    return this.mXlApplication.Height;
                });
            }
        }

        /// <summary>
        /// <para><see cref="Advanced Office Integration">symbol: XlApi.get_International</see></para>
        /// </summary>
        public string GetInternational(EaXlInternationalEnum internationalEnum)
        {
            // The result is cast to string, so only settings Excel returns as text can be read
            // here. A numeric or Boolean setting makes the cast throw an InvalidCastException.
            return this.GetOfficeAccessor().AccessXlReturn<string>(delegate
            {
                return (string)this.mXlApplication.get_International((int)internationalEnum);
            });
        }

        /// <summary>
        /// <para><see cref="USS: Slicer:Macro Control">symbol: XlApi.Run</see></para>
        /// </summary>
        public object Run(object macro, object arg1, object arg2, object arg3, object arg4, object arg5,
                          object arg6, object arg7, object arg8, object arg9, object arg10,
                          object arg11, object arg12, object arg13, object arg14, object arg15,
                          object arg16, object arg17, object arg18, object arg19, object arg20,
                          object arg21, object arg22, object arg23, object arg24, object arg25,
                          object arg26, object arg27, object arg28, object arg29, object arg30)
        {
            // Passes all thirty arguments to Excel unchanged. There is no exception handling, so a
            // failing macro throws out of this call, unlike the shorter overloads below.
            return this.GetOfficeAccessor().AccessXlReturn<object>(delegate
            {
                return this.mXlApplication.Run(macro, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10,
                            arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19, arg20,
                            arg21, arg22, arg23, arg24, arg25, arg26, arg27, arg28, arg29, arg30);
            });
        }

        public object Run(object macro, object arg1, object arg2, object arg3, object arg4, object arg5,
                          object arg6)
        {
            // Pads the unused argument positions with Type.Missing, which COM treats as omitted.
            // On failure it logs the macro name and every argument, printing null as the word
            // null, and returns null. A null result may therefore mean either failure or a macro
            // that returned nothing.
            return this.GetOfficeAccessor().AccessXlReturn<object>(delegate
            {
                try
                {
                    return this.mXlApplication.Run(macro, arg1, arg2, arg3, arg4, arg5, arg6, Type.Missing,
                                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                Type.Missing, Type.Missing, Type.Missing);
                }
                catch (Exception e)
                {
                    CoLogger.Write("Running Macro throws exception", e, CoLogger.Severity.Warning);
                    CoLogger.Write("Macro Name: " + macro.ToString(), CoLogger.Severity.Warning);
                    if (arg1 != null)
                    {
                        CoLogger.Write("iArg1: " + arg1.ToString(), CoLogger.Severity.Warning);
                    }
                    else
                    {
                        CoLogger.Write("iArg1: null", CoLogger.Severity.Warning);
                    }
                    if (arg2 != null)
                    {
                        CoLogger.Write("iArg2: " + arg2.ToString(), CoLogger.Severity.Warning);
                    }
                    else
                    {
                        CoLogger.Write("iArg2: null", CoLogger.Severity.Warning);
                    }
                    if (arg3 != null)
                    {
                        CoLogger.Write("iArg3: " + arg3.ToString(), CoLogger.Severity.Warning);
                    }
                    else
                    {
                        CoLogger.Write("iArg3: null", CoLogger.Severity.Warning);
                    }
                    if (arg4 != null)
                    {
                        CoLogger.Write("iArg4: " + arg4.ToString(), CoLogger.Severity.Warning);
                    }
                    else
                    {
                        CoLogger.Write("iArg4: null", CoLogger.Severity.Warning);
                    }
                    if (arg5 != null)
                    {
                        CoLogger.Write("iArg5: " + arg5.ToString(), CoLogger.Severity.Warning);
                    }
                    else
                    {
                        CoLogger.Write("iArg5: null", CoLogger.Severity.Warning);
                    }
                    if (arg6 != null)
                    {
                        CoLogger.Write("iArg6: " + arg6.ToString(), CoLogger.Severity.Warning);
                    }
                    else
                    {
                        CoLogger.Write("iArg6: null", CoLogger.Severity.Warning);
                    }
                    return null;
                }
            });
        }

        public object Run(object macro, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            // Same approach as the six-argument overload, with five caller arguments and
            // Type.Missing for the rest. Failures are logged argument by argument and yield null.
            return this.GetOfficeAccessor().AccessXlReturn<object>(delegate
            {
                try
                {
                    return this.mXlApplication.Run(macro, arg1, arg2, arg3, arg4, arg5, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                }
                catch (Exception e)
                {
                    CoLogger.Write("Running Macro throws exception", e, CoLogger.Severity.Warning);
                    CoLogger.Write("Macro Name: " + macro.ToString(), CoLogger.Severity.Warning);
                    if (arg1 != null)
                    {
                        CoLogger.Write("iArg1: " + arg1.ToString(), CoLogger.Severity.Warning);
                    }
                    else
                    {
                        CoLogger.Write("iArg1: null", CoLogger.Severity.Warning);
                    }
                    if (arg2 != null)
                    {
                        CoLogger.Write("iArg2: " + arg2.ToString(), CoLogger.Severity.Warning);
                    }
                    else
                    {
                        CoLogger.Write("iArg2: null", CoLogger.Severity.Warning);
                    }
                    if (arg3 != null)
                    {
                        CoLogger.Write("iArg3: " + arg3.ToString(), CoLogger.Severity.Warning);
                    }
                    else
                    {
                        CoLogger.Write("iArg3: null", CoLogger.Severity.Warning);
                    }
                    if (arg4 != null)
                    {
                        CoLogger.Write("iArg4: " + arg4.ToString(), CoLogger.Severity.Warning);
                    }
                    else
                    {
                        CoLogger.Write("iArg4: null", CoLogger.Severity.Warning);
                    }
                    if (arg5 != null)
                    {
                        CoLogger.Write("iArg5: " + arg5.ToString(), CoLogger.Severity.Warning);
                    }
                    else
                    {
                        CoLogger.Write("iArg5: null", CoLogger.Severity.Warning);
                    }
                    return null;
                }
            });
        }

        /// <summary>
        /// Implemented explicitly, so it can only be called through an IXlApplication reference.
        /// The Boolean result is Excel's answer to loading the XLL at the given path.
        /// </summary>
        bool IXlApplication.RegisterXLL(string xLLpath)
        {
            return this.GetOfficeAccessor().AccessXlReturn<bool>(delegate
            {
                return this.mXlApplication.RegisterXLL(xLLpath);
            });
        }

        public IRange Union(IRange range1, IRange range2, object range3, object range4, object range5,
                            object range6,
                            object range7, object range8, object range9, object range10, object iRange11, object iRange12,
                            object iRange13, object iRange14, object iRange15, object iRange16, object iRange17,
                            object iRange18, object iRange19, object iRange20, object iRange21, object iRange22,
                            object iRange23, object iRange24, object iRange25, object iRange26, object iRange27,
                            object iRange28, object iRange29, object iRange30)
        {
            // range1 and range2 are cast straight to RangeWrap, so any other IRange implementation
            // throws InvalidCastException. The optional slots are unwrapped only when they are
            // IRange. Anything else, including Type.Missing, is passed through as given.
            return this.GetOfficeAccessor().AccessXlReturn<IRange>(delegate
            {
                Microsoft.Office.Interop.Excel.Range xlRange1 = ((RangeWrap)range1).XlRange;
                Microsoft.Office.Interop.Excel.Range xlRange2 = ((RangeWrap)range2).XlRange;
                object p1;
                // Example: a RangeWrap in range3 becomes its Excel Range, while Type.Missing in
                // range4 stays Type.Missing so Excel ignores that slot.
                if (range3 is IRange)
                {
                    p1 = ((RangeWrap)range3).XlRange;
                }
                else
                {
                    p1 = range3;
                }
                object p2;
                if (range4 is IRange)
                {
                    p2 = ((RangeWrap)range4).XlRange;
                }
                else
                {
                    p2 = range4;
                }
                object p3;
                if (range5 is IRange)
                {
                    p3 = ((RangeWrap)range5).XlRange;
                }
                else
                {
                    p3 = range5;
                }
                object p4;
                if (range6 is IRange)
                {
                    p4 = ((RangeWrap)range6).XlRange;
                }
                else
                {
                    p4 = range6;
                }
                object p5;
                if (range7 is IRange)
                {
                    p5 = ((RangeWrap)range7).XlRange;
                }
                else
                {
                    p5 = range7;
                }
                object p6;
                if (range8 is IRange)
                {
                    p6 = ((RangeWrap)range8).XlRange;
                }
                else
                {
                    p6 = range8;
                }
                object p7;
                if (range9 is IRange)
                {
                    p7 = ((RangeWrap)range9).XlRange;
                }
                else
                {
                    p7 = range9;
                }
                object p8;
                if (range10 is IRange)
                {
                    p8 = ((RangeWrap)range10).XlRange;
                }
                else
                {
                    p8 = range10;
                }
                object p9;
                if (iRange11 is IRange)
                {
                    p9 = ((RangeWrap)iRange11).XlRange;
                }
                else
                {
                    p9 = iRange11;
                }
                object p10;
                if (iRange12 is IRange)
                {
                    p10 = ((RangeWrap)iRange12).XlRange;
                }
                else
                {
                    p10 = iRange12;
                }
                object p11;
                if (iRange13 is IRange)
                {
                    p11 = ((RangeWrap)iRange13).XlRange;
                }
                else
                {
                    p11 = iRange13;
                }
                object p12;
                if (iRange14 is IRange)
                {
                    p12 = ((RangeWrap)iRange14).XlRange;
                }
                else
                {
                    p12 = iRange14;
                }
                object p13;
                if (iRange15 is IRange)
                {
                    p13 = ((RangeWrap)iRange15).XlRange;
                }
                else
                {
                    p13 = iRange15;
                }
                object p14;
                if (iRange16 is IRange)
                {
                    p14 = ((RangeWrap)iRange16).XlRange;
                }
                else
                {
                    p14 = iRange16;
                }
                object p15;
                if (iRange17 is IRange)
                {
                    p15 = ((RangeWrap)iRange17).XlRange;
                }
                else
                {
                    p15 = iRange17;
                }
                object p16;
                if (iRange18 is IRange)
                {
                    p16 = ((RangeWrap)iRange18).XlRange;
                }
                else
                {
                    p16 = iRange18;
                }
                object p17;
                if (iRange19 is IRange)
                {
                    p17 = ((RangeWrap)iRange19).XlRange;
                }
                else
                {
                    p17 = iRange19;
                }
                object p18;
                if (iRange20 is IRange)
                {
                    p18 = ((RangeWrap)iRange20).XlRange;
                }
                else
                {
                    p18 = iRange20;
                }
                object p19;
                if (iRange21 is IRange)
                {
                    p19 = ((RangeWrap)iRange21).XlRange;
                }
                else
                {
                    p19 = iRange21;
                }
                object p20;
                if (iRange22 is IRange)
                {
                    p20 = ((RangeWrap)iRange22).XlRange;
                }
                else
                {
                    p20 = iRange22;
                }
                object p21;
                if (iRange23 is IRange)
                {
                    p21 = ((RangeWrap)iRange23).XlRange;
                }
                else
                {
                    p21 = iRange23;
                }
                object p22;
                if (iRange24 is IRange)
                {
                    p22 = ((RangeWrap)iRange24).XlRange;
                }
                else
                {
                    p22 = iRange24;
                }
                object p23;
                if (iRange25 is IRange)
                {
                    p23 = ((RangeWrap)iRange25).XlRange;
                }
                else
                {
                    p23 = iRange25;
                }
                object p24;
                if (iRange26 is IRange)
                {
                    p24 = ((RangeWrap)iRange26).XlRange;
                }
                else
                {
                    p24 = iRange26;
                }
                object p25;
                if (iRange27 is IRange)
                {
                    p25 = ((RangeWrap)iRange27).XlRange;
                }
                else
                {
                    p25 = iRange27;
                }
                object p26;
                if (iRange28 is IRange)
                {
                    p26 = ((RangeWrap)iRange28).XlRange;
                }
                else
                {
                    p26 = iRange28;
                }
                object p27;
                if (iRange29 is IRange)
                {
                    p27 = ((RangeWrap)iRange29).XlRange;
                }
                else
                {
                    p27 = iRange29;
                }
                object p28;
                if (iRange30 is IRange)
                {
                    p28 = ((RangeWrap)iRange30).XlRange;
                }
                else
                {
                    p28 = iRange30;
                }

                // Excel's union result is wrapped in a new RangeWrap. The result follows Excel's
                // rules for combining areas, including any error Excel raises for ranges on
                // different sheets.
                return new RangeWrap(this.mXlApplication.Union(xlRange1, xlRange2, p1, p2, p3, p4, p5, p6, p7,
                                                               p8, p9, p10, p11, p12, p13, p14, p15, p16, p17, p18,
                                                               p19, p20, p21, p22, p23, p24, p25, p26, p27,
                                                               p28));
            });
        }

        /// <summary>
        /// Unites any number of ranges by feeding at most thirty at a time into the thirty-slot
        /// overload. When more remain, the partial union replaces the consumed items and the method
        /// recurses. Example: 65 ranges give 30 united, then 36 items, then 7, so three Excel calls
        /// in total.
        /// </summary>
        public IRange Union(List<IRange> ranges)
        {
            return this.GetOfficeAccessor().AccessXlReturn<IRange>(delegate
            {
                IRange xlrange = null;

                // The copy is what gets shortened and refilled during recursion, so the caller's
                // list keeps its original contents.
                List<IRange> tranges = new List<IRange>(ranges); // make a save copy

                // Zero ranges give null and one range is returned as is, so Excel's Union, which
                // needs at least two arguments, is only called with two or more.
                if (tranges.Count <= 1)
                {
                    if (tranges.Count > 0)
                    {
                        xlrange = ranges[0];
                    }
                    else
                    {
                        xlrange = null;
                    }
                }
                else
                {
                    IRange p1 = ranges[0];
                    IRange p2 = ranges[1];
                    object p3;
                    // Each slot beyond the list's length becomes Type.Missing, which the
                    // thirty-slot overload passes through untouched as an omitted argument.
                    if (tranges.Count > 2)
                    {
                        p3 = tranges[2];
                    }
                    else
                    {
                        p3 = Type.Missing;
                    }
                    object p4;
                    if (tranges.Count > 3)
                    {
                        p4 = tranges[3];
                    }
                    else
                    {
                        p4 = Type.Missing;
                    }
                    object p5;
                    if (tranges.Count > 4)
                    {
                        p5 = tranges[4];
                    }
                    else
                    {
                        p5 = Type.Missing;
                    }
                    object p6;
                    if (tranges.Count > 5)
                    {
                        p6 = tranges[5];
                    }
                    else
                    {
                        p6 = Type.Missing;
                    }
                    object p7;
                    if (tranges.Count > 6)
                    {
                        p7 = tranges[6];
                    }
                    else
                    {
                        p7 = Type.Missing;
                    }
                    object p8;
                    if (tranges.Count > 7)
                    {
                        p8 = tranges[7];
                    }
                    else
                    {
                        p8 = Type.Missing;
                    }
                    object p9;
                    if (tranges.Count > 8)
                    {
                        p9 = tranges[8];
                    }
                    else
                    {
                        p9 = Type.Missing;
                    }
                    object p10;
                    if (tranges.Count > 9)
                    {
                        p10 = tranges[9];
                    }
                    else
                    {
                        p10 = Type.Missing;
                    }
                    object p11;
                    if (tranges.Count > 10)
                    {
                        p11 = tranges[10];
                    }
                    else
                    {
                        p11 = Type.Missing;
                    }
                    object p12;
                    if (tranges.Count > 11)
                    {
                        p12 = tranges[11];
                    }
                    else
                    {
                        p12 = Type.Missing;
                    }
                    object p13;
                    if (tranges.Count > 12)
                    {
                        p13 = tranges[12];
                    }
                    else
                    {
                        p13 = Type.Missing;
                    }
                    object p14;
                    if (tranges.Count > 13)
                    {
                        p14 = tranges[13];
                    }
                    else
                    {
                        p14 = Type.Missing;
                    }
                    object p15;
                    if (tranges.Count > 14)
                    {
                        p15 = tranges[14];
                    }
                    else
                    {
                        p15 = Type.Missing;
                    }
                    object p16;
                    if (tranges.Count > 15)
                    {
                        p16 = tranges[15];
                    }
                    else
                    {
                        p16 = Type.Missing;
                    }
                    object p17;
                    if (tranges.Count > 16)
                    {
                        p17 = tranges[16];
                    }
                    else
                    {
                        p17 = Type.Missing;
                    }
                    object p18;
                    if (tranges.Count > 17)
                    {
                        p18 = tranges[17];
                    }
                    else
                    {
                        p18 = Type.Missing;
                    }
                    object p19;
                    if (tranges.Count > 18)
                    {
                        p19 = tranges[18];
                    }
                    else
                    {
                        p19 = Type.Missing;
                    }
                    object p20;
                    if (tranges.Count > 19)
                    {
                        p20 = tranges[19];
                    }
                    else
                    {
                        p20 = Type.Missing;
                    }
                    object p21;
                    if (tranges.Count > 20)
                    {
                        p21 = tranges[20];
                    }
                    else
                    {
                        p21 = Type.Missing;
                    }
                    object p22;
                    if (tranges.Count > 21)
                    {
                        p22 = tranges[21];
                    }
                    else
                    {
                        p22 = Type.Missing;
                    }
                    object p23;
                    if (tranges.Count > 22)
                    {
                        p23 = tranges[22];
                    }
                    else
                    {
                        p23 = Type.Missing;
                    }
                    object p24;
                    if (tranges.Count > 23)
                    {
                        p24 = tranges[23];
                    }
                    else
                    {
                        p24 = Type.Missing;
                    }
                    object p25;
                    if (tranges.Count > 24)
                    {
                        p25 = tranges[24];
                    }
                    else
                    {
                        p25 = Type.Missing;
                    }
                    object p26;
                    if (tranges.Count > 25)
                    {
                        p26 = tranges[25];
                    }
                    else
                    {
                        p26 = Type.Missing;
                    }
                    object p27;
                    if (tranges.Count > 26)
                    {
                        p27 = tranges[26];
                    }
                    else
                    {
                        p27 = Type.Missing;
                    }
                    object p28;
                    if (tranges.Count > 27)
                    {
                        p28 = tranges[27];
                    }
                    else
                    {
                        p28 = Type.Missing;
                    }
                    object p29;
                    if (tranges.Count > 28)
                    {
                        p29 = tranges[28];
                    }
                    else
                    {
                        p29 = Type.Missing;
                    }
                    object p30;
                    if (tranges.Count > 29)
                    {
                        p30 = tranges[29];
                    }
                    else
                    {
                        p30 = Type.Missing;
                    }
                    // With IRange first arguments and object for the rest, overload resolution
                    // picks the thirty-parameter Union, not this list version.
                    xlrange = Union(p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p15, p16, p17, p18, p19,
                                    p20, p21, p22, p23,
                                    p24, p25, p26, p27, p28, p29, p30);
                    // unite all the remaining ranges
                    if (tranges.Count > 30)
                    {
                        // Removes the thirty ranges just united and puts their union at the front.
                        // Each pass therefore shrinks the list by twenty-nine, and the recursion
                        // ends once thirty or fewer items remain. The recursive call enters the
                        // accessor again, nested inside this one.
                        tranges.RemoveRange(0, 30);
                        tranges.Insert(0, xlrange);
                        xlrange = Union(tranges); // recursion
                    }
                }
                return xlrange;
            });
        }

        public IRange Intersect(IRange range1, IRange range2)
        {
            return this.GetOfficeAccessor().AccessXlReturn<IRange>(delegate
            {
                // The native ranges come from XlObj through an as cast, so an XlObj that is not an
                // Excel Range reaches Excel as null.
                Microsoft.Office.Interop.Excel.Range iRange = range1.XlObj as Microsoft.Office.Interop.Excel.Range;
                Microsoft.Office.Interop.Excel.Range xlRange2 = range2.XlObj as Microsoft.Office.Interop.Excel.Range;

                // Excel's result is wrapped without a null check. When the two ranges do not
                // overlap, Excel returns nothing and the caller gets a RangeWrap around null
                // instead of a null reference.
                return new RangeWrap(this.mXlApplication.Intersect(iRange, xlRange2, Type.Missing, Type.Missing,
                                                                   Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                                   Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                                   Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                                   Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                                   Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                                   Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                                   Type.Missing, Type.Missing));
            });
        }

        public bool UserControl
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<bool>(delegate
                {
                    return this.mXlApplication.UserControl;
                });
            }
        }

        /// <summary>
        /// Delegates to the titled overload inside its own accessor call, so the accessor is
        /// entered twice, once nested.
        /// </summary>
        public string GetOpenFilename(string fileFilter, int filterIndex)
        {
            return this.GetOfficeAccessor().AccessXlReturn<String>(delegate
            {
                return GetOpenFilename(fileFilter, filterIndex, null);
            });
        }

        public string GetOpenFilename(string fileFilter, int filterIndex, string iTitle)
        {
            // An empty or null title becomes Type.Missing so Excel shows its default caption.
            // MultiSelect is false. Excel returns false when the user cancels, and anything other
            // than a string is reported as null.
            return this.GetOfficeAccessor().AccessXlReturn<String>(delegate
            {
                object omtitle = Type.Missing;
                if (!string.IsNullOrEmpty(iTitle))
                {
                    omtitle = iTitle;
                }

                object res = this.mXlApplication.GetOpenFilename(fileFilter, filterIndex, omtitle, Type.Missing, false);
                if (res is String)
                {
                    return (String)res;
                }
                return null;
            });
        }

        public String[] GetOpenMultiFilename(string fileFilter, int filterIndex)
        {
            return this.GetOfficeAccessor().AccessXlReturn<String[]>(delegate
            {
                return GetOpenMultiFilename(fileFilter, filterIndex, null);
            });
        }

        public String[] GetOpenMultiFilename(string fileFilter, int filterIndex, string iTitle)
        {
            // Asks Excel for multiple selection. A cancelled dialog returns false, and that or any
            // result that is not a string array becomes null.
            return this.GetOfficeAccessor().AccessXlReturn<String[]>(delegate
            {
                object omtitle = Type.Missing;
                if (!string.IsNullOrEmpty(iTitle))
                {
                    omtitle = iTitle;
                }
                object res = this.mXlApplication.GetOpenFilename(fileFilter, filterIndex, omtitle, Type.Missing, true);
                if (res is string[])
                {
                    return (string[])res;
                }
                return null;
            });
        }

        public string GetSaveAsFilename(string initialFilename)
        {
            return this.GetOfficeAccessor().AccessXlReturn<String>(delegate
            {
                // The initial name is passed even when null or empty, unlike the four-argument
                // overload, which turns an empty name into an omitted argument. A cancelled dialog
                // yields null.
                object res = this.mXlApplication.GetSaveAsFilename(initialFilename, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing);
                if (res is String)
                {
                    return (String)res;
                }
                return null;
            });
        }

        public string GetSaveAsFilename(string initialFilename, string fileFilter, int filterIndex)
        {
            // Forwards to the four-argument overload with no title. Only that overload enters the
            // accessor.
            return GetSaveAsFilename(initialFilename, fileFilter, filterIndex, null);
        }

        public string GetSaveAsFilename(string initialFilename, string fileFilter, int filterIndex, string title)
        {
            return this.GetOfficeAccessor().AccessXlReturn<String>(delegate
            {
                // Empty title and empty initial name are both sent as Type.Missing, so Excel uses
                // its defaults instead of showing blank text.
                object omtitle = System.Type.Missing;
                if (!string.IsNullOrEmpty(title))
                {
                    omtitle = title;
                }

                object ofilename = System.Type.Missing;
                if (!string.IsNullOrEmpty(initialFilename))
                {
                    ofilename = initialFilename;
                }

                object res = this.mXlApplication.GetSaveAsFilename(ofilename, fileFilter, filterIndex, omtitle, Type.Missing);
                if (res is String)
                {
                    return (String)res;
                }
                return null;
            });
        }

        public bool Wait(object iObj)
        {
            return GetOfficeAccessor().AccessXlReturn<bool>(delegate
            {
                // Excel's Wait blocks until the time given in iObj and returns true once that time
                // has been reached.
                return mXlApplication.Wait(iObj);
            });
        }

        public string AddinProgId
        {
            get
            {
                return mAddInProgId;
            }
            set
            {
                mAddInProgId = value;
            }
        }

        #endregion

        #region Old methods

        public void Quit()
        {
            this.GetOfficeAccessor().AccessXlVoid(delegate
            {
                this.mXlApplication.Quit();
            });
        }

        /// <summary>
        /// Reads the session's accessor on every call, so a replaced session accessor is used
        /// immediately. The value in mExcelAccessor plays no part here.
        /// </summary>
        protected CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }

        /// <summary>
        /// Disconnects the COM add-in whose ProgId equals mAddInProgId and rewrites its
        /// LoadBehavior registry value. It returns false if any registry write or per-add-in step
        /// fails. A missing registry key when reading is only logged, and the add-in is still
        /// disconnected with a true result.
        /// </summary>
        public bool DisconnectAddin()
        {
            bool lDisconnectSuccess = true;
            // The drag-and-drop pane is hidden and subclassing stopped before the add-in loop.
            // These steps and the loop run directly, not through the office accessor.
            EaSession.Instance.DragDropPane.Hide();
            EaSession.Instance.XlCallBackHandler.StopSubclassing();

            foreach (COMAddIn lAddinItem in this.mXlApplication.COMAddIns)
            {
                try
                {
                    if (lAddinItem.ProgId.Equals(this.mAddInProgId))
                    {
                        // The value -1 means nothing was read. It keeps the rewrite step below
                        // from running when neither hive has the key.
                        int lLoadBehavior = -1;
                        //First check registry HKEY_LOCAL_MACHINE
                        bool lFoundInLocalMachine = false;
                        // The key is opened read-only first. The hive where it was found is
                        // remembered so the later write goes back to the same place.
                        Microsoft.Win32.RegistryKey lAddinKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(this.mRegKey, false);
                        if (lAddinKey != null)
                        {
                            lFoundInLocalMachine = true;
                            // A missing LoadBehavior value makes GetValue return null, which
                            // Convert.ToInt16 turns into 0. In that case nothing is rewritten.
                            lLoadBehavior = Convert.ToInt16(lAddinKey.GetValue(mcLoadBehavior));
                            lAddinKey.Close();
                        }
                        else
                        {
                            //Get registry key @ Current User
                            lAddinKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(this.mRegKey, false);
                            if (lAddinKey != null)
                            {
                                lLoadBehavior = Convert.ToInt16(lAddinKey.GetValue(mcLoadBehavior));
                                lAddinKey.Close();
                            }
                            else
                            {
                                CoLogger.Write("No registry key found for reading", CoLogger.Severity.Error);
                            }
                        }
                        //Set connect to false
                        lAddinItem.Connect = false;

                        // Verify Load Behavior
                        if (lLoadBehavior > 0)
                        {
                            // Whenever this branch runs, the value written is 3. Example: a read
                            // value of 2 from HKEY_CURRENT_USER leads to 3 being written back to
                            // HKEY_CURRENT_USER.
                            int lNewLoadBehavior = 0;
                            //add 3 Load @ Startup and Connected!
                            if (lLoadBehavior > 0)
                            {
                                lNewLoadBehavior = 3;
                            }

                            // The key is reopened writable in the hive where it was found. If
                            // opening HKEY_LOCAL_MACHINE for writing throws, the outer catch logs
                            // it and the result becomes false.
                            lAddinKey = null;
                            if (lFoundInLocalMachine == true)
                            {
                                lAddinKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(this.mRegKey, true);
                            }
                            else
                            {
                                lAddinKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(this.mRegKey, true);
                            }

                            if (lAddinKey != null)
                            {
                                try
                                {
                                    // SetValue with an int stores a DWORD value. A failure here is
                                    // logged and marks the whole disconnect as unsuccessful.
                                    lAddinKey.SetValue(mcLoadBehavior, lNewLoadBehavior);
                                    lAddinKey.Close();
                                }
                                catch (Exception e)
                                {
                                    CoLogger.Write("Error when writing registry key", e, CoLogger.Severity.Error);
                                    lDisconnectSuccess = false;
                                }
                            }
                            else
                            {
                                CoLogger.Write("No registry key found for writing", CoLogger.Severity.Error);
                                lDisconnectSuccess = false;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The error is logged and the loop moves on to the next add-in, so one failure
                    // does not stop the scan.
                    CoLogger.Write("Error while disconnecting adding", e, CoLogger.Severity.Error);
                    lDisconnectSuccess = false;
                }
            }
            return lDisconnectSuccess;
        }

        /// <summary>
        /// Ends cell editing by sending Escape to discard or Enter to commit, with SendKeys waiting
        /// for processing. DoEvents then pumps pending Windows messages before the accessor call
        /// returns.
        /// </summary>
        public void EndEditing(bool discardChanges)
        {
            this.GetOfficeAccessor().AccessXlVoid(delegate
            {
                if (discardChanges)
                {
                    this.mXlApplication.SendKeys("{ESC}", true);
                }
                else
                {
                    this.mXlApplication.SendKeys("{ENTER}", true);
                }
                //give excel some time to process the received events
                System.Windows.Forms.Application.DoEvents();
            });
        }
        
        public bool Ready
        {
            get
            {
                return this.GetOfficeAccessor().AccessXlReturn<bool>(delegate
                {
                    // Excel reports false while a cell is being edited or Excel is otherwise busy.
                    // Callers can test this before issuing object-model calls.
                    return this.mXlApplication.Ready;
                });
            }
        }

        public IDialog GetDialog(EaXlBuiltinDialog iDialogIndex)
        {
            return this.GetOfficeAccessor().AccessXlReturn<IDialog>(delegate
            {
                IDialog iDialog = null;
                return iDialog;
            });
        }

        /// <summary>
        /// The edit mode is the one the office framework follows for the spreadsheet program; a
        /// host that is no spreadsheet program is never in it.
        /// </summary>
        public bool IsExcelInEditMode()
        {
            // No Excel COM call is made and the office accessor is bypassed. The answer comes from
            // the framework's application object, and a missing object or one that does not
            // implement the interface yields false.
            return (CrCofGlobals.CofApplication as DrameVel.Cof.Interfaces.Excel.ICofExcelApplication)?.IsInEditMode ?? false;
        }

        /// <summary>
        /// The active cell's pivot table decides; a cell outside any pivot table has none, which
        /// the spreadsheet program reports with an error.
        /// </summary>
        public bool HasOlapPivotTableInSelection()
        {
            return this.GetOfficeAccessor().AccessXlReturn<bool>(delegate
            {
                try
                {
                    // A null ActiveCell short-circuits to null and then false. A pivot table that
                    // exists but is not OLAP-based also gives false. Only COMException is caught,
                    // so other exception types propagate.
                    Microsoft.Office.Interop.Excel.PivotTable pivotTable = this.mXlApplication.ActiveCell?.PivotTable;
                    return pivotTable != null && pivotTable.PivotCache().OLAP;
                }
                catch (COMException)
                {
                    return false;
                }
            });
        }

        /// <summary>
        /// <see cref="Excel UDF">Choose how the Excel caller is shown to the function</see>
        /// </summary>
        public object GetCaller()
        {
            // Excel's caller object is adapted for the add-in. A string, such as an object name,
            // is returned as a string, and a Range, such as the cell holding a worksheet function,
            // is wrapped in RangeWrap. Any other caller kind, such as an array or error value, is
            // returned unchanged.
            return this.GetOfficeAccessor().AccessXlReturn<Object>(delegate
            {
                Object origCaller = this.mXlApplication.get_Caller(Type.Missing);

                if (origCaller is string)
                {
                    return (string)origCaller;
                }
                else if (origCaller is Microsoft.Office.Interop.Excel.Range)
                {
                    return new RangeWrap((Microsoft.Office.Interop.Excel.Range)origCaller);
                }
                return origCaller;
            });
        }

        public void OnKey(string iKey, string iProcedure = null)
        {
            this.GetOfficeAccessor().AccessXlVoid(delegate
            {
                // A null or empty procedure is sent as Type.Missing, which restores Excel's
                // default behavior for the key. This wrapper therefore cannot pass an empty string
                // to disable a key.
                if (!string.IsNullOrEmpty(iProcedure))
                {
                    this.mXlApplication.OnKey(iKey, iProcedure);
                }
                else
                {
                    this.mXlApplication.OnKey(iKey, Type.Missing);
                }
            });
        }

        /// <summary>
        /// Logs each call at Information severity before scheduling. With iSchedule false, Excel
        /// clears a procedure previously scheduled with the same earliest time and macro name
        /// instead of adding one.
        /// </summary>
        public void OnTime(DateTime iEarliestTime, string iMacroName, DateTime iLatestTime, bool iSchedule)
        {
            CoLogger.Write("XlAppWrapBase.OnTime", CoLogger.Severity.Information);

            this.GetOfficeAccessor().AccessXlVoid(delegate
            {
                this.mXlApplication.OnTime(iEarliestTime, iMacroName, iLatestTime, iSchedule);
            });
        }
        #endregion
    }
}
