/*
 * Shows properties for a measures selection, meaning a structure characteristic that contains key
 * figures, and adds a Currency Translation group whose button is bound to the currency-translation
 * command. SupportsDisplay accepts a selection only when every view resolves to such a structure.
 * InitCommandInfrastructure binds the presentation combo, the text-presentation combo and the
 * currency button once a command processor exists. Sorting and totals are hidden, totals display
 * does nothing, and text presentation stays visible.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    /// <summary>
    /// Represents the control to display information about measures.
    /// </summary>
    public class CnPropertiesControlMeasures : CnPropertiesControlCharacteristic
    {

        private CnGroupBox mCurrencyGroupBox;
        private CnPanel mPanelSpacerCurrency;
        private CnCommandButton mCurrencyButton;

        /// <summary>
        /// Initializes a new instance of the <see cref="CnPropertiesControlMeasures"/> class.
        /// </summary>
        public CnPropertiesControlMeasures()
            : base()
        {
            InitializeComponent();
            mModelType = "Measures";
        }

        /// <summary>
        /// Inits all the command references and bindings, and calls listener in the inherited classes.
        /// To connect the UI element with the commands, the ConnectionService class is used.
        /// </summary>
        protected override void InitCommandInfrastructure()
        {
            base.InitCommandInfrastructure();

            //This can be null if bind is called too early because the command processor is not ready yet. (e.g. first flex result area)
            if (this.CommandProcessor != null)
            {
                // The combos take the command through an as-cast to CoCommandValueListBase, so a
                // command of another type gives them null; the button takes the command as
                // returned.
                mCurrencyButton.Command = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.CurrencyTranslation");
                mMemberPresentationCombo.Command = CommandProcessor.GetCommand(COMMAND_CHANGE_PRESENTATION) as CoCommandValueListBase;
                mTextPresentationCombo.Command = CommandProcessor.GetCommand(COMMAND_CHANGE_TEXT_PRESENTATION) as CoCommandValueListBase;
            }
        }

        /// <summary>
        /// Checks if the properties control supports the display of a given command context object.
        /// </summary>
        /// <param name="iCommandContext">The command context object.</param>
        /// <returns>true, if the passed command context object is supported</returns>
        public override bool SupportsDisplay(CoCommandContext iCommandContext)
        {
            if (iCommandContext == null)
            {
                return false;
            }

            if (iCommandContext.Views == null)
            {
                return false;
            }

            // Every view must pass; an empty Views collection skips the loop and returns true.
            foreach (ICoSelectable varView in iCommandContext.Views)
            {
                CrQvCharacteristic crQvCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(varView.ModelObject);
                if (crQvCharacteristic == null)
                {
                    return false;
                }
                if (crQvCharacteristic.Characteristic == null)
                {
                    return false;
                }
                if (!crQvCharacteristic.Characteristic.isStructure())
                {
                    return false;
                }
                // Being a structure is not enough: the structure must also contain key figures.
                if (!((crQvCharacteristic.Characteristic as IQvStructure).containsKeyfigures()))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Measures support text presentation.
        /// </summary>
        protected override bool IsTextPresentationVisible()
        {
            return true;
        }

        /// <summary>
        /// Measures cannot be sorted.
        /// </summary>
        protected override bool IsSortingVisible()
        {
            return false;
        }

        /// <summary>
        /// Both totals checks return false, so the totals option is hidden and disabled together.
        /// </summary>
        protected override bool IsTotalsVisible()
        {
            return false;
        }

        protected override bool IsTotalsEnabled()
        {
            return false;
        }

        protected override void DisplayTotalsValue()
        {
            //Do nothing
        }

        /// <summary>
        /// Never treats the text as custom, whatever object is passed.
        /// </summary>
        protected override bool IsCustomText(CrBicsBase iBicsBase)
        {
            return false;
        }

        /// <summary>
        /// The group box and then the spacer are set to index 0, which leaves the spacer frontmost.
        /// With top docking, the group box (Y 460) therefore sits above the spacer (Y 532), both
        /// below the inherited controls, and the overall height is set to 542.
        /// </summary>
        private void InitializeComponent()
        {
            this.mCurrencyGroupBox = new CnGroupBox();
            this.mCurrencyButton = new CnCommandButton();
            this.mPanelSpacerCurrency = new CnPanel();
            this.mCurrencyGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCurrencyGroupBox
            // 
            this.mCurrencyGroupBox.Controls.Add(this.mCurrencyButton);
            this.mCurrencyGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCurrencyGroupBox.Location = new System.Drawing.Point(3, 460);
            this.mCurrencyGroupBox.Name = "mCurrencyGroupBox";
            this.mCurrencyGroupBox.Size = new System.Drawing.Size(346, 72);
            this.mCurrencyGroupBox.TabIndex = 9;
            this.mCurrencyGroupBox.TabStop = false;
            this.mCurrencyGroupBox.Text = "Currency Translation";
            this.mCurrencyGroupBox.TextKey = "lbl.CurrencyConversion";
            // 
            // mCurrencyButton
            // 
            this.mCurrencyButton.AutoSize = true;
            this.mCurrencyButton.BorderColor = System.Drawing.Color.Empty;
            this.mCurrencyButton.Command = null;
            this.mCurrencyButton.CommandChangedFlags = ((dramevel.ip.bi.pioneer.common.commands.CoeCommandChangedFlags)((((dramevel.ip.bi.pioneer.common.commands.CoeCommandChangedFlags.Values | dramevel.ip.bi.pioneer.common.commands.CoeCommandChangedFlags.Visible)
            | dramevel.ip.bi.pioneer.common.commands.CoeCommandChangedFlags.Enabled)
            | dramevel.ip.bi.pioneer.common.commands.CoeCommandChangedFlags.Text)));
            this.mCurrencyButton.Enabled = false;
            this.mCurrencyButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mCurrencyButton.ImageListKey = "";
            this.mCurrencyButton.Location = new System.Drawing.Point(9, 28);
            this.mCurrencyButton.Name = "mCurrencyButton";
            this.mCurrencyButton.Size = new System.Drawing.Size(144, 23);
            this.mCurrencyButton.TabIndex = 0;
            this.mCurrencyButton.Text = "Edit Currency Translation...";
            this.mCurrencyButton.TextKey = "cmd.CurrencyTranslation";
            this.mCurrencyButton.ToggleState = false;
            this.mCurrencyButton.UseVisualStyleBackColor = true;
            this.mCurrencyButton.UseWaitCursorEnum = dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.WhenCallback0;
            // 
            // mPanelSpacerCurrency
            // 
            this.mPanelSpacerCurrency.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelSpacerCurrency.Location = new System.Drawing.Point(3, 532);
            this.mPanelSpacerCurrency.Name = "mPanelSpacerCurrency";
            this.mPanelSpacerCurrency.Size = new System.Drawing.Size(346, 5);
            this.mPanelSpacerCurrency.TabIndex = 10;
            // 
            // CnPropertiesControlMeasures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.mPanelSpacerCurrency);
            this.Controls.Add(this.mCurrencyGroupBox);
            this.Name = "CnPropertiesControlMeasures";
            this.Size = new System.Drawing.Size(352, 542);
            this.Controls.SetChildIndex(this.mCurrencyGroupBox, 0);
            this.Controls.SetChildIndex(this.mPanelSpacerCurrency, 0);
            this.mCurrencyGroupBox.ResumeLayout(false);
            this.mCurrencyGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
