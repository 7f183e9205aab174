/*
 * Serves as a base user control for a navigation pane properties panel that shows a description
 * and a read-only technical name for the current selection. Derived classes override
 * SupportsDisplay, Display, DisplayProperties and InitCommandInfrastructure. The host injects
 * CommandProcessor, which triggers InitCommandInfrastructure. onEvent only marks the panel stale,
 * and Redisplay later repaints through DisplayProperties and clears that mark. An edited
 * description is sent as a set-custom-text command when the box is validated or Return is pressed,
 * while Tab and Shift+Tab move focus to the key box or to a tree of the enclosing navigation pane.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
	public class CnPropertiesControl : UserControl, IEventListener
	{
		#region data members

        /// <summary>
        /// Null until the CommandProcessor setter runs; while it is null the Validated handler
        /// returns early and no command is sent.
        /// </summary>
        protected CoCommandProcessor mCommandProcessor = null;

		protected String mHeaderText = "";

        /// <summary>
        /// Set by onEvent and cleared by Display and Redisplay; the host reads it through
        /// RedrawNecessary to decide whether a Redisplay is due.
        /// </summary>
        protected bool mRedrawNecessary;

		/// <summary>
		/// DisplayGeneralProperties copies mText and mKey into the description and technical name
		/// boxes, so derived classes fill them before calling it.
		/// </summary>
		protected String mText = "";
		protected String mKey = "";

        /// <summary>
        /// When true, the Validated handler returns before building a command, so edits in the
        /// description box are not executed.
        /// </summary>
        protected bool mPreventCommandExecution;

        /// <summary>
        /// With a multi-selection the description box is forced read-only, whatever the custom-text
        /// flags say.
        /// </summary>
        protected bool mIsMultiSelection = false;

        /// <summary>
        /// Read only by the multi-selection message; an empty value leaves mText showing in the
        /// box.
        /// </summary>
        protected string mModelType = "";

        /// <summary>
        /// Combined with AllowEditingOfCustomTexts in IsEditingOfTextDisabled to decide read-only
        /// for a single selection.
        /// </summary>
        protected bool mIsCustomText = false;

	    private bool mAllowEditingOfCustomTexts = true;

        private System.ComponentModel.IContainer components = null;
        private CnGroupBox mGroupBoxGeneral;
        private CnTextBox mTextBoxText;
        private CnLabel mLabelText;
        private CnTextBox mTextBoxKey;
        private CnLabel mLabelKey;
        private CnPanel mPanelGeneral;
		#endregion //data members

		#region construction / destruction
		public CnPropertiesControl( )
		{
			InitializeComponent( );
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion //construction / destruction

		#region properties
        public string HeaderText
        {
            get
            {
                return mHeaderText;
            }
        }

        public bool RedrawNecessary
        {
            get
            {
                return mRedrawNecessary;
            }
        }

        /// <summary>
        /// dependency injection for a CommandProcessor to handle user actions happening in the property window
        /// </summary>
        /// <remarks>it is expected that only the CoCommandProcessor is setup only at the very beginning ie. in main form's startup phase</remarks>
        public CoCommandProcessor CommandProcessor
        {
            get
            {
                return mCommandProcessor;
            }
            set
            {
                mCommandProcessor = value;
                // Runs on every assignment, including null, so overrides register their commands
                // each time the processor is replaced.
                InitCommandInfrastructure();
            }
        }

        public bool PreventCommandExecution
        {
            get
            {
                return mPreventCommandExecution;
            }
            set
            {
                mPreventCommandExecution = value;
            }
        }

	    public bool AllowEditingOfCustomTexts { get { return mAllowEditingOfCustomTexts; } set { mAllowEditingOfCustomTexts = value; } }

		#endregion //properties

		#region methods

        /// <summary>
        /// Dependency injection of command processor and register command types for interested commands  
        /// </summary>
        protected virtual void InitCommandInfrastructure()
        {

         //to be overriden in derived classes 
  
        }


        public virtual bool SupportsDisplay( CoCommandContext iCommandContext )
        {
            return false;
        }

        public virtual void Display( CoCommandContext iCommandContext )
        {
            mRedrawNecessary = false;
        }

        /// <summary>
        /// Takes no context and repaints from the state already stored in the fields.
        /// </summary>
        public virtual void Redisplay()
        {
            DisplayProperties();
            mRedrawNecessary = false;
        }

        protected virtual void DisplayProperties()
        {
            //to be implented by derived classes
        }

        /// <summary>
        /// Text and key are written first, so a multi-selection with an empty model type still
        /// shows mText, only read-only. Example: mModelType "Filter" with several items selected
        /// shows "Several Filter selected".
        /// </summary>
        protected virtual void DisplayGeneralProperties()
        {
            mTextBoxText.Text = mText;
            mTextBoxKey.Text = mKey;

            if (mIsMultiSelection)
            {
                mTextBoxText.ReadOnly = true;

                //overwrite mText if we have an model type (i.e. not given for context independend actions)
                if (!string.IsNullOrEmpty(mModelType))
                {
                    mTextBoxText.Text = $"Several {mModelType} selected";
                }
            }
            else
            {
                mTextBoxText.ReadOnly = IsEditingOfTextDisabled();
            }
        }

        /// <summary>
        /// Editing is possible only when both flags are true; for example AllowEditingOfCustomTexts
        /// true and mIsCustomText false returns true, so the box is read-only.
        /// </summary>
        protected bool IsEditingOfTextDisabled()
        {
            return !AllowEditingOfCustomTexts || !mIsCustomText;
        }

		#endregion //methods

		#region event consumer
        /// <summary>
        /// Only marks the panel stale; no repaint happens here, so the host must check
        /// RedrawNecessary and call Redisplay.
        /// </summary>
        public virtual void onEvent(IEvent ie)
        {
            mRedrawNecessary = true;
        }

	    /// <summary>
	    /// Returns false for null input or when BicsObject does not implement
	    /// ICustomTextSupportability; otherwise returns the object's own answer.
	    /// </summary>
	    protected virtual bool IsCustomText(CrBicsBase iBicsBase)
	    {
		    if (iBicsBase == null)
		    {
			    return false;
		    }

			
			ICustomTextSupportability customTextSupportComponent = iBicsBase.BicsObject as ICustomTextSupportability;
			if (customTextSupportComponent == null)
			{
				return false;
			}

		    var result = customTextSupportComponent.supportsCustomText();

			return result;
		}
		#endregion //event consumer

		private void TextBoxDescription_Validating(object sender,
			System.ComponentModel.CancelEventArgs e)
		{
		}

		private void TextBoxDescription_Validated(object sender, System.EventArgs e)
		{
            if (mPreventCommandExecution)
            {
                return;
            }

            if (CommandProcessor == null)
            {
                return;
            }

            // Read-only covers multi-selection and disabled custom text, so those states never
            // send a command, even when Return is pressed.
            if (mTextBoxText.ReadOnly)
            {
                return;
            }

            // If the processor yields nothing or an object of another type, the cast gives null
            // and the edit is dropped.
            CrCommandSetCustomText cmd = CommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.setCustomText") as CrCommandSetCustomText;

            if (cmd == null)
            {
                //plugin to prevent commands being retrieved from the command processor not being initialized properly 
                return;
            }
            
            cmd.CustomText = mTextBoxText.Text;

            CommandProcessor.DoExecuteCommand(cmd);
		}
       
        /// <summary>
        /// Instead of maintaining PreviewKeyDown Handler for each control, we are maintaining a single event handler for all of the properties panel  
        /// </summary>		
        private void TextBoxDescription_KeyDown(object sender,	System.Windows.Forms.KeyEventArgs e)
        {

            // Plain Tab goes to the technical name box; Shift+Tab leaves the panel toward the
            // navigation pane trees.
            if (e.KeyCode == Keys.Tab)
            {
                // Equality means Shift alone; with Ctrl+Shift+Tab the else branch runs and focuses
                // the key box.
                if (e.Modifiers == Keys.Shift)
                {
                    Control parent = FindParentControl(mTextBoxText);
                    if (parent != null)
                    {
                        SetFocusOnNavigationPaneTreeControls(parent);
                    }
                }
                else
                {
                    mTextBoxKey.Select();
                    mTextBoxKey.Focus();
                }

            }
        
            // Return runs the same path as leaving the box: Validating first, then Validated only
            // if Cancel stays false, so the text is submitted without moving focus.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                System.ComponentModel.CancelEventArgs cevent = new System.ComponentModel.CancelEventArgs();
                TextBoxDescription_Validating(mTextBoxText, cevent);
                if (cevent.Cancel)
                {
                    return;
                }
                TextBoxDescription_Validated(mTextBoxText, System.EventArgs.Empty);
            }

        }

        /// <summary>
        /// Marking Tab and Return as input keys stops the form from consuming them for focus
        /// navigation, so the KeyDown handler above receives them.
        /// </summary>
        private void Properties_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Tries the filter tree, then rows, then columns, and focuses the first that exists and
        /// has at least one node; if none qualifies, focus stays where it was.
        /// </summary>
        private static void SetFocusOnNavigationPaneTreeControls(Control parentControl)
        {
            // Controls.Find searches all descendants by Name, so these strings must match the
            // names of the tree controls inside the navigation pane.
            CnFilterTreeControl filterTreeControl = parentControl.Controls.Find( "_filterTreeControl", true ).FirstOrDefault() as CnFilterTreeControl;
            CnQvAxisTreeControl rowsTreeControl = parentControl.Controls.Find( "_rowsTreeControl", true ).FirstOrDefault() as CnQvAxisTreeControl;
            CnQvAxisTreeControl columnsdTreeControl = parentControl.Controls.Find( "_columnsTreeControl", true ).FirstOrDefault() as CnQvAxisTreeControl;
            if (filterTreeControl != null && filterTreeControl.GetNodes().Count > 0)
            {
                filterTreeControl.Select();
                filterTreeControl.Focus();
            }
            else
            {
                if (rowsTreeControl != null && rowsTreeControl.GetNodes().Count > 0)
                {
                    rowsTreeControl.Select();
                    rowsTreeControl.Focus();
                }
                else
                {
                    if (columnsdTreeControl != null && columnsdTreeControl.GetNodes().Count > 0)
                    {
                        columnsdTreeControl.Select();
                        columnsdTreeControl.Focus();
                    }
                }
            }

        }


        /// <summary>
        /// Get the navigation pane control i.e upper most parent
        /// </summary>	
        private static Control FindParentControl(Control childControl)
        {
            // Walks up recursively and returns the first ancestor whose exact type is
            // CnNavigationPane, so a derived pane type does not match; returns null at a top-level
            // control without one.
            Control parent = null;
            if (childControl.Parent != null)
            {
                parent = childControl.Parent.GetType() == typeof (CnNavigationPane) ? childControl.Parent : FindParentControl(childControl.Parent);
            }

            return parent;
        }

        /// <summary>
        /// Only mTextBoxText gets key and validation handlers, and both boxes start read-only until
        /// DisplayGeneralProperties sets their state.
        /// </summary>
        private void InitializeComponent()
        {
            this.mGroupBoxGeneral = new CnGroupBox();
            this.mTextBoxKey = new CnTextBox();
            this.mLabelKey = new CnLabel();
            this.mTextBoxText = new CnTextBox();
            this.mLabelText = new CnLabel();
            this.mPanelGeneral = new CnPanel();
            this.mGroupBoxGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // mGroupBoxGeneral
            // 
            this.mGroupBoxGeneral.Controls.Add(this.mTextBoxKey);
            this.mGroupBoxGeneral.Controls.Add(this.mLabelKey);
            this.mGroupBoxGeneral.Controls.Add(this.mTextBoxText);
            this.mGroupBoxGeneral.Controls.Add(this.mLabelText);
            this.mGroupBoxGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.mGroupBoxGeneral.Location = new System.Drawing.Point(3, 0);
            this.mGroupBoxGeneral.Name = "mGroupBoxGeneral";
            this.mGroupBoxGeneral.Size = new System.Drawing.Size(179, 115);
            this.mGroupBoxGeneral.TabIndex = 1;
            this.mGroupBoxGeneral.TabStop = false;
            this.mGroupBoxGeneral.Text = "General";
            this.mGroupBoxGeneral.TextKey = "lbl.NavPropGeneral";
            // 
            // mTextBoxKey
            // 
            this.mTextBoxKey.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.mTextBoxKey.BorderColor = System.Drawing.Color.Empty;
            this.mTextBoxKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mTextBoxKey.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mTextBoxKey.Location = new System.Drawing.Point(6, 86);
            this.mTextBoxKey.Name = "mTextBoxKey";
            this.mTextBoxKey.ReadOnly = true;
            this.mTextBoxKey.Size = new System.Drawing.Size(166, 20);
            this.mTextBoxKey.TabIndex = 3;
            this.mTextBoxKey.TextKey = "";
            // 
            // mLabelKey
            // 
            this.mLabelKey.AutoSize = true;
            this.mLabelKey.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mLabelKey.ImageListKey = "";
            this.mLabelKey.Location = new System.Drawing.Point(6, 70);
            this.mLabelKey.Name = "mLabelKey";
            this.mLabelKey.Size = new System.Drawing.Size(85, 13);
            this.mLabelKey.TabIndex = 2;
            this.mLabelKey.Text = "Technical Name";
            this.mLabelKey.TextKey = "lbl.NavPropTechName";
            // 
            // mTextBoxText
            // 
            this.mTextBoxText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.mTextBoxText.BorderColor = System.Drawing.Color.Empty;
            this.mTextBoxText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mTextBoxText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mTextBoxText.Location = new System.Drawing.Point(6, 38);
            this.mTextBoxText.Name = "mTextBoxText";
            this.mTextBoxText.ReadOnly = true;
            this.mTextBoxText.Size = new System.Drawing.Size(166, 20);
            this.mTextBoxText.TabIndex = 1;
            this.mTextBoxText.TextKey = "";
            this.mTextBoxText.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Properties_PreviewKeyDown);
            this.mTextBoxText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxDescription_KeyDown);
            this.mTextBoxText.Validated += new System.EventHandler(this.TextBoxDescription_Validated);
            // 
            // mLabelText
            // 
            this.mLabelText.AutoSize = true;
            this.mLabelText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mLabelText.ImageListKey = "";
            this.mLabelText.Location = new System.Drawing.Point(6, 22);
            this.mLabelText.Name = "mLabelText";
            this.mLabelText.Size = new System.Drawing.Size(60, 13);
            this.mLabelText.TabIndex = 0;
            this.mLabelText.Text = "Description";
            this.mLabelText.TextKey = "lbl.NavPropDescription";
            // 
            // mPanelGeneral
            // 
            this.mPanelGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelGeneral.Location = new System.Drawing.Point(3, 115);
            this.mPanelGeneral.Name = "mPanelGeneral";
            this.mPanelGeneral.Size = new System.Drawing.Size(179, 5);
            this.mPanelGeneral.TabIndex = 2;
            // 
            // CnPropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.mPanelGeneral);
            this.Controls.Add(this.mGroupBoxGeneral);
            this.Name = "CnPropertiesControl";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Size = new System.Drawing.Size(185, 131);
            this.mGroupBoxGeneral.ResumeLayout(false);
            this.mGroupBoxGeneral.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
