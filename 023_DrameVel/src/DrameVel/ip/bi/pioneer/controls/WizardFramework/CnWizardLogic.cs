using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.cursor;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;

namespace dramevel.ip.bi.pioneer.controls.WizardFramework
{
    /// <summary>
    /// Base for a tabbed wizard. Steps are registered by number and each becomes a tab page holding
    /// the step's UserControl. Subclasses react to navigation through BeforeNextStep, AfterNextStep
    /// and BeforeFinish.
    /// </summary>
    public abstract class CnWizardLogicBase
    {
        #region Members

        /// <summary>
        /// Keys are step numbers and must be unique.
        /// </summary>
        private SortedList<double, ICnWizardStep> mStepList = new SortedList<double, ICnWizardStep>();
        /// <summary>
        /// Holds per-step results set through setStepObject, independent of the step list.
        /// </summary>
        private SortedList<double, object> mStepObjectList = new SortedList<double, object>();
        
        private bool mShowAsDialog = true;

        private CnWizardControl mWizardControl;

        internal bool mIsAlive = false;

        #endregion

        #region Constructors

        public CnWizardLogicBase()
        {
            using (new DefaultWinFormsDpiContextBlock(null))
            {
                mWizardControl = new CnWizardControl(this);
            }
            mWizardControl.Text = "PioneerWizard";
        }
        #endregion

        #region Events

        /// <summary>
        /// Called for both Next and Back. On Next, nextStep is -1 when the current page is the last
        /// one. On Back, it is the previous page's step number. Setting cancel to true keeps the
        /// current page.
        /// </summary>
        public abstract void BeforeNextStep(double oldStep, double nextStep, ref bool cancel);

        /// <summary>
        /// This method is called after the next step is called
        /// </summary>
        public abstract void AfterNextStep(double oldStep, double nextStep);

        /// <summary>
        /// oldStep here receives the zero-based tab index, not a step number as in the other
        /// callbacks.
        /// </summary>
        public abstract void BeforeFinish(double oldStep, ref bool cancel);

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the title of the wizard
        /// </summary>
        public string WizardTitle
        {
            get
            {
                return mWizardControl.Text;
            }
            set
            {
                mWizardControl.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets if the wizard should be shown as dialog or not.
        /// </summary>
        public bool ShowAsDialog
        {
            get
            {
                return mShowAsDialog;
            }
            set
            {
                mShowAsDialog = value;
            }
        }

        /// <summary>
        /// Gets or sets if the finish button is enabled or not.
        /// </summary>
        public bool FinishButtonEnable
        {
            get
            {
                return mWizardControl.FinishButton.Enabled;
            }
            set
            {
                mWizardControl.FinishButton.Enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets if the back button is enabled or not.
        /// </summary>
        public bool BackButtonEnable
        {
            get
            {
                return mWizardControl.BackButton.Enabled;
            }
            set
            {
                mWizardControl.BackButton.Enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets if the next button is enabled or not.
        /// </summary>
        public bool NextButtonEnable
        {
            get
            {
                return mWizardControl.NextButton.Enabled;
            }
            set
            {
                mWizardControl.NextButton.Enabled = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a step to the wizard
        /// </summary>
        /// <param name="Step">The control which contains the methods for this step given in the ICnWizardStep interface.</param>
        /// <param name="Stepno">Specifies the number of the step</param>
        public void AddStep(ICnWizardStep Step, double Stepno)
        {
            // Duplicate numbers throw before anything is changed.
            if (mStepList.ContainsKey(Stepno))
            {
                throw new System.ArgumentException("Step already exists");
            }
            // Before the form has been shown, the step is only recorded and StartWizard builds its
            // page. Afterwards a page is created at once.
            if (!mIsAlive)
            {
                mStepList.Add(Stepno, Step);
            }
            else
            {
                mStepList.Add(Stepno, Step);
                // The new page is appended after the existing pages, so its position follows
                // insertion order, not its step number. The tab text uses the current culture,
                // e.g. 2.5 gives "Step2.5" or "Step2,5".
                WizardTabPage p = new WizardTabPage("Step" + Stepno.ToString(), Stepno);
                // Each step must be a UserControl; other implementations throw
                // InvalidCastException here.
                p.Controls.Add((UserControl)Step);
                mWizardControl.WizardTabs.TabPages.Add(p);
            }

        }

        /// <summary>
        /// Removes a step from the wizard
        /// </summary>
        /// <param name="Stepno">Specifies the number of the step to remove.</param>
        public void RemoveStep(double Stepno)
        {
            // Unknown numbers throw ArgumentException. A known step without a page, as before
            // StartWizard, is removed from the list only.
            if (!mStepList.ContainsKey(Stepno))
            {
                throw new System.ArgumentException();
            }
            mStepList.Remove(Stepno);
            for (int i = 0; i < mWizardControl.WizardTabs.TabPages.Count; i++)
            {
                if (((WizardTabPage)mWizardControl.WizardTabs.TabPages[i]).StepNo == Stepno)
                {
                    mWizardControl.WizardTabs.TabPages.Remove(mWizardControl.WizardTabs.TabPages[i]);
                }
            }
            return;
        }

        /// <summary>
        /// Checks if a specific step exists in this wizard
        /// </summary>
        /// <param name="Stepno">Specifies the number of the step to check</param>
        /// <returns>Returns true if the step exists otherwise false.</returns>
        public bool StepExists(double Stepno)
        {
            return mStepList.ContainsKey(Stepno);
        }

        /// <summary>
        /// Shows the wizard
        /// </summary>
        public void StartWizard()
        {
            // Looks up keys 1 through Count, so steps must be numbered 1, 2, 3 … without gaps. A
            // missing key throws KeyNotFoundException. Pages receive those numbers as StepNo.
            for (int i = 0; i < mStepList.Count; i++)
            {
                WizardTabPage page = new WizardTabPage("Step" + (i + 1).ToString(), (i + 1));
                page.Controls.Add((UserControl)mStepList[i + 1]);
                mWizardControl.WizardTabs.TabPages.Add(page);
                mWizardControl.WizardTabs.Appearance = TabAppearance.Buttons;
                mWizardControl.WizardTabs.SizeMode = TabSizeMode.Fixed;
                // With button appearance and fixed size, a one-pixel item height collapses the tab
                // strip, so pages change only through Back and Next.
                mWizardControl.WizardTabs.ItemSize = new System.Drawing.Size(0, 1);
            }
            // Each call attaches these handlers again.
            mWizardControl.NextButton.Click += NextButton_Click;
            mWizardControl.BackButton.Click += BackButton_Click;
            mWizardControl.FinishButton.Click += FinishButton_Click;
            using (DefaultWinFormsDpiContextBlock block = new DefaultWinFormsDpiContextBlock(null))
            {
                if (mShowAsDialog)
                {
                    // ShowDialog blocks until the form closes; Show returns at once.
                    mWizardControl.ShowDialog();
                }
                else
                {
                    mWizardControl.Show();
                }
            }
        }

        /// <summary>
        /// Returns the step control from the specific step.
        /// </summary>
        /// <param name="Stepno">Specifies the number of the step control to returns</param>
        /// <returns></returns>
        public UserControl getStepControl(double Stepno)
        {
            UserControl returnval = null;
            for (int i = 0; i < mWizardControl.WizardTabs.TabPages.Count; i++)
            {
                if (((WizardTabPage)mWizardControl.WizardTabs.TabPages[i]).StepNo == Stepno)
                {
                    // Returns the first control of the matching page, or null when no page carries
                    // that number.
                    returnval = (UserControl)mWizardControl.WizardTabs.TabPages[i].Controls[0];
                    break;
                }
            }
            return returnval;
        }

        /// <summary>
        /// Returns the step object/result for a specific step
        /// </summary>
        /// <param name="Stepno">The specific step</param>
        /// <returns>Returns the step object/result</returns>
        public object getStepObject(double Stepno)
        {
            // Throws KeyNotFoundException if no object was set for this step.
            return mStepObjectList[Stepno];
        }

        /// <summary>
        /// Sets the step object/result for a specific step
        /// </summary>
        /// <param name="Stepno">The specific step</param>
        /// <param name="Obj">The result of the step</param>
        public void setStepObject(double Stepno, object Obj)
        {
            // Adds a new entry or overwrites the existing one.
            mStepObjectList[Stepno] = Obj;
        }

        #endregion

        #region DialogEvents

        /// <summary>
        /// This event is called when the next button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NextButton_Click(object sender, System.EventArgs e)
        {
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            double oldStep, nextStep;
            // Navigation works on page positions; step numbers are read from the current page and
            // the one after it.
            oldStep = ((WizardTabPage)mWizardControl.WizardTabs.SelectedTab).StepNo;
            //already last step?
            if (mWizardControl.WizardTabs.TabPages.Count == mWizardControl.WizardTabs.SelectedIndex + 1)
            {
                nextStep = -1;
            }
            else
            {
                nextStep =
                    ((WizardTabPage)mWizardControl.WizardTabs.TabPages[mWizardControl.WizardTabs.SelectedIndex + 1]).
                        StepNo;
            }
            bool cancel = false;
            BeforeNextStep(oldStep, nextStep, ref cancel);
            if (cancel == false)
            {
                if (mWizardControl.WizardTabs.SelectedIndex < mWizardControl.WizardTabs.TabCount)
                {
                    mWizardControl.WizardTabs.SelectedIndex = mWizardControl.WizardTabs.SelectedIndex + 1;
                }
                // Re-read from the selected page after switching, so AfterNextStep gets the page
                // actually shown.
                nextStep = ((WizardTabPage)mWizardControl.WizardTabs.SelectedTab).StepNo;
                AfterNextStep(oldStep, nextStep);
            }
            // The previous cursor is restored on both the cancelled and the completed path.
            Cursor.Current = oldCursor;
        }

        /// <summary>
        /// This event is called when the finish button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FinishButton_Click(object sender, System.EventArgs e)
        {
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            int oldStep;
            oldStep = mWizardControl.WizardTabs.SelectedIndex;
            bool cancel = false;
            BeforeFinish(oldStep, ref cancel);
            if (!cancel)
            {
                mWizardControl.Close();
            }
            Cursor.Current = oldCursor;
        }

        /// <summary>
        /// This event is called when the back button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Click(object sender, System.EventArgs e)
        {
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            int iIndex = mWizardControl.WizardTabs.SelectedIndex;
            if (iIndex <= 0)
            {
                Cursor.Current = oldCursor;
                return;
            }
            double oldStep, previousStep;
            oldStep = ((WizardTabPage)mWizardControl.WizardTabs.TabPages[mWizardControl.WizardTabs.SelectedIndex]).StepNo;
            previousStep =
                ((WizardTabPage)mWizardControl.WizardTabs.TabPages[mWizardControl.WizardTabs.SelectedIndex - 1]).StepNo;
            bool cancel = false;
            BeforeNextStep(oldStep, previousStep, ref cancel);
            if (mWizardControl.WizardTabs.TabPages.Count <= iIndex)
            {
                oldStep = -1;
            }

            if (!cancel)
            {
                // Moves back only when the previous page's step number is positive. AfterNextStep
                // is called either way unless cancelled.
                if (previousStep > 0)
                {
                    mWizardControl.WizardTabs.SelectedIndex = iIndex - 1;
                }

                AfterNextStep(oldStep, previousStep);
            }
            Cursor.Current = oldCursor;
        }

        #endregion
    }

    /// <summary>
    /// A page in the wizard class
    /// </summary>
    internal class WizardTabPage : TabPage
    {

        #region Members
        /// <summary>
        /// Step number of the page, used to map tab positions back to steps.
        /// </summary>
        internal double StepNo;

        #endregion

        public WizardTabPage(string Text, double stepno)
            : base(Text)
        {
            StepNo = stepno;
        }


    }
}
