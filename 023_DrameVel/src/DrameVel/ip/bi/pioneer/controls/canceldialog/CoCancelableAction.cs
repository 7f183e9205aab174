/*
 * Runs one or more functions in parallel on a task scheduler capped at a configured thread count
 * and blocks the caller until they finish. With a positive popup delay and a cancel callback, Run
 * first waits that many seconds; if work is still running it shows a borderless modal dialog over
 * the Office window. The dialog closes itself once every task has cancelled its own token, or
 * returns Abort when the user clicks Cancel. On Abort a shared token stops tasks from cancelling
 * their tokens, the cancel callback runs, and Run waits again; otherwise exceptions captured per
 * task are rethrown.
 */
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.concurrent;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.canceldialog
{
    /// <summary>
    /// One TaskFactory is built per instance, so every Run call on the same instance shares one
    /// scheduler and its thread limit.
    /// </summary>
    class CnCancelableAction : java.globals.ICancelableAction
    {
        /// <summary>
        /// Returns whether all tasks finished; WaitForTasks hands this result back to Run.
        /// </summary>
        private delegate bool WaitForTasksFunction();

        /// <summary>
        /// Popup delay in seconds (Run multiplies it by 1000); zero means Run waits without ever
        /// showing the dialog.
        /// </summary>
        private readonly int _cancelPopupDelay;
        /// <summary>
        /// Every task started by Run goes through this factory and so runs on the CrTaskScheduler.
        /// </summary>
        private readonly TaskFactory _taskFactory;

        /// <summary>
        /// Raised before each blocking wait in WaitForTasks.
        /// </summary>
        public event EventHandler StartWaitForTasksEvent;
        /// <summary>
        /// Raised after each wait, even when the wait throws.
        /// </summary>
        public event EventHandler EndWaitForTasksEvent;

        public CnCancelableAction()
        {
            int maxNumberOfParallelThreads = new DataSourceConfiguration().MaxNumberOfParallelThreads.Value;
            // A configured value of 0 or less becomes 10 threads.
            if (maxNumberOfParallelThreads < 1)
            {
                maxNumberOfParallelThreads = 10;
            }

            this._cancelPopupDelay = new UtilitiesConfiguration().CancelPopupDelay.Value;
            // A negative delay is clamped to 0, which sends Run down the branch that waits with no
            // dialog.
            if (this._cancelPopupDelay < 0)
            {
                this._cancelPopupDelay = 0;
            }

            CrTaskScheduler taskScheduler = new CrTaskScheduler(maxNumberOfParallelThreads);
            this._taskFactory = new TaskFactory(taskScheduler);
        }

        public void Run(string action, java.globals.ExecuteFunction function, java.globals.ExecuteFunction cancelFunction)
        {
            // A single function becomes a one-element list, so both overloads share one code path.
            List<java.globals.ExecuteFunction> functions = new List<java.globals.ExecuteFunction>(1) { function };
            Run(action, functions, cancelFunction);
        }

        public void Run(string action, List<java.globals.ExecuteFunction> functions, java.globals.ExecuteFunction cancelFunction)
        {
            CoLogger.Write("Run cancelable action " + action, CoLogger.Severity.Warning);
            // An empty list returns before any tokens or tasks exist, and the cancel function is
            // not called.
            if (functions.Count == 0)
            {
                CoLogger.Write("No functions provided", CoLogger.Severity.Warning);
                return;
            }

            // Collected so the finally block can dispose every per-task source, however Run exits.
            var cancellationTokenSources = new List<CancellationTokenSource>();
            // Cancelled only after the user aborts; from then on, finishing tasks no longer cancel
            // their own sources.
            CancellationTokenSource cancelExecuteTasksTokenSource = new CancellationTokenSource();

            using (CrCofGlobals.ProfilingService?.MarkAsync(nameof(this.Run)))
            {
                try
                {
                    CancellationToken cancelExecuteTasksToken = cancelExecuteTasksTokenSource.Token;

                    // Each task writes only its own slot in these arrays, so no locking is needed.
                    var functionTasks = new Task[functions.Count];
                    var cancellationTokens = new List<CancellationToken>(functions.Count);
                    var taskExceptions = new Exception[functions.Count];
                    for (int i = 0; i < functions.Count; i++)
                    {
                        java.globals.ExecuteFunction executeFunction = functions[i];

                        var cancellationTokenSource = new CancellationTokenSource();
                        cancellationTokenSources.Add(cancellationTokenSource);
                        cancellationTokens.Add(cancellationTokenSource.Token);

                        // The for-loop variable is shared across iterations, so each lambda needs
                        // its own copy of the index.
                        int index = i;
                        functionTasks[i] = this._taskFactory.StartNew(() =>
                        {
                            int? taskId = Task.CurrentId;
                            try
                            {
                                CoLogger.Write("+++ Execute function in new task - task id " + (taskId.HasValue ? taskId.Value.ToString() : "null"), CoLogger.Severity.Warning);
                                using (CrCofGlobals.ProfilingService?.StartAsync(this, string.Format("TaskId {0}", taskId)))
                                {
                                    executeFunction();
                                }
                            }
                            catch (Exception e)
                            {
                                // The exception is stored rather than thrown, so the task ends
                                // normally and WaitAll does not fail; ProcessTaskExceptions
                                // rethrows it later.
                                taskExceptions[index] = e;
                            }
                            finally
                            {
                                // Cancelling the task's own source is the completion signal the
                                // dialog counts down on.
                                if (!cancelExecuteTasksToken.IsCancellationRequested)
                                {
                                    cancellationTokenSource.Cancel();
                                }

                                CoLogger.Write("+++ Execution of function finished - task id " + (taskId.HasValue ? taskId.Value.ToString() : "null"), CoLogger.Severity.Warning);
                                CoLogger.Write($"+++  loop counter {index}", CoLogger.Severity.Warning);
                            }
                        }
                        , cancellationTokenSource.Token);
                    }

                    // Without a positive delay and a cancel callback, there is no dialog and the
                    // wait has no time limit.
                    if (this._cancelPopupDelay > 0 && cancelFunction != null)
                    {
                        CoLogger.Write("Waiting for tasks or time out", CoLogger.Severity.Warning);
                        // A delay of 3 gives WaitAll 3000 ms; if every task finishes in that time,
                        // Run returns at once.
                        bool tasksDone = this.WaitForTasks(() => Task.WaitAll(functionTasks, this._cancelPopupDelay * 1000));
                        CoLogger.Write("Finished waiting", CoLogger.Severity.Warning);
                        if (tasksDone)
                        {
                            return;
                        }

                        // Stays OK if the dialog is never shown, so control falls through to
                        // exception processing.
                        DialogResult result = DialogResult.OK;
                        using (new DefaultWinFormsDpiContextBlock())
                        {
                            CnCancelDialog cancelDialog = new CnCancelDialog();
                            cancelDialog.SetActionLabel(CoLanguageOptions.GetLocalizedText("msg.cancel.dlg","Fetching Data from Server"));
                            // A token that is already cancelled runs its CloseMe callback during
                            // registration, which may close the form before it is shown; the
                            // IsDisposed check and the catch below cover that case.
                            cancelDialog.SetCancellationTokens(cancellationTokens);
                            try
                            {
                                CoLogger.Write("Trying to show cancel dialog", CoLogger.Severity.Warning);
                                if (!cancelDialog.IsDisposed)
                                {
                                    // The Office window handle is the owner, so the dialog is
                                    // modal over it and centred on it.
                                    result = cancelDialog.ShowDialog(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
                                }
                            }
                            catch (ObjectDisposedException)
                            {
                                //Ignore exception
                            }
                        }

                        if (result == DialogResult.Abort)
                        {
                            // The shared token is cancelled first so finishing tasks stop
                            // signalling. The callback is then asked to stop the work, and the
                            // wait after it has no time limit.
                            cancelExecuteTasksTokenSource.Cancel();
                            CoLogger.Write("Execute Cancel function to cancel current tasks", CoLogger.Severity.Warning);
                            cancelFunction();
                            CoLogger.Write("Waiting for tasks after Cancel", CoLogger.Severity.Warning);
                            Task.WaitAll(functionTasks);
                        }
                        else
                        {
                            ProcessTaskExceptions(taskExceptions);
                        }
                    }
                    else
                    {
                        // The lambda returns true only to match the delegate; this wait has no
                        // timeout.
                        this.WaitForTasks(() =>
                        {
                            Task.WaitAll(functionTasks);
                            return true;
                        });
                        ProcessTaskExceptions(taskExceptions);
                    }
                }
                finally
                {
                    CoLogger.Write("Disposing cancellation tokens", CoLogger.Severity.Warning);

                    // Runs after all waits, or when any step throws.
                    cancelExecuteTasksTokenSource.Dispose();
                    foreach (var cancellationTokenSource in cancellationTokenSources)
                    {
                        cancellationTokenSource.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// A null input, or one with only null entries, returns quietly. For example, [null, e1,
        /// null] throws e1 itself, and [e1, e2] throws one AggregateException holding both.
        /// </summary>
        private static void ProcessTaskExceptions(IEnumerable<Exception> taskExceptions)
        {
            var notNullTaskExceptions = taskExceptions?.Where(e => e != null).ToList();
            if (notNullTaskExceptions?.Any() != true)
            {
                // no task exception occurred
                return;
            }

            if (notNullTaskExceptions.Count == 1)
            {
                // single exception
                throw notNullTaskExceptions[0];
            }

            if (notNullTaskExceptions.Count > 1)
            {
                throw new AggregateException(notNullTaskExceptions);
            }
        }

        /// <summary>
        /// Saves the current cursor and shows the wait cursor while the delegate runs. The finally
        /// block raises the end event and restores the saved cursor even if the wait throws.
        /// </summary>
        private bool WaitForTasks(WaitForTasksFunction waitForTasksFunction)
        {
            bool tasksDone;
            Cursor crsr = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                CoLogger.Write("Waiting for tasks", CoLogger.Severity.Warning);
                StartWaitForTasksEvent?.Invoke(this, EventArgs.Empty);
                tasksDone = waitForTasksFunction();
            }
            finally
            {
                EndWaitForTasksEvent?.Invoke(this, EventArgs.Empty);
                CoLogger.Write("Finished waiting", CoLogger.Severity.Warning);
                Cursor.Current = crsr;
            }

            return tasksDone;
        }
    }

    /// <summary>
    /// A borderless dialog that counts down one registered token per task and closes itself when
    /// the count reaches zero.
    /// </summary>
    public class CnCancelDialog : Form
    {
        /// <summary>
        /// Number of registered tokens not yet cancelled.
        /// </summary>
        private int mTokenCount;

        private System.ComponentModel.IContainer components = null;
        private CnLabel infoLabel;
        private PictureBox pictureBox1;
        private Panel panel1;
        private CnButton cancelButton;

        private readonly object mLock = new object();

        public CnCancelDialog()
        {
            this.InitializeComponent();
        }

        public void SetCancellationTokens(List<CancellationToken> iTokens)
        {
            // The count must be set before registering, because registering an already cancelled
            // token calls CloseMe at once.
            this.mTokenCount = iTokens.Count;
            foreach (CancellationToken token in iTokens)
            {
                // The callback runs on the thread that cancels the token, usually a worker task,
                // which is why CloseMe checks InvokeRequired.
                token.Register(() => this.CloseMe());
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            CoLogger.Write("Cancel button clicked", CoLogger.Severity.Warning);
            // Setting DialogResult on a modal form closes it, so ShowDialog returns Abort.
            this.DialogResult = DialogResult.Abort;
        }

        private void CloseMe()
        {
            // The lock keeps concurrent task finishes from losing decrements: three tokens give
            // three callbacks, and the third brings the count to 0 and closes the form.
            lock (this.mLock)
            {
                this.mTokenCount--;
            }
            if (this.mTokenCount == 0)
            {
                // Close is marshalled onto the UI thread when the callback comes from a worker
                // thread.
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)this.Close);
                }
                else
                {
                    this.Close();
                }

            }
        }

        public void SetActionLabel(string iAction)
        {
            this.infoLabel.Text = iAction;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container before the base Form cleanup.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CnCancelDialog));
            this.pictureBox1 = new PictureBox();
            this.panel1 = new Panel();
            this.cancelButton = new CnButton();
            this.infoLabel = new CnLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Bottom;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(139, 31);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(90, 53);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Controls.Add(this.infoLabel);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(365, 131);
            this.panel1.TabIndex = 4;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom;
            this.cancelButton.BorderColor = System.Drawing.Color.Empty;
            this.cancelButton.ImageListKey = "";
            this.cancelButton.Location = new System.Drawing.Point(139, 100);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 24);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.TextKey = "btn.Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // infoLabel
            // 
            this.infoLabel.Dock = DockStyle.Top;
            this.infoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoLabel.ImageListKey = "";
            this.infoLabel.Location = new System.Drawing.Point(0, 0);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(365, 28);
            this.infoLabel.TabIndex = 1;
            this.infoLabel.Text = "...";
            this.infoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.infoLabel.TextKey = "";
            // 
            // CnCancelDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(367, 133);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CnCancelDialog";
            this.Padding = new Padding(1);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Cancel Dialog";
            this.TransparencyKey = System.Drawing.Color.Salmon;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
