/*
 * Base row control for lists: it paints a group-box frame and carries a delete button anchored at
 * the top right. It exposes three events that pass null as the tag argument. Clicking delete
 * raises ItemDeleted. Focus entering the control or the delete button raises ItemEntered.
 * ItemChanged is raised only when a subclass calls RaiseItemChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.errorDialogs;
using dramevel.ip.bi.pioneer.controls.main;

namespace dramevel.ip.bi.pioneer.controls.pioneerlist
{
    public class CnListItemControl : UserControl
    {
        public delegate void ItemDeletedEventHandler(CnListItemControl iSender, object Tag);
        public delegate void ItemChangedEventHandler(CnListItemControl iSender, object Tag);
        public delegate void ItemEnteredEventHandler(CnListItemControl iSender, object Tag);
        protected CnButton mDelButton;
        protected ToolTip mToolTip;
        private IContainer components;

        public CnListItemControl()
        {
            InitializeComponent();
            // The designer image key "General.del_red" is replaced only at run time when a session
            // exists, so the designer keeps the default image.
            if (!DesignMode && (CnSession.Instance != null))
            {
                mDelButton.ImageListKey = "PromptsDialog_Delete";
            }
            mDelButton.AccessibleName = CoLanguageOptions.GetLocalizedText("btn.list.Remove", "Remove");
        }

        public CnButton DeleteButton => mDelButton;

        protected override void Dispose(bool disposing)
        {
            // The tooltip's per-control registrations are cleared before it is disposed, and both
            // happen before base disposal.
            if (mToolTip != null)
            {
                mToolTip.RemoveAll();
                mToolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        public event ItemDeletedEventHandler ItemDeleted;

        protected virtual void RaiseItemDeleted()
        {
            ItemDeleted?.Invoke(this, null);
        }

        public event ItemChangedEventHandler ItemChanged;

        protected virtual void RaiseItemChanged()
        {
            ItemChanged?.Invoke(this, null);
        }

        public event ItemEnteredEventHandler ItemEntered;

        protected virtual void RaiseItemEntered()
        {
            ItemEntered?.Invoke(this, null);
        }

        private void CnListItemControl_SizeChanged(object sender, EventArgs e)
        {
            // OnPaint draws the frame over the whole client rectangle, so a resize must repaint
            // everything. Otherwise frame edges from the old size would stay on screen.
            Invalidate();
        }

        private void mDelButton_Click(object sender, EventArgs e)
        {
            RaiseItemDeleted();
        }

        protected virtual void Control_Enter(object sender, EventArgs e)
        {
            RaiseItemEntered();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // The framework owns the paint context, so e.Graphics is not disposed here.
            Graphics g = e.Graphics;
            {
                var r = ClientRectangle;
                // The frame spans the full client area in the normal state and does not change
                // with focus or enabled state.
                GroupBoxRenderer.DrawGroupBox(g, r, GroupBoxState.Normal);
            }
        }


        /// <summary>
        /// When focus lands on the delete button, this override and mDelButton_Enter both fire.
        /// Subscribers can therefore receive ItemEntered more than once for one focus change.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            RaiseItemEntered();
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mDelButton = new controls.CommonControls.CnButton();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // mDelButton
            // 
            this.mDelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.mDelButton.BorderColor = System.Drawing.Color.Empty;
            this.mDelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mDelButton.ForeColor = System.Drawing.SystemColors.Control;
            this.mDelButton.ImageListKey = "General.del_red";
            this.mDelButton.Location = new System.Drawing.Point(114, 2);
            this.mDelButton.Name = "mDelButton";
            this.mDelButton.Size = new System.Drawing.Size(19, 19);
            this.mDelButton.TabIndex = 0;
            this.mDelButton.TextKey = "";
            this.mDelButton.UseVisualStyleBackColor = true;
            this.mDelButton.Click += new System.EventHandler(this.mDelButton_Click);
            this.mDelButton.Enter += new System.EventHandler(this.mDelButton_Enter);
            this.mDelButton.Leave += new System.EventHandler(this.mDelButton_Leave);
            // 
            // CnListItemControl
            // 
            this.Controls.Add(this.mDelButton);
            this.Name = "CnListItemControl";
            this.Size = new System.Drawing.Size(135, 54);
            this.SizeChanged += new System.EventHandler(this.CnListItemControl_SizeChanged);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The button shows a standard raised style only while it has focus and returns to flat on
        /// Leave, which acts as a focus cue.
        /// </summary>
        private void mDelButton_Enter(object sender, EventArgs e)
        {
            mDelButton.FlatStyle = FlatStyle.Standard;
            RaiseItemEntered();
        }

        private void mDelButton_Leave(object sender, EventArgs e)
        {
            mDelButton.FlatStyle = FlatStyle.Flat;
        }

        
    }
}
