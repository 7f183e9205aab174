/*
 * Hosts a wizard as a form with a tab control for the step pages and Back, Next and Finish
 * buttons, and hands those controls to the wizard logic that fills and drives them. When the form
 * is first shown, it asks the logic to enter step 1 and marks the logic as live. After that, steps
 * the logic adds also get their tab pages created at once.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.cursor;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;

namespace dramevel.ip.bi.pioneer.controls.WizardFramework
{
    /// <summary>
    /// This class represents the wizard control
    /// </summary>
    public class CnWizardControl : Form
    {

        #region Members

        /// <summary>
        /// Logic object that owns this form's steps and button handling; this form only reports its
        /// first display to it.
        /// </summary>
        private CnWizardLogicBase mLogicBase;

        #endregion

        internal TabControl WizardTabs
        {
            get { return tabControl1; }
        }

        internal Button NextButton
        {
            get { return btnNext; }
        }

        internal Button BackButton
        {
            get { return btnBack; }
        }

        internal Button FinishButton
        {
            get { return btnFinish; }
        }

        public CnWizardControl(CnWizardLogicBase iLogicBase)
        {
            InitializeComponent();
            mLogicBase = iLogicBase;
            // The logic is notified on Shown rather than in the constructor, so entry handling for
            // the first step runs only once the form is on screen.
            Shown += CnWizardControl_Shown;
        }

        void CnWizardControl_Shown(object sender, EventArgs e)
        {
            bool c = false;
            // Old step 0 and next step 1 announce the move onto the first step; the flag passed in
            // stays local.
            mLogicBase.BeforeNextStep(0, 1, ref c);
            // Set only after the first BeforeNextStep call; from then on AddStep in the logic
            // builds a tab page for each new step straight away.
            mLogicBase.mIsAlive = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private CommonControls.CnButton btnBack;
        private CommonControls.CnButton btnNext;
        private CommonControls.CnButton btnFinish;
        private CommonControls.CnTabControl tabControl1;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.tabControl1 = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTabControl();
			this.btnFinish = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
			this.btnNext = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
			this.btnBack = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Location = new System.Drawing.Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(429, 301);
			this.tabControl1.TabIndex = 3;
			// 
			// btnFinish
			// 
			this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFinish.Location = new System.Drawing.Point(366, 319);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(75, 23);
			this.btnFinish.TabIndex = 2;
			this.btnFinish.Text = "Finish";
			this.btnFinish.TextKey = "btn.wizardFinish";
			this.btnFinish.UseVisualStyleBackColor = true;
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNext.Location = new System.Drawing.Point(93, 319);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 23);
			this.btnNext.TabIndex = 1;
			this.btnNext.Text = "Next";
			this.btnNext.TextKey = "btn.wizardNext";
			this.btnNext.UseVisualStyleBackColor = true;
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnBack.Location = new System.Drawing.Point(12, 319);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 23);
			this.btnBack.TabIndex = 0;
			this.btnBack.Text = "Back";
			this.btnBack.TextKey = "btn.wizardBack";
			this.btnBack.UseVisualStyleBackColor = true;
			// 
			// CnWizardControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(453, 353);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Name = "CnWizardControl";
			this.ResumeLayout(false);

		}
        #endregion
    }
}
