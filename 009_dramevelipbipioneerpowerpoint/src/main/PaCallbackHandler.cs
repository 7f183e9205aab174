using System;
using System.Collections.Generic;
using System.Drawing;

using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.powerpoint.commands;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.powerpoint.contextExtries;
using dramevel.ip.bi.pioneer.powerpoint.items;
using dramevel.ip.bi.pioneer.powerpoint.models;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.serializing;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using CoE = dramevel.ip.bi.pioneer.common.commands.CoeMessageType;
using Cr = dramevel.ip.bi.pioneer.core.main.CrCofGlobals;
using Cursor = System.Windows.Forms.Cursor;
using ModelApplicationBase = dramevel.ip.bi.pioneer.core.models.ModelApplicationBase;
using MouseHookStruct=DrameVel.Cof.Framework.Office.Hooks.Structs.MouseHookStruct;
using Office = DrameVel.Cof.Framework.Office.Hooks;

namespace dramevel.ip.bi.pioneer.powerpoint.main
{
    /// <summary>
    /// The constructor reads PaSession.Instance.PptApplication, so the session and its PowerPoint
    /// application must exist before an instance is created.
    /// </summary>
    public class PaCallbackHandler
    {
        // delegate type for hook procedure
        private delegate int HookProc(int nCode, Int32 wParam, IntPtr lParam);

        #region Used APIs

        // Imports - dll functions for user-initiated mouse and keyboard
        [DllImport("user32.dll", CharSet = CharSet.Auto,
                 CallingConvention = CallingConvention.StdCall)]
        private static extern int SetWindowsHookEx(int idHook,
                    HookProc lpfn, IntPtr hInstance, int threadId);

        /// <summary>
        /// Removes a hook installed by SetWindowsHookEx, given the handle it returned.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto,
                 CallingConvention = CallingConvention.StdCall)]
        private static extern bool UnhookWindowsHookEx(int idHook);

        /// <summary>
        /// Passes a hook event on to the next hook in the chain; both hook procedures call it when
        /// they do not consume the event.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto,
                 CallingConvention = CallingConvention.StdCall)]
        private static extern int CallNextHookEx(int idHook, int nCode,
            Int32 wParam, IntPtr lParam);

        /// <summary>
        /// The thread id from this call limits each hook to the calling thread, so only input sent
        /// to this thread's windows is seen.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto,
           CallingConvention = CallingConvention.StdCall)]
        private static extern uint GetCurrentThreadId();

        [DllImport("user32.dll", CharSet = CharSet.Auto,
                 CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        private static extern IntPtr GetDesktopWindow();

        #endregion //Used APIs

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        static extern IntPtr WindowFromPoint(Point lpPoint);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int iMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int iMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        static extern IntPtr GetParent(IntPtr hWnd);

        /// <summary>
        /// Slide count seen at the end of the last selection-change event; a Slides selection only
        /// triggers a model sync when the count has dropped since then.
        /// </summary>
        private int mPrevSlideCount;
        /// <summary>
        /// Id of the first selected shape from the last Shapes selection; starting empty, so the
        /// first shape selection always syncs the model.
        /// </summary>
        private string mPrevShapeId = "";

        // Cursor listener vars
        private Cursor mCursor = null;
        private Point mCursorPos;

        // Mouse flags
        private bool mLocalSaveAsClicked = true;
        /// <summary>
        /// Guard flag: set only after the mouse hook is installed, so InvokeMouseHook does nothing
        /// while it is true and retries after any failure.
        /// </summary>
        private bool mMouseHookStarted = false;
        private bool mKeyboardHookStarted = false;

        /// <summary>
        /// Handle returned by SetWindowsHookEx; zero means no mouse hook is installed.
        /// </summary>
        private int mMouseHook = 0;
        private int mKeyboardHook = 0;

        /// <summary>
        /// Hook type id passed to SetWindowsHookEx for a mouse hook; the keyboard hook uses
        /// WH_KEYBOARD below.
        /// </summary>
        private const int WH_MOUSE = 7;
        private const int WM_MOUSEMOVE = 0x200;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_RBUTTONDOWN = 0x204;
        private const int WM_MBUTTONDOWN = 0x207;
        private const int WM_LBUTTONUP = 0x202;
        private const int WM_RBUTTONUP = 0x205;
        private const int WM_MBUTTONUP = 0x208;
        private const int WM_LBUTTONDBLCLK = 0x203;
        private const int WM_RBUTTONDBLCLK = 0x206;
        private const int WM_MBUTTONDBLCLK = 0x209;

        // Keyboard Constants
        private const int WH_KEYBOARD = 2;
        /// <summary>
        /// A hook code of HC_ACTION (zero) means the event carries a real message;
        /// KeyboardHookProcedure compares nCode with zero directly.
        /// </summary>
        private const int HC_ACTION = 0;
        /// <summary>
        /// Virtual-key code of the Delete key, compared with wParam in KeyboardHookProcedure.
        /// </summary>
        private const int VK_DELETE = 46;
        private const int VK_F1 = 112;

        /// <summary>
        /// Filled from the hook's lParam on each accepted left-button release; it holds the last
        /// such mouse event.
        /// </summary>
        private MouseHookStruct mMouseHookStruct = new MouseHookStruct();

        /// <summary>
        /// These fields keep the hook delegates reachable while native code holds pointers to them;
        /// without a field reference the garbage collector could free a delegate that Windows still
        /// calls.
        /// </summary>
        private HookProc mMouseHookProcedurePointer = null;
        private HookProc mKeyboardHookPrecedurePointer = null;

        /// <summary>
        /// Working mode recorded in BeforePresentationSave before a Save As may switch it to Local,
        /// so it can be restored after the save.
        /// </summary>
        private WorkingModes mOldWorkingMode;

        /// <summary>
        /// Write-only; lets other code set the flag that BeforePresentationSave reads to decide
        /// whether the model is forced into Local mode.
        /// </summary>
        public bool LocalSaveAsClicked { set { this.mLocalSaveAsClicked = value; } }

        /// <summary>
        /// constructor
        /// </summary>
        public PaCallbackHandler()
        {
            dramevel.ip.bi.pioneer.common.Logging.CoLogger.Write("PaCallbackHandler constructor called...", CoLogger.Severity.Information);
			try
            {
                // Each handler is attached one by one; if any step throws, the ones already
                // attached stay attached and the error goes to the messenger instead of being
                // rethrown.
                IPaPptApplication app = PaSession.Instance.PptApplication;
                app.WindowActivate += new WindowActivateEventHandler(this.PptApplication_WindowActivate);
                app.WindowDeactivate += new WindowDeactivateEventHandler(this.PptApplication_WindowDeactivate);                
                app.SlideSelectionChanged += new SlideSelectionChangedEventHandler(this.PptApplication_SlideSelectionChanged);
                app.WindowSelectionChange += new WindowSelectionChangeEventHandler(this.PptApplication_WindowSelectionChange);
                app.AfterNewPresentation += new AfterNewPresentationEventHandler(this.PptApplication_AfterNewPresentation);
                app.AfterPresentationOpen += new AfterPresentationOpenEventHandler(this.PptApplication_AfterPresentationOpen);
                app.BeforePresentationSave += new BeforePresentationSaveEventHandler(this.PptApplication_BeforePresentationSave);
                app.PresentationOpen += new PresentationOpenEventHandler(this.PptApplication_PresentationOpen);
                app.AfterPresentationClose += new AfterPresentationCloseEventHandler(this.PptApplication_AfterPresentationClose);
                app.AfterPresentationSave += new AfterPresentationSaveEventHandler(this.PptApplication_AfterPresentationSave);

                // When the session raises DisableAddin, EhDisableAddin undoes the PowerPoint event
                // and ribbon command subscriptions made here.
                PaSession.Instance.DisableAddin += this.EhDisableAddin;

                // Ribbon save commands are wired last, after the application events.
                this.AttachToOfficeEvents();

                CoLogger.Write("PaCallbackHandler constructor exit", CoLogger.Severity.Information);
            }
            catch (Exception exc)
            {
                PaSession.Instance.Messenger.Add(new CoMessengerConfig(CoE.Error, exc));
            }
        }

        /// <summary>
        /// Detaches the PowerPoint event handlers first, then the handlers on the Office ribbon
        /// save commands.
        /// </summary>
        private void EhDisableAddin(CoEventArgs iEventArgs)
        {
            Unhook();
            this.DetachOfOfficeEvents();
        }

        /// <summary>
        /// Both one-argument overloads pass null parameters, which the two-argument forms replace
        /// with CoCommandParameters.Empty.
        /// </summary>
        public bool ExecuteCommand(string iCommandId)
        {
            return ExecuteCommand(iCommandId, null);
        }
        public bool ExecuteCommand(CoCommandBase iCommand)
        {
            return ExecuteCommand(iCommand, null);
        }

        /// <summary>
        /// Looks up the command by id, executes a fresh clone and returns that clone's
        /// ExecutionResult; any exception, including an unknown id, is handed to the session and
        /// the result stays false.
        /// </summary>
        public bool ExecuteCommand(string iCommandId, CoCommandParameters iParameters)
        {
            PaSession.Instance.CallbackStart();
            bool result = false;

            try
            {
                if (iParameters == null) iParameters = CoCommandParameters.Empty;

                CoCommandProcessor processor = PaSession.Instance.CommandProcessor;
                // A clone is executed rather than the registered command, so state set during this
                // execution does not stay on the shared instance.
                CoCommandBase command = processor.GetCommandClone(iCommandId);

                processor.DoExecuteCommand(command, iParameters);

                // ExecutionResult is read only after DoExecuteCommand returns; the command itself
                // sets it.
                result = command.ExecutionResult;
            }
            catch (Exception exc)
            {
                // The session handles the exception, so callers only see false and never a thrown
                // exception.
                PaSession.Instance.ProcessUnhandledException(exc);
            }
            finally
            {
                PaSession.Instance.CallbackEnd("ExecuteCommand");
            }
            return result;
        }

        /// <summary>
        /// Executes an already prepared command instance, such as the clone OnDocumentSave
        /// configures, instead of looking one up by id.
        /// </summary>
        public bool ExecuteCommand(CoCommandBase iCommand, CoCommandParameters iParameters)
        {
            PaSession.Instance.CallbackStart();

            bool result = false;

            try
            {
                if (iParameters == null) iParameters = CoCommandParameters.Empty;

                PaSession.Instance.CommandProcessor.DoExecuteCommand(iCommand, iParameters);

                result = iCommand.ExecutionResult;
            }
            catch (Exception exc)
            {
                PaSession.Instance.ProcessUnhandledException(exc);
            }
            finally
            {
                PaSession.Instance.CallbackEnd("ExecuteCommand");
            }
            return result;
        }



        /// <summary>
        /// Inserts a new slide after the selected one, selects it and runs the insert-query command
        /// for a table ("Shape") or a chart ("Chart") with the given data source and grid settings;
        /// it returns that command's ExecutionResult.
        /// </summary>
        public bool CreateSlide(IDataSourceInfo iDsInfo, string iItemType, string iGridSettings)
        {
            PaSession.Instance.CallbackStart();
                       

            bool showCommitedMessage = false;
            bool result = false;

            // PowerPoint is activated and given a presentation before the try block, so failures
            // in these first steps are not caught here.
            PaSession.Instance.PptApplication.Activate();

            // ensure, there is a non-empty App opened
            if (PaSession.Instance.PptApplication.ActivePresentation == null)
            {
                // Adds a presentation when none is active, so the slide insertion below has a
                // target.
                PaSession.Instance.PptApplication.Presentations.Add(dramevel.ip.bi.pioneer.core.office.CrMsoTriState.msoTrue);
            }

            try
            {
                CoCommandProcessor processor = PaSession.Instance.CommandProcessor;
                
                // insert a new slide
                int selectedSlideIndex = 0;
                selectedSlideIndex = PaSession.Instance.PptApplication.ActivePresentation.Slides.SelectedSlideIndex2;

                // A negative selected index places the new slide at the current slide count;
                // otherwise it goes one after the selection. For example, a selected index of 2
                // adds the slide at 3, and a negative index with 5 slides adds it at 5.
                if (selectedSlideIndex < 0)
                    selectedSlideIndex = PaSession.Instance.PptApplication.ActivePresentation.Slides.Count;
                else
                    selectedSlideIndex++;
                // The new slide is selected and the context recalculated before the command runs,
                // so the insert command sees the new slide as its target.
                IPaPptSlide newSlide = PaSession.Instance.PptApplication.ActivePresentation.Slides.Add(selectedSlideIndex);
                newSlide.Select();
                // ensure, slide will selected to get the right context 
                PaSession.Instance.PptApplication.Activate();
                // Rebuilds the command processor's context from the current PowerPoint selection,
                // which now includes the new slide.
                PaSession.Instance.RecalculateContextForCurrentSelection();
                // Matching is exact and case-sensitive; any other item type leaves a blank slide
                // and a false result, and a null item type throws and is passed to the session.
                if (iItemType.Equals("Shape"))
                {
                    string commandId = "dramevel.ip.bi.pioneer.core.command.insertQuery";
                    PaCommandInsertQuery command = (PaCommandInsertQuery)processor.GetCommandClone(commandId);
                    command.DataSourceInfo = iDsInfo;
                    command.GridSettings = iGridSettings;
                    processor.DoExecuteCommand(command);
                    result = command.ExecutionResult;
                }
                else if (iItemType.Equals("Chart"))
                {
                    string commandId = PaConstants.COMMAND_INSERT_QUERY_CHART;
                    PaCommandInsertQueryChart command = (PaCommandInsertQueryChart)processor.GetCommandClone(commandId);
                    command.DataSourceInfo = iDsInfo;
                    command.GridSettings = iGridSettings;
                    processor.DoExecuteCommand(command);
                    result = command.ExecutionResult;
                }
                // The new slide is selected again after the insert, so the final context again
                // points to the new slide.
                newSlide.Select();
                // ensure, slide will selected to get the right context 
                PaSession.Instance.PptApplication.Activate();
            }
            catch (Exception exc)
            {
                PaSession.Instance.ProcessUnhandledException(exc);
            }
            finally
            {
                PaSession.Instance.CallbackEnd("CreateSlide");
            }
            return result;

        }

        /// <summary>
        /// Called after add-in initialization; it shows messages queued in the session's message
        /// UI, then logs completion.
        /// </summary>
        public void Addin_Initialized()
        {
            // show unseen messages
            CrSession.Instance.MessageUi.Show();

            dramevel.ip.bi.pioneer.common.Logging.CoLogger.Write("PPT AddIn initialization complete (means the addIn should be loaded successfully and you should see ribbons and stuff)", CoLogger.Severity.Information);
        }



        // =====================================================================================================================		
        /// <summary>
        /// Event handler for saving a document
        /// </summary>
        public void OfficeButton_FileSave(DrameVel.Cof.Interfaces.CustomUI.Commands.ICommand iCommand, ref bool cCancelDefaultAction)
        {
            // When the session is disabled, nothing runs and the default PowerPoint save goes
            // ahead unchanged.
            if (!CrSession.Instance.Disabled)
            {
                PaSession.Instance.CallbackStart();
                try
                {
                    // The default save is allowed unless the working mode below sets the flag to
                    // true.
                    cCancelDefaultAction = false;
                    // A plain Save clears the Save As flag, so BeforePresentationSave does not
                    // switch the working mode to Local.
                    this.mLocalSaveAsClicked = false;


                    // With no active model application, only a log entry is written and PowerPoint
                    // saves normally.
                    PaModelApplication app = PaSession.Instance.ActiveModelApplication;
                    if (app != null)
                    {
						CoLogger.Write(" PaSession.Instance.ActiveModelApplication WorkingMode: " + app.WorkingMode, CoLogger.Severity.Information);

						if (app.WorkingMode == WorkingModes.Boe)
						{
							this.ExecuteCommand("dramevel.ip.bi.pioneer.core.command.saveDocument");
							// Document and Server modes save through the add-in command, so
							// PowerPoint's own save is cancelled; every other mode keeps the
							// default save.
							cCancelDefaultAction = true;
						}
						else if (app.WorkingMode == WorkingModes.Server)
						{
							// Server mode saves through the tlogo save command instead of the
							// document save command.
							this.ExecuteCommand("dramevel.ip.bi.pioneer.core.command.saveTlogo");
							cCancelDefaultAction = true;
						}
                    }
                    else
                    {
                        CoLogger.Write("PaSession.Instance.ActiveModelApplication is NULL", CoLogger.Severity.Information);
                    }
                }
                catch (Exception exc)
                {
                    PaSession.Instance.ProcessUnhandledException(exc);
                }
                finally
                {
                    PaSession.Instance.CallbackEnd("OfficeButton_FileSave");
                }
            }


        }

        /// <summary>
        /// save file with file/save as -> making file / web document
        /// </summary>
        public void OfficeButton_FileSaveAs(DrameVel.Cof.Interfaces.CustomUI.Commands.ICommand iCommand, ref bool cCancelDefaultAction)
        {
            // Each Save As variant sets the flag that BeforePresentationSave reads to force a
            // non-Local, non-Presentation model into Local mode, and it always lets the PowerPoint
            // save dialog run.
            this.mLocalSaveAsClicked = true;
            cCancelDefaultAction = false;
        }
        /// <summary>
        /// save file with file/save as -> making old 97 - 2003 presentation file
        /// </summary>
        public void OfficeButton_FileSaveAs97(DrameVel.Cof.Interfaces.CustomUI.Commands.ICommand iCommand, ref bool cCancelDefaultAction)
        {
            this.mLocalSaveAsClicked = true;
            cCancelDefaultAction = false;
        }

        /// <summary>
        /// save file with file/save as -> making new pptx file
        /// </summary>
        public void OfficeButton_FileSaveAsPptx(DrameVel.Cof.Interfaces.CustomUI.Commands.ICommand iCommand, ref bool cCancelDefaultAction)
        {
            this.mLocalSaveAsClicked = true;
            cCancelDefaultAction = false;
        }
        /// <summary>
        /// save file with file/save as -> making ppsx show file
        /// </summary>
        public void OfficeButton_FileSaveAsPpsx(DrameVel.Cof.Interfaces.CustomUI.Commands.ICommand iCommand, ref bool cCancelDefaultAction)
        {
            this.mLocalSaveAsClicked = true;
            cCancelDefaultAction = false;
        }



        #region KeyboardAndMouseHooking
        /// <summary>
        /// Removes PowerPoint application event handlers; removing a newly built delegate works
        /// because delegates with the same target and method are equal.
        /// </summary>
        public void Unhook()
        {
            IPaPptApplication app = PaSession.Instance.PptApplication;
            app.SlideSelectionChanged -= new SlideSelectionChangedEventHandler(this.PptApplication_SlideSelectionChanged);
            app.WindowSelectionChange -= new WindowSelectionChangeEventHandler(this.PptApplication_WindowSelectionChange);
            app.AfterNewPresentation -= new AfterNewPresentationEventHandler(this.PptApplication_AfterNewPresentation);
            app.AfterPresentationOpen -= new AfterPresentationOpenEventHandler(this.PptApplication_AfterPresentationOpen);
            app.BeforePresentationSave -= new BeforePresentationSaveEventHandler(this.PptApplication_BeforePresentationSave);
            app.AfterPresentationClose -= new AfterPresentationCloseEventHandler(this.PptApplication_AfterPresentationClose);
            app.AfterPresentationSave -= new AfterPresentationSaveEventHandler(this.PptApplication_AfterPresentationSave);

        }

        /// <summary>
        /// hook after new custom ui is initialized
        /// </summary>
        public void InvokeMouseHook()
        {
            CoLogger.Write("Invoking MouseHook", CoLogger.Severity.Information);

            // Runs only once per install: a second call while the hook is active only logs.
            if (!this.mMouseHookStarted)
            {
                // Create an instance of HookProc.
                try
                {
                    // Each attempt builds a new delegate and stores it in the field, which keeps
                    // it alive for as long as Windows may call it.
                    this.mMouseHookProcedurePointer = new HookProc(this.MouseHookProcedure);
                }
                catch (Exception exc)
                {
                    CoLogger.Write("Exception when creating new HookProc", exc, CoLogger.Severity.Error);
                    return;
                }

                if (this.mMouseHookProcedurePointer == null)
                {
                    CoLogger.Write("Creating new HookProc failed", CoLogger.Severity.Error);
                    return;
                }

                // An existing nonzero handle is reused, and only the started flag is set.
                if (this.mMouseHook == 0)
                {
                    try
                    {
                        // A null module handle plus the current thread id installs a thread-local
                        // hook, handled by MouseHookProcedure.
                        this.mMouseHook = SetWindowsHookEx(PaCallbackHandler.WH_MOUSE, this.mMouseHookProcedurePointer, (IntPtr)0, (int)PaCallbackHandler.GetCurrentThreadId());
                    }
                    catch (Exception exc)
                    {
                        CoLogger.Write("Exception calling SetWindowsHookEx", exc, CoLogger.Severity.Error);
                        return;
                    }

                    // SetWindowsHookEx returns zero on failure; the method then returns with the
                    // started flag still false, so a later call can try again.
                    if (this.mMouseHook == 0)
                    {
                        CoLogger.Write("Calling SetWindowsHookEx failed", CoLogger.Severity.Error);
                        return;
                    }
                }
                // Set only after a valid handle exists.
                this.mMouseHookStarted = true;

                CoLogger.Write("MouseHook invoked", CoLogger.Severity.Information);
            }
        }
        public void ReleaseMouseHook()
        {
            CoLogger.Write("Releasing MouseHook", CoLogger.Severity.Information);
            // Remove the hook.
            if (this.mMouseHook != 0)
            {
                try
                {
                    // The return value of UnhookWindowsHookEx is ignored; the handle and delegate
                    // are cleared either way, and exceptions are only logged as warnings.
                    PaCallbackHandler.UnhookWindowsHookEx(this.mMouseHook);
                }
                catch (Exception exc)
                {
                    CoLogger.Write("Exception calling UnhookWindowsHookEx", exc, CoLogger.Severity.Warning);
                }
                // Clearing the handle lets the next InvokeMouseHook install a new hook.
                this.mMouseHook = 0;
                this.mMouseHookProcedurePointer = null;
            }
            // Reset even when no hook was installed, so InvokeMouseHook can run again.
            this.mMouseHookStarted = false;

            CoLogger.Write("MouseHook released", CoLogger.Severity.Information);
        }

        // Mouse Hook
        private Int32 MouseHookProcedure(int nCode, Int32 wParam, IntPtr lParam)
        {
            // A negative code means the event must go straight to the next hook without
            // processing.
            if (nCode >= 0)
            {
                switch (wParam)
                {                   
                    // Only left-button releases are recorded; every other mouse message passes
                    // through.
                    case WM_LBUTTONUP:
                        // getting position of cursor
                        if (
                            (((Cursor.Current.HotSpot.X == 16) || (Cursor.Current.HotSpot.X == 15)) && (Cursor.Current.HotSpot.Y == 15))
                           )
                        {
                            break;
                        }
                        // A cursor whose hotspot is at (16,15) or (15,15) is skipped, leaving the
                        // previously recorded cursor and position in place; any other cursor is
                        // stored for HandleDeleteKey.
                        mCursor = Cursor.Current;

                        mCursorPos = Cursor.Position;
                        // Copies the native mouse data behind lParam into a managed struct.
                        this.mMouseHookStruct = (MouseHookStruct)Marshal.PtrToStructure(lParam, typeof(MouseHookStruct));
                        break;
                }
            }

            // Every mouse event is passed on, so this hook only observes mouse input and never
            // blocks it.
            return PaCallbackHandler.CallNextHookEx(this.mMouseHook, nCode, wParam, lParam);
        }

        /// <summary>
        /// Mirrors InvokeMouseHook for the keyboard: one install per started flag, with failures
        /// logged and the flag left false so a later call can retry.
        /// </summary>
        public void InvokeKeyboardHook()
        {
            CoLogger.Write("Invoking KeyboardHook", CoLogger.Severity.Information);

            if (!this.mKeyboardHookStarted)
            {
                // Create an instance of HookProc.
                try
                {
                    this.mKeyboardHookPrecedurePointer = new HookProc(this.KeyboardHookProcedure);
                }
                catch (Exception exc)
                {
                    CoLogger.Write("Exception when creating new HookProc", exc, CoLogger.Severity.Error);
                    return;
                }

                if (this.mKeyboardHookPrecedurePointer == null)
                {
                    CoLogger.Write("Creating new HookProc failed", CoLogger.Severity.Error);
                    return;
                }

                if (this.mKeyboardHook == 0)
                {
                    try
                    {
                        // Installs a thread-local WH_KEYBOARD hook whose callback is
                        // KeyboardHookProcedure.
                        this.mKeyboardHook = SetWindowsHookEx(PaCallbackHandler.WH_KEYBOARD, this.mKeyboardHookPrecedurePointer, (IntPtr)0, (int)PaCallbackHandler.GetCurrentThreadId());
                    }
                    catch (Exception exc)
                    {
                        CoLogger.Write("Exception calling SetWindowsHookEx", exc, CoLogger.Severity.Error);
                        return;
                    }

                    if (this.mKeyboardHook == 0)
                    {
                        CoLogger.Write("Calling SetWindowsHookEx failed", CoLogger.Severity.Error);
                        return;
                    }
                }
                this.mKeyboardHookStarted = true;

                CoLogger.Write("KeyboardHook invoked", CoLogger.Severity.Information);
            }
        }

        /// <summary>
        /// Mirrors ReleaseMouseHook: the handle and delegate are cleared whatever
        /// UnhookWindowsHookEx does, and the started flag is always reset.
        /// </summary>
        public void ReleaseKeyboardHook()
        {
            CoLogger.Write("Releasing KeyboardHook", CoLogger.Severity.Information);
            // Remove the hook.
            if (this.mKeyboardHook != 0)
            {
                try
                {
                    PaCallbackHandler.UnhookWindowsHookEx(this.mKeyboardHook);
                }
                catch (Exception exc)
                {
                    CoLogger.Write("Exception calling UnhookWindowsHookEx", exc, CoLogger.Severity.Warning);
                }
                this.mKeyboardHook = 0;
                this.mKeyboardHookPrecedurePointer = null;
            }
            this.mKeyboardHookStarted = false;

            CoLogger.Write("KeyboardHook released", CoLogger.Severity.Information);
        }

        // Keyboard Hook
        private int KeyboardHookProcedure(int nCode, Int32 wParam, IntPtr lParam)
        {
            // Stays false unless HandleDeleteKey reports that it handled the Delete press.
            bool doHandle = false;
            
            if (nCode == 0)
            {
                // For a WH_KEYBOARD hook wParam carries the virtual-key code, so 46 is compared
                // directly; only the first key down (transition and previous-state bits clear)
                // reaches HandleDeleteKey.
                if (wParam == VK_DELETE && (lParam.ToInt64() & 0xC0000000L) == 0)
                {
                    doHandle = this.HandleDeleteKey();
                }
            }
            // A nonzero return from a keyboard hook stops the keystroke from reaching PowerPoint,
            // so a handled Delete does not also delete through PowerPoint.
            if (doHandle)
            {
                return -1;
            }
            else
            {
                try
                {
                    // Unhandled keys go to the next hook, and its result is returned.
                    return PaCallbackHandler.CallNextHookEx(this.mKeyboardHook, nCode, wParam, lParam);
                }
                catch (Exception exc)
                {
                    CoLogger.Write("Exception when calling CallNextHookEx", exc, CoLogger.Severity.Error);
                    // If passing the key on throws, the exception is logged and zero is returned,
                    // which lets the key continue.
                    return 0;
                }
            }
        }

        /// <summary>
        /// Decides from the current context and the cursor last recorded by the mouse hook whether
        /// a Delete press is consumed. It returns true when the press was handled here, in which
        /// case the keyboard hook swallows the key, and false when PowerPoint should process it.
        /// </summary>
        private bool HandleDeleteKey()
        {
            Point cursorPos = Cursor.Position;
            CoCommandContext context = PaSession.Instance.CommandProcessor.CommandContext;
            List<ICrModel> deleteList = new List<ICrModel>();

            // Continues when the first context view is a Pioneer shape with a model object, or
            // when it is a table cell; otherwise it returns false.
            if (context != null && context.FirstView != null && context.FirstView.ModelObject != null
                && context.FirstView is PaShapeContextEntry && (context.FirstView as PaShapeContextEntry).PioneerItem != null
                || context.FirstView is PaCellContextEntry)
            {
                IPaPptSelection selection = PaSession.Instance.PptApplication.ActiveWindow.Selection;
                int x = PaSession.Instance.PptApplication.ActiveWindow.PointsToScreenPixelsX(selection.ShapeRange[0].Left);
                int y = PaSession.Instance.PptApplication.ActiveWindow.PointsToScreenPixelsY(selection.ShapeRange[0].Top);

                // For table cells, only the cell at row 0, column 0 with a recorded cursor is
                // examined; any other cell returns false.
                if (context.FirstView is PaCellContextEntry)
                {
                    PaSelectedCell aSelectedCell = ((PaCommandContext)context).SelectedCell;
                    // The cursor compared here is the one stored on the last accepted left-button
                    // release, not the current one.
                    if ((aSelectedCell.Row == 0) && (aSelectedCell.Col == 0) && this.mCursor != null)
                    {
                        Cursor iBeamCursor = Cursors.IBeam;

                        // if nothing is done - the press of delete only effects text of 0/0 within table
                        if (this.mCursor.Equals(iBeamCursor))
                        {
                            CoLogger.Write("Mousecursor positioned within text of cell 0/0 of table " + aSelectedCell.Key, CoLogger.Severity.Information);

                            // DO NOT DO ANYTHING
                            return false;

                        }
                        // resizing table by moving top left handle of selected table = if there is just a big selection frame and the corner is moved
                        iBeamCursor = Cursors.Cross;
                        Cursor resizeTableSize = iBeamCursor;

                        // A crosshair cursor at the last click leads to deleting the whole table
                        // item through the delete command, with undo support, and the key is
                        // consumed.
                        if (this.mCursor.Equals(resizeTableSize))
                        {
                            CoLogger.Write("User has resized table " + aSelectedCell.Key + " and pressed Deletekey", CoLogger.Severity.Information);
                            CoLogger.Write("Executing Delete commando...", CoLogger.Severity.Information);
                            //delete table query from model and execute table model delete command							
                            deleteList.Add(((PaCellContextEntry)context.FirstView).TableItem);
                            // Passing true keeps the delete command's default undo handling, so
                            // the removal can be undone.
                            this.DeleteUsingCommand(deleteList, true);
                            return true;
                        }

                        // A cursor with its hotspot at (18,11) returns false and leaves the Delete
                        // press to PowerPoint.
                        if (this.mCursor.HotSpot.X == 18)
                        {
                            if (this.mCursor.HotSpot.Y == 11)
                            {
                                CoLogger.Write("User has slected a row or cell of table " + aSelectedCell.Key + " and pressed DeleteKey", CoLogger.Severity.Information);
                                return false;
                            }
                        }

                        // A diagonal resize cursor deletes the table item the same way as the
                        // crosshair case.
                        iBeamCursor = Cursors.SizeNWSE;
                        if (this.mCursor.Equals(iBeamCursor))
                        {
                            CoLogger.Write("User has resized table " + aSelectedCell.Key + " and pressed Deletekey", CoLogger.Severity.Information);
                            CoLogger.Write("Executing Delete commando...", CoLogger.Severity.Information);
                            //delete table query from model and execute table model delete command						
                            deleteList.Add(((PaCellContextEntry)context.FirstView).TableItem);
                            this.DeleteUsingCommand(deleteList, true);
                            return true;
                        }

                        // A cursor with its hotspot at (9,9) also deletes the table item and
                        // consumes the key.
                        if (this.mCursor.HotSpot.X == 9)
                        {
                            if (this.mCursor.HotSpot.Y == 9)
                            {
                                CoLogger.Write("User has moved table " + aSelectedCell.Key + " (" + aSelectedCell.ParentShapeId + ") and pressed Deletekey", CoLogger.Severity.Information);
                                CoLogger.Write("Executing Delete commando...", CoLogger.Severity.Information);
                                //delete table query from model and execute table model delete command						
                                deleteList.Add(((PaCellContextEntry)context.FirstView).TableItem);
                                this.DeleteUsingCommand(deleteList, true);
                                return true;
                            }
                        }
                    }
                    return false;
                }
                else if (context.FirstView is PaShapeContextEntry)
                {
                    // Both casts use as, so at most one of them is non-null; only the info-field
                    // case affects the result.
                    PaDpChartItem galaxyChart = (context.FirstView as PaShapeContextEntry).PioneerItem as PaDpChartItem;
                    PaDpInfoFieldItem infoField = (context.FirstView as PaShapeContextEntry).PioneerItem as PaDpInfoFieldItem;
                    
					if (infoField != null)
					{
                        // Keys containing "textbox", in any letter case, return false and leave
                        // the delete to PowerPoint.
                        if (infoField.KeyPpt.ToLower().IndexOf("textbox") != -1)
                        {
                            //else delete is handled from ppt or item is only current item
                            return false;
                        }
                        // Any other info field consumes the Delete key without deleting anything
                        // here.
                        return true;

					}
                }
            }
            // Reached for charts, other shape items and contexts that fail the first test; the key
            // then passes through.
            return false;
        }

        /// <summary>
        /// Runs the core delete command on the given models; a null or empty list does nothing.
        /// </summary>
        private void DeleteUsingCommand(List<ICrModel> iDeleteList, bool iAddToUndoStack)
        {
            if (iDeleteList != null && iDeleteList.Count > 0)
            {
                CrCommandDelete delCmd = null;
                try
                {
                    // A fresh clone is taken from the main command processor; if the lookup
                    // throws, the delete is silently skipped.
                    delCmd = (CrCommandDelete)PaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.commands.delete");
                }
                catch (System.Exception)
                {
                    //command not found. so just return and ignore it.
                    return;
                }

                delCmd.DeleteList = iDeleteList;
                // Undo preparation is turned off only when asked; otherwise the command keeps its
                // own default.
                if (iAddToUndoStack == false)
                {
                    delCmd.PrepareForUndo = false;
                }

                // Runs on the main command processor, the same one that AfterPresentationClose
                // clears the undo stack of.
                PaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(delCmd);
            }
        }
        #endregion


        #region PPT Application Events

        private void PptApplication_WindowActivate(IPaPptPresentation iPresentation, IPaPptDocumentWindow iDocumentWindow)
        {
            // The log level is checked first, so the message is written only when Information
            // logging is on.
            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoLogger.Write("PptApplication_WindowActivate Start", CoLogger.Severity.Information);
            }

            // Makes the session's active presentation follow whichever PowerPoint window was
            // activated.
            PaSession.Instance.ActivatePresentation(iPresentation);

            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoLogger.Write("PptApplication_WindowActivate End", CoLogger.Severity.Information);
            }
        }

        private void PptApplication_WindowDeactivate(IPaPptPresentation iPresentation, IPaPptDocumentWindow iDocumentWindow)
        {
        }

        private void PptApplication_SlideSelectionChanged(IPaPptSlideRange iSlideRange)
        {
            // Returns before CallbackStart, so an ignored event needs no matching CallbackEnd.
            if (PaSession.Instance.IgnoreEvents)
                return;

            PaSession.Instance.CallbackStart();
            try
            {
                if (PaSession.Instance.PptApplication.ActivePresentation != null)
                {
                    // The slide number is logged only when the range is not empty; the model sync
                    // below runs either way.
                    if (iSlideRange.Count > 0)
                        CoLogger.Write("Slide " + iSlideRange[0].SlideIndex + " of " + PaSession.Instance.PptApplication.ActivePresentation.Slides.Count, CoLogger.Severity.Verbose);

					// Syncs the item manager with the current slide count.
					this.SyncModelApplication();
                }
            }
            catch (Exception exc)
            {
                PaSession.Instance.ProcessUnhandledException(exc);
            }
            finally
            {
                PaSession.Instance.CallbackEnd("PptApplication_SlideSelectionChanged");
            }
        }
        /// <summary>
        /// Replaces the command context with one entry for the given slide.
        /// </summary>
        public void SetPaSlideContextEntry(IPaPptSlide iSlide)
        {
            List<ICoSelectable> newViews = new List<ICoSelectable>();
            PaSlideContextEntry firstContextEntry = new PaSlideContextEntry(iSlide);
            newViews.Add(firstContextEntry);
            PaSession.Instance.CommandProcessor.CalculateContext(newViews);
        }

        /// <summary>
        /// Replays the selection handler with PowerPoint's current selection; only an exception
        /// raised while reading the window's selection is caught here, since the handler catches
        /// its own.
        /// </summary>
        public void RecalculateContextForCurrentSelection()
        {
            try
            {
                IPaPptSelection selection;
                selection = PaSession.Instance.PptApplication.ActiveWindow.Selection;
                // Uses the same path as a real selection-change event, including the checks on
                // slide count and shape id.
                this.PptApplication_WindowSelectionChange(selection);
            }
            catch (Exception)
            {
                CoLogger.Write("PaSession.Instance.PptApplication.ActiveWindow.Selection wasn't present", CoLogger.Severity.Verbose);
            }
        }

        /// <summary>
        /// Builds the command context for a new PowerPoint selection: it makes the model
        /// application match the active presentation, syncs the item manager when the selection
        /// type calls for it, records the slide count, and computes a PaCommandContext from the
        /// entries GetContextEntriesFromSelection returns.
        /// </summary>
        private void PptApplication_WindowSelectionChange(IPaPptSelection iSelection)
        {
            // Ignored events are logged and return before CallbackStart, so no CallbackEnd is
            // needed.
            if (PaSession.Instance.IgnoreEvents)
            {
                CoLogger.Write("Ignore Events", CoLogger.Severity.Information);
                return;
            }

            PaSession.Instance.CallbackStart();
            try
            {
                PaSelectedCell aSelectedCell = new PaSelectedCell();
                // Runs before any use of ActiveModelApplication, so the model belongs to the
                // presentation now active.
                this.RefreshActiveApplication();
                CoLogger.Write("No. of DPs: " + PaSession.Instance.ActiveModelApplication.DataProviderManager.Count, CoLogger.Severity.Verbose);

                // A null selection returns after the model refresh, and the finally block still
                // closes the callback.
                if (iSelection == null)
                {
                    CoLogger.Write("IPaPptSelection is NULL", CoLogger.Severity.Verbose);
                    return;
                }
                PaPpSelectionType selectionType = iSelection.Type;
                CoLogger.Write(selectionType.ToString(), CoLogger.Severity.Verbose);

                // The slide-count and shape-id fields are read here and updated after the switch.
                switch (iSelection.Type)
                {
                    case PaPpSelectionType.ppSelectionNone:
                        this.SyncModelApplication();
                        break;
                    case PaPpSelectionType.ppSelectionSlides:
                        // For a slide selection, the model is synced only when the slide count
                        // fell since the last event; for example, 5 slides before and 4 now
                        // triggers a sync, while 5 and 5 does not.
                        if (mPrevSlideCount > this.GetSlideCount())
                            this.SyncModelApplication();
                        break;
                    case PaPpSelectionType.ppSelectionShapes:
						// PPT fires this event constantly for every table row selection, so the issue is resolved using this checking
						IPaPptSelection selection = PaSession.Instance.PptApplication.ActiveWindow.Selection;
						if (selection != null && selection.ShapeRange != null && selection.ShapeRange.Count > 0)
						{
							// The sync runs only when the first selected shape differs from the
							// previous one, so repeated events for the same shape cause no
							// repeated syncs.
							if (mPrevShapeId.Length == 0 || mPrevShapeId != selection.ShapeRange[0].ShapeId)
							{
								mPrevShapeId = selection.ShapeRange[0].ShapeId;
								this.SyncModelApplication();
							}
						}
                        break;
					// No selection and any type not listed always sync.
					default:
                        this.SyncModelApplication();
                        break;
                }

				
				// Recorded for every handled event, so the next Slides selection compares against
				// this count.
				mPrevSlideCount = this.GetSlideCount();
                // aSelectedCell is passed by ref; TryAddCellContextEntry may replace it with the
                // selected table cell's position.
                List<ICoSelectable> newViews = this.GetContextEntriesFromSelection(iSelection, ref aSelectedCell);

                if (newViews != null && newViews.Count > 0)
                {
                    // A context is computed only when at least one entry was produced; otherwise
                    // the previous context stays.
                    PaCommandContext context = new PaCommandContext(newViews, aSelectedCell);
                    PaSession.Instance.CommandProcessor.CalculateContext(context);
                }
            }
            catch (System.Runtime.InteropServices.COMException comException)
            {
                // This one COM error code is only logged as a warning; every other COM error goes
                // to the session's unhandled-exception handling.
                if (comException.ErrorCode == -2147467259)
                {
                    CoLogger.Write("COMException occured by processing selection: " + comException.ToString(), CoLogger.Severity.Warning);
                }
                else
                {
                    PaSession.Instance.ProcessUnhandledException(comException);				
            }
            }
            catch (Exception exc)
            {
                PaSession.Instance.ProcessUnhandledException(exc);
            }
            finally
            {
                CoLogger.Write("PptApplication_WindowSelectionChange ok", CoLogger.Severity.Information);
                PaSession.Instance.CallbackEnd("PptApplication_WindowSelectionChange");
            }
        }

        /// <summary>
        /// Treats a new presentation like an opened one; the inner call makes its own CallbackStart
        /// and CallbackEnd pair inside this one.
        /// </summary>
        private void PptApplication_AfterNewPresentation(IPaPptPresentation cNewPresentation)
        {
            PaSession.Instance.CallbackStart();
            try
            {
                // Errors here go to the messenger as error messages, not to
                // ProcessUnhandledException.
                this.PptApplication_AfterPresentationOpen(cNewPresentation);
            }
            catch (Exception exc)
            {
                PaSession.Instance.Messenger.Add(new CoMessengerConfig(CoE.Error, exc));
            }
            finally
            {
                PaSession.Instance.CallbackEnd("PptApplication_AfterNewPresentation");
            }

            // mark the new presentation as saved, because PPT marks new presentation always as modified, 
            // but actuall they are not modified, because no changes are made by the user
            cNewPresentation.GetDocumentPropertyValue(null);
            // Runs after the callback has ended, so the presentation is marked unchanged once the
            // add-in's setup work is done.
            cNewPresentation.Saved = true;
        }

        /// <summary>
        /// Activates the presentation in the session, then, when it has at least one slide,
        /// refreshes the model application and sets the context to the first slide.
        /// </summary>
        public void PptApplication_AfterPresentationOpen(IPaPptPresentation cNewPresentation)
        {
            PaSession session = PaSession.Instance;
            ModelApplicationBase oldModelApp = session.ActiveApplication;
            session.CallbackStart();		   
            ((PaSession)session).ActivatePresentation(cNewPresentation);

            try
            {
				// Presentations without slides get no context change here.
				if (session.PptApplication.ActivePresentation != null && session.PptApplication.ActivePresentation.Slides != null && session.PptApplication.ActivePresentation.Slides.Count > 0)
				{
					RefreshActiveApplication();
					// Slides[0] is the first slide; the context starts there with a single slide
					// entry.
					IPaPptSlide slide = session.PptApplication.ActivePresentation.Slides[0];
					List<ICoSelectable> newViews = new List<ICoSelectable>();
					PaSlideContextEntry firstContextEntry = new PaSlideContextEntry(slide);
					newViews.Add(firstContextEntry);
					session.CommandProcessor.CalculateContext(newViews);
				}
            }
            catch (Exception exc)
            {
                PaSession.Instance.ProcessUnhandledException(exc);
            }
            finally
            {
                PaSession.Instance.CallbackEnd("PptApplication_AfterPresentationOpen");
            }
        }

        /// <summary>
        /// Only makes the opened presentation the session's active one, with optional logging.
        /// </summary>
        private void PptApplication_PresentationOpen(IPaPptPresentation iPresentation)
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoLogger.Write("PaCallbackHandler.PptApplication_PresentationOpen Start", CoLogger.Severity.Information);
            }

            PaSession session = PaSession.Instance;
            ModelApplicationBase oldModelApp = session.ActiveApplication;
            session.CallbackStart();

            try
            {
                PaSession.Instance.ActivatePresentation(iPresentation);

                if (CoLogger.IsLogged(CoLogger.Severity.Information))
                {
                    CoLogger.Write("PaCallbackHandler.PptApplication_PresentationOpen End", CoLogger.Severity.Information);
                }
            }
            catch (Exception exc)
            {
                PaSession.Instance.ProcessUnhandledException(exc);
            }
            finally
            {
                PaSession.Instance.CallbackEnd("PptApplication_PresentationOpen");
            }
        }

        /// <summary>
        /// Prepares the model before PowerPoint writes the file, in this order: optional switch to
        /// Local mode, a document version check that can cancel the save, model sync and cleaning,
        /// choice of save version, a repaint, and serialization into the presentation.
        /// </summary>
        public void PptApplication_BeforePresentationSave(IPaPptPresentation iPresentation, ref Boolean cCancel)
        {
            PaSession.Instance.CallbackStart();
            try
            {
                PaModelApplication app = PaSession.Instance.ActiveModelApplication;

                // When the flag is set, the presentation is only cleaned and the rest of the save
                // preparation is skipped.
                if (app.IgnoreBeforeSave)
                {
                    // avoid possible saving of VersionedQuery to file on becomes-dirty-by-repainting in offline mode
                    this.CleanPresentation(app, true);
                    return;
                }

                // Stored before any change so the mode can be restored after the save.
                this.mOldWorkingMode = PaSession.Instance.ActiveModelApplication.WorkingMode;

                if (cCancel == false)
                {
                    // The switch happens only when no other handler has cancelled the save, a Save
                    // As variant was chosen, and the model is neither Local nor Presentation;
                    // WbWorkingModeIsChanged records that the switch was made.
                    if (this.mLocalSaveAsClicked && app.WorkingMode != WorkingModes.Local && app.WorkingMode != WorkingModes.Presentation)
                    {
                        app.WorkingMode = WorkingModes.Local;
                        app.WbWorkingModeIsChanged = true;
                    }
                }

                // If the model reports that saving in this document version would lose data,
                // PowerPoint's save is cancelled and nothing further is done.
                if (!app.CheckLossDueToDocumentVersion())
                {
                    cCancel = true;
                    return;
                }

                // Syncs and cleans before DetermineSaveVersion, so the version is chosen for the
                // cleaned model.
                this.SyncModelApplication();
                this.CleanPresentation(app, true);

                app.DetermineSaveVersion();

                // Repaints this thread's windows and pumps pending messages, so the redisplay from
                // cleaning is processed before the save goes on.
                CoRepaintWindows.RepaintWindowsOfThisThread();
                System.Windows.Forms.Application.DoEvents();

                // Only a real PowerPoint interop presentation is serialized; the null-conditional
                // call skips serialization when no matching presentation object is found.
                if (iPresentation.Presentation is Microsoft.Office.Interop.PowerPoint.Presentation)
                {
                    PaSession.Instance.ActiveModelApplication.Presentation = iPresentation;
                    Cr.CofPptApplication.GetCofPresentation(iPresentation.Presentation as Microsoft.Office.Interop.PowerPoint.Presentation)?.SerializeCofPresentationAndWriteItToPresentation();
                }
                // Pioneer objects are also serialized through the application serializing service,
                // with persistence bound to the model's presentation.
                if (app.IsPioneerObject)
                {
                    var service = new CrApplicationSerializingService(app,
                        new PaPersistence(app.Presentation),
                        new PaSerialization(app, true));
                    service.SerializeApplication();
                }
            }
            catch (Exception exc)
            {
                PaSession.Instance.ProcessUnhandledException(exc);
            }
            finally
            {
                PaSession.Instance.CallbackEnd("PptApplication_BeforePresentationSave");
            }
        }

        /// <summary>
        /// Saves to the server in Document or Server mode after making sure a slide context exists.
        /// In any other mode command remains null and the call to SkipLocalDocumentSave throws.
        /// </summary>
        public void OnDocumentSave()
        {
            // If the context is missing, has no model object or is empty, it is rebuilt from the
            // first slide so the save command has a context to run in.
            if (PaSession.Instance.CommandProcessor.CommandContext.FirstView == null ||
                PaSession.Instance.CommandProcessor.CommandContext.FirstView.ModelObject == null ||
                PaSession.Instance.CommandProcessor.CommandContext.FirstView is PaEmptyContextEntry)
            {
                IPaPptSlide slide = PaSession.Instance.PptApplication.ActivePresentation.Slides[0];
                List<ICoSelectable> newViews = new List<ICoSelectable>();
                PaSlideContextEntry firstContextEntry = new PaSlideContextEntry(slide);
                newViews.Add(firstContextEntry);
                PaSession.Instance.CommandProcessor.CalculateContext(newViews);
            }

            // With no active model application, nothing is saved.
            PaModelApplication pModelApp = PaSession.Instance.ActiveModelApplication;
			if (pModelApp != null)
			{
				CoCommandProcessor processor = PaSession.Instance.CommandProcessor;
				CnCommandSaveBase command = null;

				// The chosen command is a clone, told to skip the local document save before it
				// runs through ExecuteCommand.
				if (pModelApp.WorkingMode == WorkingModes.Boe)
				{
					command = processor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.saveDocument") as CnCommandSaveBase;
				}
				else if (pModelApp.WorkingMode == WorkingModes.Server)
				{
					command = processor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.saveTlogo") as CnCommandSaveBase;
				}
				command.SkipLocalDocumentSave();
				this.ExecuteCommand(command);

				// The applications model document needs to be set to saved as the PPT document is, because this 
				// presentation wont be saved later again by PPT (because it ask the doc to save his state after we saved it without any changes)
				pModelApp.Document.Saved = true;
			}
        }

        /// <summary>
        /// Reconciles the model after PowerPoint has saved: it may restore the working mode changed
        /// by a Save As, cleans content added only for saving, and restores the model document's
        /// Saved state.
        /// </summary>
        private void PptApplication_AfterPresentationSave(IPaPptPresentation iPresentation)
        {
            // While the flag is set, the handler only resets the Save As flag to its default of
            // true.
            if (PaSession.Instance.ActiveApplication.IgnoreBeforeSave)
            {
                this.mLocalSaveAsClicked = true;
                return;
            }

            PaModelApplication pModelApp = PaSession.Instance.ActiveModelApplication;

            CoCommandProcessor processor = PaSession.Instance.CommandProcessor;
            // Captured before cleaning so that the Saved state can be put back at the end;
            // cleaning redisplays items and could otherwise leave the document marked changed.
            bool saved = pModelApp.Document.Saved;

            // After a Save As that switched the mode, the old mode comes back only when the model
            // document is not marked saved; the change flag is cleared in either case.
            if (this.mLocalSaveAsClicked == true)
            {
                if (pModelApp.Document.Saved == false && pModelApp.WbWorkingModeIsChanged == true)
                {
                    pModelApp.WorkingMode = this.mOldWorkingMode;
                }
                pModelApp.WbWorkingModeIsChanged = false;
            }
            this.mLocalSaveAsClicked = true;

            if (this.mLocalSaveAsClicked)
            {
                pModelApp.WorkingMode = WorkingModes.Local;                
            }

            if (pModelApp.WorkingMode != WorkingModes.Local)
            {
                try
                {
                    this.OnDocumentSave();
                }
                catch (Exception exc)
                {
                    PaSession.Instance.ProcessUnhandledException(exc);
                }
                finally
                {
                    PaSession.Instance.ActiveApplication.IgnoreBeforeSave = true;
                    PaSession.Instance.CallbackEnd("PptApplication_AfterPresentationSave");
                }
            }

            // clean content created only for saved document
            this.CleanPresentation(pModelApp, false);
            // Restores the Saved value captured before the cleanup.
            pModelApp.Document.Saved = saved;
        }

        /// <summary>
        /// After a presentation closes, the session's presentation dictionary is updated, the
        /// context is set to an empty entry, and undo/redo history on the main command processor is
        /// cleared.
        /// </summary>
        private void PptApplication_AfterPresentationClose(IPaPptPresentation iPresentation)
        {
            PaSession.Instance.SyncPresentationDictionary();
		    List<ICoSelectable> emptyViews = new List<ICoSelectable>();
            emptyViews.Add(new PaEmptyContextEntry());
            PaSession.Instance.CommandProcessor.CalculateContext(emptyViews);
            // Clears undo entries for items that belonged to the closed presentation.
            PaSession.Instance.CommandManager.MainCommandProcessor.ClearUndoRedoStack();
        }

        private void DesktopWindowLowLevelEvents_Resized(object sender, ref Boolean Cancel)
        {

        }
		#endregion

		/// <summary>
		/// Passes the active presentation's slide count to the item manager's Sync.
		/// </summary>
		private void SyncModelApplication()
		{
			PaSession.Instance.ActiveModelApplication.ItemManager.Sync(this.GetSlideCount());
		}

		/// <summary>
		/// Makes ActiveModelApplication match PowerPoint's active presentation: nothing changes
		/// when they already match, a model already in ModelApplicationList is reused, and
		/// otherwise one is obtained from PaModelApplication.GetPresentationModelApplication.
		/// </summary>
		private void RefreshActiveApplication()
		{
			if (!PaSession.Instance.PptApplication.ActivePresentation.Equals(PaSession.Instance.ActiveModelApplication.Presentation))
			{
				// The presentation object is the dictionary key, so lookup depends on how the
				// wrapper compares presentations.
				if (PaSession.Instance.ModelApplicationList.ContainsKey(PaSession.Instance.PptApplication.ActivePresentation))
				{
					PaSession.Instance.ActiveModelApplication = PaSession.Instance.ModelApplicationList[PaSession.Instance.PptApplication.ActivePresentation];
				}
				else
				{
					PaSession.Instance.ActiveModelApplication = PaModelApplication.GetPresentationModelApplication(PaSession.Instance.PptApplication.ActivePresentation);
				}
			}
		}

        /// <summary>
        /// Turns a PowerPoint selection into context entries. Slides and no-selection give one
        /// slide entry per slide in the range, or an empty entry when the range is null. Each
        /// selected shape becomes a cell entry, a shape entry bound to the matching item, or a
        /// shape entry on the model application itself. Text and any other type give one empty
        /// entry.
        /// </summary>
        private List<ICoSelectable> GetContextEntriesFromSelection(IPaPptSelection iSelection, ref PaSelectedCell cSelectedCell)
        {
            List<ICoSelectable> newViews = new List<ICoSelectable>();
            switch (iSelection.Type)
            {
                // A slide range with zero slides adds no entry at all, unlike a null range.
                case PaPpSelectionType.ppSelectionSlides:
                case PaPpSelectionType.ppSelectionNone:
                    IPaPptSlideRange aSlideRange = iSelection.SlideRange;
                    if (aSlideRange != null)
                    {
                        for (int j = 0; j < aSlideRange.Count; j++)
                        {
                            PaSlideContextEntry firstContextEntry = new PaSlideContextEntry(aSlideRange[j]);
                            newViews.Add(firstContextEntry);
                        }
                    }
                    else
                    {
                        newViews.Add(new PaEmptyContextEntry());
                    }
                    break;
                // A null shape range leaves the list empty, so the caller keeps the previous
                // context.
                case PaPpSelectionType.ppSelectionShapes:
                    IPaPptShapeRange aShapeRange = iSelection.ShapeRange;

                    if (aShapeRange != null)
                    {

                        #region process if ppSelectionShape and shape is available
                        for (int j = 0; j < aShapeRange.Count; j++)
                        {
                            IPaPptShape shape = aShapeRange[j];
                            // Table shapes with a selected cell are handled first; only when that
                            // adds nothing is the shape matched against model items.
                            if (!this.TryAddCellContextEntry(shape, newViews, ref cSelectedCell))
                            {
                                PaDpItemBase newItem = null;
                                // find Pa-Shape
                                IPaPptGroupShapes groupShapes = shape.GroupItems;
                                int groupShapesCount = 0;

                                try
                                {
                                    groupShapesCount = groupShapes.Count;
                                }
                                catch (Exception)
                                { }

                                // groupShapesCount stays 0 when reading the count throws, so such
                                // shapes are treated as ungrouped.
                                if (groupShapes == null || groupShapesCount < 1)
                                {
                                    PaDpItemBase newParentItem = null;
                                    // Scans every item and compares its KeyPpt with the shape id
                                    // without stopping, so when several items match, the last one
                                    // wins.
                                    foreach (KeyValuePair<string, PaDpItemBase> kvp in PaSession.Instance.ActiveModelApplication.ItemManager.Items)
                                    {
                                        newParentItem = kvp.Value;

                                        if (newParentItem.KeyPpt == shape.ShapeId)
                                        {
                                            newItem = PaSession.Instance.ActiveModelApplication.ItemManager[newParentItem.Key];
                                        }
                                    }
                                }
                                else
                                {
                                    // For grouped shapes, group members are checked in order and
                                    // the first member matching any item ends both loops.
                                    bool breakOut = false;

                                    for (int i = 0; i < groupShapes.Count; i++)
                                    {
                                        PaDpItemBase newParentItem = null;
                                        foreach (KeyValuePair<string, PaDpItemBase> kvp in PaSession.Instance.ActiveModelApplication.ItemManager.Items)
                                        {
                                            newParentItem = kvp.Value;

                                            string keyPpt = String.Empty;
                                            try
                                            {
                                                // A member whose id cannot be read compares as an
                                                // empty string.
                                                keyPpt = groupShapes[i].ShapeId;
                                            }
                                            catch (Exception)
                                            {
                                            }

                                            if (newParentItem.KeyPpt == keyPpt)
                                            {
                                                newItem = PaSession.Instance.ActiveModelApplication.ItemManager[newParentItem.Key];
                                            }
                                            // newItem is non-null only after a match, so both
                                            // loops stop at the first item found.
                                            if (newItem != null)
                                            {
                                                breakOut = true;
                                                break;
                                            }
                                        }
                                        if (breakOut) break;

                                    }

                                }
                                // A matched item makes the context entry carry that item's model
                                // object; otherwise the whole model application is the model.
                                if (newItem != null)
                                {
                                    PaShapeContextEntry firstContextEntry = new PaShapeContextEntry(newItem.ModelObject, shape, newItem);
                                    newViews.Add(firstContextEntry);
                                }
                                else
                                {
                                    PaShapeContextEntry firstContextEntry = new PaShapeContextEntry(PaSession.Instance.ActiveModelApplication, shape);
                                    newViews.Add(firstContextEntry);
                                }
                            }
                        }
                        #endregion
                    }
                    break;
                // Text editing inside a shape yields an empty context.
                case PaPpSelectionType.ppSelectionText:
                    {
                        CoLogger.Write("PaPpSelectionType.ppSelectionText", CoLogger.Severity.Information);
                        newViews.Add(new PaEmptyContextEntry());
                        break;
                    }
                default:
                    {
                        CoLogger.Write("Undefined selection", CoLogger.Severity.Information);
                        newViews.Add(new PaEmptyContextEntry());
                        break;
                    }
            }
            return newViews;
        }

        /// <summary>
        /// Searches a table shape for a selected cell, scanning column by column and then row by
        /// row. When the shape's item has a result set and is a table item, it adds a cell entry,
        /// records the cell's position in cPaSelectedCell and returns true; in every other case it
        /// returns false.
        /// </summary>
        public bool TryAddCellContextEntry(IPaPptShape lShape, List<ICoSelectable> cViews, ref PaSelectedCell cPaSelectedCell)
        {
            IPaPptTable table = lShape.Table;
            if (table != null)
            {
                // For example, with cells (1,0) and (0,1) both selected, column 0 is scanned
                // first, so (1,0) is found first.
                for (int k = 0; k < table.ColCount; k++)
                {
                    for (int l = 0; l < table.RowCount; l++)
                    {
                        if (table.Cell(l, k).Selected)
                        {
                            // The item is looked up by the shape id; a shape with no matching item
                            // adds nothing.
                            PaDpItemBase tableItem = PaSession.Instance.ActiveModelApplication.ItemManager[lShape.ShapeId];
                            if (tableItem != null)
                            {
                                // Without a result set, the table is added as a plain shape entry
                                // and the scan keeps going rather than returning.
                                if (!tableItem.IsResultSetAvailable(true))
                                {
                                    cViews.Add(new PaShapeContextEntry(tableItem, lShape, tableItem));
                                }
                                else
                                {
                                    if (tableItem is PaDpTableItem)
                                    {
                                        PaDpTableItem paTableItem = (PaDpTableItem)tableItem;
                                        // A cell entry is added only when the table item has a
                                        // grid cell model at this row and column; the
                                        // selected-cell position is recorded either way.
                                        ICrGridCell gridCell = paTableItem.GetCellModel(lShape.ShapeId, l, k);
                                        if (gridCell != null)
                                        {
                                            PaCellContextEntry cellContextEntry = new PaCellContextEntry(gridCell, table.Cell(l, k), paTableItem);
                                            cViews.Add(cellContextEntry);
                                        }
                                        // An existing object is updated in place first, so other
                                        // holders of that object also see the new position.
                                        if (cPaSelectedCell != null)
                                        {
                                            cPaSelectedCell.ParentShapeId = lShape.ShapeId;
                                            cPaSelectedCell.ParentShapeName = lShape.ShapeName;
                                            cPaSelectedCell.Row = l;
                                            cPaSelectedCell.Col = k;
                                        }

                                        // The ref variable then receives a new instance that also
                                        // carries the item key; for the cell at row 2, column 3
                                        // this is (key, shape id, shape name, 2, 3).
                                        cPaSelectedCell = new PaSelectedCell(tableItem.Key, lShape.ShapeId, lShape.ShapeName, l, k);
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Restores a cell selection from a saved context: it finds the shape whose id and name
        /// both match on any slide, goes to that slide, selects the table and cell, and rebuilds
        /// the command context from that table.
        /// </summary>
        public void RecreateContext(PaCommandContext iContext)
        {
            // A missing selected cell or an empty key only logs and returns.
            if (iContext.SelectedCell == null || iContext.SelectedCell.Key == "")
            {
                CoLogger.Write("SelectedCell isn't set!", CoLogger.Severity.Information);
                return;
            }
            PaSelectedCell aSelectedCell = iContext.SelectedCell;

            // Every slide and shape is checked, and the search does not stop after the first
            // match.
            for (int i = 0; i < PaSession.Instance.PptApplication.ActivePresentation.Slides.Count; i++)
            {
                IPaPptSlide slide = PaSession.Instance.PptApplication.ActivePresentation.Slides[i];
                if (slide != null)
                {
                    for (int j = 0; j < slide.Shapes.Count; j++)
                    {
                        // Both id and name must match before the view moves to that slide.
                        if (slide.Shapes[j].ShapeId == aSelectedCell.ParentShapeId && slide.Shapes[j].ShapeName == aSelectedCell.ParentShapeName)
                        {
                            // One is added to SlideIndex before GotoSlide is called.
                            PaSession.Instance.PptApplication.ActiveWindow.View.GotoSlide(slide.SlideIndex + 1);
                            if (slide.Shapes[j].Table != null)
                            {
                                slide.Shapes[j].Table.Select();
                                IPaPptCell cell = slide.Shapes[j].Table.Cell(aSelectedCell.Row, aSelectedCell.Col);
                                try
                                {
                                    if (cell != null)
                                    {
                                        cell.Select();
                                    }
                                }
                                catch (Exception)
                                { }
                                List<ICoSelectable> newViews = new List<ICoSelectable>();
                                // Starting from null skips the in-place update in
                                // TryAddCellContextEntry; the ref argument receives the new
                                // PaSelectedCell, which becomes the context's selected cell.
                                PaSelectedCell dummySelectedCell = null;
                                PaSession.Instance.PptCallbackHandler.TryAddCellContextEntry(slide.Shapes[j], newViews, ref dummySelectedCell);
                                if (newViews != null && newViews.Count > 0)
                                {
                                    PaCommandContext context = new PaCommandContext(newViews, dummySelectedCell);
                                    PaSession.Instance.CommandProcessor.CalculateContext(context);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// gets amount of slides in active presentation
        /// </summary>
        /// <returns>amount of slides</returns>
        private int GetSlideCount()
        {
            // Read live on every call; the value is used by SyncModelApplication and by the
            // slide-count check in the selection handler.
            return PaSession.Instance.PptApplication.ActivePresentation.Slides.Count;
        }

        /// <summary>
        /// cleans presentation meaning clearing of saved queries model and removing all meta shapes
        /// </summary>
        private void CleanPresentation(PaModelApplication iModelApp, bool iClean)
        {
            // Nothing happens unless the model application's Cleaned flag is set.
            if (!iModelApp.Cleaned.BoolValue)
                return;

            // Marks the application as being cleaned only while iClean is true.
            iModelApp.IsCurrentlyCleaning.BoolValue = iClean;
            // With iClean true, every data provider is marked cleaned; with false, only online
            // providers are unmarked, so offline ones stay cleaned.
            foreach (ICrDataProvider dp in iModelApp.DataProviderManager)
            {
                // The loop covers the given model's data providers, but Redisplay below runs on
                // the session's active application's item manager, which must be a PaItemManager.
                if (iClean)
                    dp.Cleaned.BoolValue = true;
                else if (!dp.IsOffline())
                    dp.Cleaned.BoolValue = false;
            }
            ((PaItemManager)PaSession.Instance.ActiveApplication.ItemManager).Redisplay();
        }

        /// <summary>
        /// Hooks the five recognized ribbon save commands to their handlers; a null or empty
        /// command list only logs.
        /// </summary>
        private void AttachToOfficeEvents()
        {
            if (OfficePlugin.OfficeCommands == null || OfficePlugin.OfficeCommands.Count == 0)
            {
                CoLogger.Write("Couldn't attach to any Office CustomUI event - no commands found.", CoLogger.Severity.Verbose);
                return;
            }

            foreach (var el in OfficePlugin.OfficeCommands)
            {
				DrameVel.Cof.Interfaces.CustomUI.Ribbon.IdMsoEnum tmp;
				// Ids are parsed ignoring case; ids that do not parse are logged as errors and
				// skipped.
				if (Enum.TryParse(el.Id, true, out tmp))
				{
					switch (tmp)
					{
						case DrameVel.Cof.Interfaces.CustomUI.Ribbon.IdMsoEnum.FileSave:
							el.CommandAction += OfficeButton_FileSave;
							break;
						case DrameVel.Cof.Interfaces.CustomUI.Ribbon.IdMsoEnum.FileSaveAs:
							el.CommandAction += OfficeButton_FileSaveAs;
							break;
						case DrameVel.Cof.Interfaces.CustomUI.Ribbon.IdMsoEnum.FileSaveAsPowerPoint97_2003:
							el.CommandAction += OfficeButton_FileSaveAs97;
							break;
						case DrameVel.Cof.Interfaces.CustomUI.Ribbon.IdMsoEnum.FileSaveAsPowerPointPptx:
							el.CommandAction += OfficeButton_FileSaveAsPptx;
							break;
						case DrameVel.Cof.Interfaces.CustomUI.Ribbon.IdMsoEnum.FileSaveAsPowerPointPpsx:
							el.CommandAction += OfficeButton_FileSaveAsPpsx;
							break;
						// Ids that parse but are not one of the five save commands are logged as
						// warnings and left unattached.
						default:
							CoLogger.Write("Unknown command found: \"" + el.Id + "\". Command is not getting attached by ExcelCallBackHandler.", CoLogger.Severity.Warning);
							break;
					}
				}
				else
				{
					CoLogger.Write("Couldn't parse Id \"" + el.Id + "\" to Enum IdMsoEnum", CoLogger.Severity.Error);
				}
			}
        }

        /// <summary>
        /// Undoes AttachToOfficeEvents with the same case-insensitive parsing, removing each of the
        /// five save handlers from its command.
        /// </summary>
        private void DetachOfOfficeEvents()
        {
            if (OfficePlugin.OfficeCommands == null || OfficePlugin.OfficeCommands.Count == 0)
            {               
                return;
            }

            foreach (var el in OfficePlugin.OfficeCommands)
            {
				DrameVel.Cof.Interfaces.CustomUI.Ribbon.IdMsoEnum tmp;
				if (Enum.TryParse(el.Id, true, out tmp))
				{
					switch (tmp)
					{
						case DrameVel.Cof.Interfaces.CustomUI.Ribbon.IdMsoEnum.FileSave:
							el.CommandAction -= OfficeButton_FileSave;
							break;
						case DrameVel.Cof.Interfaces.CustomUI.Ribbon.IdMsoEnum.FileSaveAs:
							el.CommandAction -= OfficeButton_FileSaveAs;
							break;
						case DrameVel.Cof.Interfaces.CustomUI.Ribbon.IdMsoEnum.FileSaveAsPowerPoint97_2003:
							el.CommandAction -= OfficeButton_FileSaveAs97;
							break;
						case DrameVel.Cof.Interfaces.CustomUI.Ribbon.IdMsoEnum.FileSaveAsPowerPointPptx:
							el.CommandAction -= OfficeButton_FileSaveAsPptx;
							break;
						case DrameVel.Cof.Interfaces.CustomUI.Ribbon.IdMsoEnum.FileSaveAsPowerPointPpsx:
							el.CommandAction -= OfficeButton_FileSaveAsPpsx;
							break;
						default:
							CoLogger.Write("Unknown command found: \"" + el.Id + "\". Command is not getting detached by ExcelCallBackHandler.", CoLogger.Severity.Warning);
							break;
					}
				}
				else
				{
					CoLogger.Write("Couldn't parse Id \"" + el.Id + "\" to Enum IdMsoEnum", CoLogger.Severity.Error);
				}
            }
        }
    }
}
