/*
 * Shows the read-only properties of one chart item in a bordered, scrollable panel: the chart's
 * name with its sheet, the description of its grid and the name of its worksheet. The host assigns
 * ControlCommandProcessor and StructurePane, then calls SetChartItem for each item it displays.
 * Clicking the change icon next to the location runs the processor's MoveItemsTo command. The
 * processor must therefore be set before the user can click that icon.
 */
using System;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.controls.utils;
using System.Drawing;
using dramevel.ip.bi.pioneer.controls.CommonControls;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    /// <summary>
    /// Summary for EaChartPropertiesControl
    /// </summary>
    public partial class EaChartPropertiesControl : UserControl
    {
        #region Variables

        private EaItemChart mChartItem;

        private CoCommandProcessor mControlCommandProcessor;

        private EaStructurePane mStructurePane;

        #endregion

        #region Constructor

        /// <summary>
        /// constructor
        /// </summary>
        public EaChartPropertiesControl()
        {
            // The designer controls must exist before the click handler and tooltip below are
            // attached to the location view's icon label.
            InitializeComponent();

            mLocationView.ChangeIconLabel.Click += EhChangeIconLabel_Click;

            mToolTip.SetToolTip(mLocationView.ChangeIconLabel, CoLanguageOptions.GetLocalizedText("ttp.pane.editSheet", "Edit Sheet"));

            // Scaling is set here, after InitializeComponent, because the designer code sets no
            // AutoScaleMode for this control.
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            RefreshAccordingToTheme();
        }

        /// <summary>
        /// Refreshes the theme.
        /// </summary>
        private void RefreshAccordingToTheme()
        {
            // The theme's border color replaces the color assigned in the designer, so the theme
            // decides the final border.
            Color lBorderColor = CnThemeHelper.Taskpane.PanelBorderColor;
            mBorderPanel.BorderColor = lBorderColor;
        }

        #endregion // Constructor

        #region Properties

        /// <summary>
        /// command processor of the control
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor
        {
            get { return mControlCommandProcessor; }
            set { mControlCommandProcessor = value; }
        }

        /// <summary>
        /// the structure pane
        /// </summary>
        public EaStructurePane StructurePane
        {
            get { return mStructurePane; }
            set { mStructurePane = value; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Set item chart.
        /// </summary>
        /// <param name="iChartItem">chart item.</param>
        public void SetChartItem(EaItemChart iChartItem)
        {
            // The item must not be null, because it is dereferenced right away; it is also kept in
            // mChartItem.
            mChartItem = iChartItem;

            // set readonly values
            mChartNameView.ValueLabel.Text = mChartNameView.Value = mChartItem.ChartObjectNameWithSheet;

            // Each value is cleared first so that, when the control is reused for another chart,
            // an item without a grid or worksheet shows empty text instead of the previous chart's
            // value.
            mCrossTabNameView.ValueLabel.Text = mCrossTabNameView.Value = "";
            if (mChartItem.Grid != null)
            {
                mCrossTabNameView.ValueLabel.Text = mCrossTabNameView.Value = mChartItem.Grid.Description.StringValue;
            }

            mLocationView.ValueLabel.Text = mLocationView.Value = "";
            // Both the wrapper and its inner worksheet are checked, since either can be null; in
            // that case the location stays empty.
            if (mChartItem.Worksheet != null && mChartItem.Worksheet.Worksheet != null)
            {
                mLocationView.ValueLabel.Text = mLocationView.Value = mChartItem.Worksheet.Worksheet.Name;
            }
        }

        #endregion // public methods


        #region Events

        /// <summary>
        /// Handles the Event for left Mouse click.
        /// </summary>
        /// <param name="sender"> sender</param>
        /// <param name="e">no arguments</param>
        private void EhChangeIconLabel_Click(object sender, EventArgs e)
        {
            // The command runs inside the session's user-action wrapper, with the clicked label as
            // the control and the wait cursor requested.
            CnSession.Instance.DoControlUserAction(sender as Control, () =>
            {
                // The registered MoveItemsTo command is cloned with the processor's current
                // command context, and that clone is executed instead of the instance looked up
                // from the processor.
                var lCmMoveItemsTo =
                    (EaCommandMoveItemsTo)ControlCommandProcessor.GetCommand(CoSharedConstants.MoveItemsTo)
                        .Clone(ControlCommandProcessor.CommandContext);

                ControlCommandProcessor.DoExecuteCommand(lCmMoveItemsTo);
            }, CoUseWaitCursorEnum.Yes);
        }

        #endregion Events
    }
}
