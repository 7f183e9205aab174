/*
 * A list item control that shows one selector range as a single label naming its first operand,
 * beside the inherited delete button. Setting Range or Model stores the range and refreshes the
 * label text, the control height and the delete button's accessible name. The resize handler keeps
 * the label ending before the delete button.
 */
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.smartscrolling;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.ui.smartscrolling;

namespace dramevel.ip.bi.pioneer.controls.pioneerlist
{
	/// <summary>
	/// A control which represents one element/range of an ranged element list 
	/// </summary>
	public class CnRangeListItemControl2 : CnSmartScrollingListItemControl
	{
		#region fields
		/// <summary/>
		private CnLabel mMemberLabel;
		/// <summary/>
		private CoCommandProcessor mControlCommandProcessor = null;
		/// <summary/>
		private CrSelectorRange mRange = null;
		#endregion

	    #region properties
	    /// <summary/>
	    public CnLabel Label
	    {
	        get { return mMemberLabel; }
	    }
	    /// <summary/>
	    public CoCommandProcessor ControlCommandProcessor
	    {
	        get { return mControlCommandProcessor; }
	        set { mControlCommandProcessor = value; }
	    }
	    #endregion 

		#region construction
		/// <summary>
		/// Constructor
		/// </summary>
		public CnRangeListItemControl2()
		{   
			InitializeComponent();
			// Font-based auto scaling is set after the designer code has built the child controls.
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		/// <summary>
		/// Gets or sets the CrSelectorRange instance contained within this CnRangeListItemControl
		/// </summary> 
		public CrSelectorRange Range
		{
			get
			{
				return mRange;
			}
			set
			{
				mRange = value;
				RefreshFields();
			}
		}
		/// <summary>
		/// Gets or sets the model entry, which is the contained CrSelectorRange.
		/// </summary>
		public override ICrModelEntry Model
		{
			get
			{
				return mRange;
			}
			set
			{
				// Entries that are not a CrSelectorRange become null, and RefreshFields then
				// leaves the old text in place.
				mRange = value as CrSelectorRange;
				RefreshFields();
			}
		}
		/// <summary>
		/// Refreshes the visible control state according the contained CrSelectorRange instance
		/// </summary>
		private void RefreshFields()
		{
			// Nothing is refreshed when the range or its operator is null.
			if (mRange != null && mRange.RangeOperator != null)
			{
				// Height fits the label plus 8 pixels; with the label at y 8, height 13 and a
				// bottom margin of 3 this gives 8 + 13 + 3 + 8 = 32.
				Height = mMemberLabel.Bottom + mMemberLabel.Margin.Bottom + 8;
				SetControlTextForOperand(mMemberLabel, mRange.Operand1);
				// Accessible name is the localized remove text followed by the member description,
				// such as "Remove Member " and the label text with the fallbacks.
				mDelButton.AccessibleName = CoLanguageOptions.GetLocalizedText("btn.list.Remove", "Remove") + " " + GetMemberDescription(); 
			}

		}

        private string GetMemberDescription()
        {
            return CoLanguageOptions.GetLocalizedText("lbl.SelectMember2", "Member") + " " +  mMemberLabel.Text;
        }
        /// <summary>
        /// Sets control text based on the characteristic text key display mode.
        /// </summary>
        /// <param name="iControl">Control</param>
        /// <param name="iOperand">Operand</param>
        private static void SetControlTextForOperand(Control iControl, ICrOperand iOperand)
        {
            // A null operand or value clears the text; a value that is not a selector member
            // leaves the text unchanged.
            if (iOperand != null && iOperand.Value != null)
            {
                ICrSelectorMemberBase lSelectorMember = iOperand.Value as ICrSelectorMemberBase;
                string lKey = "";
                if (lSelectorMember != null)
                {
                    lKey = lSelectorMember.Name;
                    // For key K1 and caption North: Key gives "K1", TextAndKey "[K1] North", Text
                    // "North", KeyAndText "North [K1]", and any other mode the key.
                    switch (lSelectorMember.Characteristic.TextKeyDisplayMode)
                    {
                        case CrSelectorTextKeyDisplayMode.Key:
                            iControl.Text = lKey;
                            break;
                        case CrSelectorTextKeyDisplayMode.TextAndKey:
                            iControl.Text = "[" + lKey + "] " + lSelectorMember.Caption;
                            break;
                        case CrSelectorTextKeyDisplayMode.Text:
                            iControl.Text = lSelectorMember.Caption;
                            break;
                        case CrSelectorTextKeyDisplayMode.KeyAndText:
                            iControl.Text = lSelectorMember.Caption + " [" + lKey + "]";
                            break;
                        default:
                            iControl.Text = lKey;
                            break;
                    }
                }
            }
            else
            {
                iControl.Text = "";
            }
        }
	    #endregion

	    /// <summary>
        /// InitializeComponent method.
        /// </summary>
        private void InitializeComponent()
        {
            this.mMemberLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.SuspendLayout();
            //
            //mDelButton
            //
            this.mDelButton.ForeColor = System.Drawing.Color.White;
            this.mDelButton.Location = new System.Drawing.Point(231, 2);
            this.mDelButton.TabIndex = 10;
            // 
            // mMemberLabel
            // 
            this.mMemberLabel.ImageListKey = "";
            this.mMemberLabel.Location = new System.Drawing.Point(3, 8);
            this.mMemberLabel.Name = "mMemberLabel";
            this.mMemberLabel.Size = new System.Drawing.Size(67, 13);
            this.mMemberLabel.TabIndex = 2;
            this.mMemberLabel.Text = "This is a very long text. This is a very long text. This is a very long text. This is a very long text. This is a very long text.";
            this.mMemberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mMemberLabel.TextKey = "";
            this.BackColor = System.Drawing.Color.White;
            // 
            // CnRangeListItemControl
            // 
            this.Controls.Add(this.mMemberLabel);
            this.Name = "CnRangeListItemControl2";
            this.Size = new System.Drawing.Size(252, 32);
            this.Resize += CnRangeListItemControl2_Resize;
            this.Controls.SetChildIndex(this.mMemberLabel, 0);
            this.Controls.SetChildIndex(this.mDelButton, 0);
            this.ResumeLayout(false);
        }

        private void CnRangeListItemControl2_Resize(object sender, System.EventArgs e)
        {
                const int RIGHT_PADDING = 10;
                // With the designer positions the label ends 10 pixels before the button: 231 - 3
                // - 10 = 218 pixels wide.
                mMemberLabel.Width = mDelButton.Location.X - mMemberLabel.Location.X - RIGHT_PADDING;
        }
	}
}
