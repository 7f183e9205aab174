using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views;
using Microsoft.Office.Core;
using Syncfusion.Windows.Forms.Grid;
using System;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    ///     class which is abble to insert a pivoted waterfallchart in a document
    /// </summary>
    [Serializable]
    internal class EaCommandInsertPivotedWaterfallChart : EaCommandInsertWaterfallChart
    {
        #region | Method: Init |

        /// <summary>
        ///     Sets the parameter that identifies the command.
        /// </summary>
        protected override void Init()
        {
            // Overrides the base Init so this command registers under its own identifier and
            // ribbon text, while still inheriting the base flags for context dependence, undo and
            // plan value transfer.
            Init(CoSharedConstants.InsertPivotedWaterfallChart, -1, CoLanguageOptions.GetLocalizedText("btn.RibbonInsertPWChart", "Insert Pivoted Waterfall Chart"));
        }

        #endregion

        #region | Constructor(s) |

        /// <summary>
        ///     Basic constructor
        /// </summary>
        /// <param name="iCommandProcessor">The parent command processor</param>
        public EaCommandInsertPivotedWaterfallChart(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
            // The only difference from the base command is the chart type passed to the waterfall
            // item, so both constructors must set it.
            this.mChartType = EaeWaterfallChartType.BarChart;
        }

        /// <summary>
        ///     Copy constructor
        /// </summary>
        /// <param name="iCommand">the command to copy</param>
        public EaCommandInsertPivotedWaterfallChart(CoCommandBase iCommand)
            : base(iCommand)
        {
            // A copy made through this constructor would otherwise keep the default chart type of
            // the field instead of the bar chart.
            this.mChartType = EaeWaterfallChartType.BarChart;
        }

        #endregion

        #region | Method: AfterCommandExecute

        /// <summary>
        ///     Called after command is executed and after the results of the command has been shown.
        /// </summary>
        protected override void AfterCommandExecute()
        {
            // Runs after ExecuteCommand, so it replaces the standard waterfall text that the base
            // sets on first execution with the pivoted text.
            TextUndoRedo = CoLanguageOptions.GetLocalizedText("btn.RibbonInsertPWChart", "Insert Pivoted Waterfall Chart");
        }

        #endregion
    }
}
