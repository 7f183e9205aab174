/*
 * Offers and runs a "new format" action for a table-design grid cell. CreateValueListInternal
 * fills Values with up to two entries: one for the cell's primary line and one for its twin.
 * ExecuteCommandInternal reads the selected entry's Tag to choose which point to format, then
 * shows the format dialog. It resolves the chosen name to a cell style through GetCellStyle: a
 * predefined style, a style the manager already holds, or one built from the workbook's Excel
 * style. It then creates a style operation with the range returned by the dialog. OnCommandChanged
 * keeps each entry's Enabled flag in step with the command's own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.core.models.workspaces;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.controls.tableFormatDialog;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;
using awtColor = java.awt.Color;
using oleColor = System.Drawing.Color;

namespace dramevel.ip.bi.pioneer.excel.commands.tabledesign
{
    [Serializable]
    public class EaCommandTdFormatNew : EaCommandTdCommon, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Registers the localized caption and declares that the command needs a modifiable target
        /// point.
        /// </summary>
        protected override void Init()
        {
            var lCommandText = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.FormatCells", "Format Cells");
            Init("dramevel.ip.bi.pioneer.excel.commands.tabledesign.NewStyle", -1, lCommandText);
            RequiresModifiablePoint = true;
        }

        public EaCommandTdFormatNew(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public EaCommandTdFormatNew(CoCommandBase iCommand) : base(iCommand)
        {
        }

        /// <summary>
        /// Rebuilds the selectable entries for the current cell. Any exception is logged as an
        /// error and not rethrown, so Values keeps whatever entries were added before the failure.
        /// </summary>
        protected override void CreateValueListInternal(CoCommandContext iCommandContext)
        {
            try
            {
                ICrGridCell lGridCell = GetGridCell(iCommandContext);
                // A missing cell or address manager clears Values, so no entries from an earlier
                // context remain.
                if(lGridCell == null)
                {
                    Values.Clear();
                    CoLogger.Write("Aborting EaCommandTdFormatNew.CreateValueListInternal. GridCell is null.", CoLogger.Severity.Verbose);
                    return;
                }

                ITableDesignAddressManager lAddrManager = lGridCell.Grid.GetTableDesignManager().getAddressManager();
                if(lAddrManager == null)
                {
                    Values.Clear();
                    CoLogger.Write("Aborting EaCommandTdFormatNew.CreateValueListInternal. TableDesignMatrix is null.", CoLogger.Severity.Verbose);
                    return;
                }

                // Unlike the two null cases above, this exit and the no-style-operation exit below
                // return without clearing Values.
                if (!lAddrManager.isModifiablePoint(lGridCell.GridColumn, lGridCell.GridRow))
                {
                    return;
                }

                if (!lGridCell.HasStyleOperation())
                {
                    return;
                }

                ITableDesignSemanticPointModifiable lPoint = lAddrManager.getPoint(lGridCell.GridColumn, lGridCell.GridRow);

                // An entry is added only for a line whose address type is not
                // CHARACTERISTIC_EMPTY. The primary entry is keyed "COLUMNS" and the twin entry
                // "ROWS"; the two differ in the third constructor argument, false versus true.
                if (lPoint.getPrimaryLine().getLineAddressType() != TdLineAddressType.CHARACTERISTIC_EMPTY)
                {
                    string lPrimary = lGridCell.GetContextInfo(false);
                    string lText = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.NewFormatFor", "New Format for " + lPrimary, lPrimary);
                    CoCommandValue lValue = new CoCommandValue("COLUMNS", lText, false, true);
                    Values.Add(lValue);
                }

                // hasTwinCoordinate is tested first, so getTwin is only called when a twin exists.
                if (lPoint.hasTwinCoordinate() && lPoint.getTwin().getPrimaryLine().getLineAddressType() != TdLineAddressType.CHARACTERISTIC_EMPTY)
                {
                    string lTwin = lGridCell.GetContextInfo(true);
                    string lTwinText = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.NewFormatFor", "New Format for " + lTwin, lTwin);
                    CoCommandValue lValue2 = new CoCommandValue("ROWS", lTwinText, true, true);
                    Values.Add(lValue2);
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(e, CoLogger.Severity.Error);
            }
        }

        /// <summary>
        /// Returns true only when the dialog is confirmed, the style resolves and
        /// CreateStyleOperation yields a non-null operation. A cancelled dialog also sets
        /// mExecutionCancelled, while an unresolved style just returns false.
        /// </summary>
        protected override bool ExecuteCommandInternal()
        {
            CrGridCell2 lGridCell = GetGridCell(CommandContext) as CrGridCell2;
            if(lGridCell == null)
            {
                return false; 
            }

            ITableDesignManager lManager = lGridCell.Grid.GetTableDesignManager();
            if(lManager == null)
            {
                return false;
            }

            EaItemGrid lItemGridModel = lGridCell.Grid.ModelItem as EaItemGrid;
            int lGridRow = lGridCell.GridRow;
            // For a dependent grid the row is translated into the consumer grid's matrix row; the
            // column is used as it is. The translated row drives both the style lookup and the
            // point lookup below.
            if (lItemGridModel != null && lItemGridModel.IsDependent)
            {
                // Get the GridRow in the context of the consumer grid. This is the 'real' addition row
                lGridRow = lItemGridModel.GridContainer.GetCellInfo(lGridCell.GridRow, lItemGridModel).MatrixRow;
            }

            // The style name read for that row is the dialog's preselected style; the dialog may
            // replace it through the ref argument.
            string lStyleName = lGridCell.GetStyleName(lGridRow);

            // default to primary axis, secondary axis of selected point is twin
            ITableDesignPoint lPoint = lManager.getMatrix().getPoint(lGridCell.GridColumn, lGridRow);
            // The selected entry's Tag is treated as the twin flag. It switches the point to its
            // twin and selects the twin's context and scope texts for the dialog.
            bool lIsFromTwin = (bool)Values[Index].Tag;
            if (lIsFromTwin)
            {
                lPoint = lPoint.getTwin();
            }

            // User input: Element name?
            string lElementKey = lGridCell.GetContextInfo(lIsFromTwin);
            int lCoherence;
            if (GetStyleByUserInput(lElementKey, lGridCell.GetScopeTexts(lIsFromTwin), ref lStyleName, out lCoherence))
            {
                // The style is resolved through the manager taken from the command context, while
                // the operation below is created on lManager from the cell's grid.
                ITdCellStyle lStyle = GetCellStyle(GetTableDesignManager(CommandContext), lStyleName);
                if (lStyle != null)
                {
                    return CrTdFormatManager.CreateStyleOperation(
                        lManager,
                        lGridCell.TdCellType,
                        lPoint,
                        lStyle,
                        lCoherence) != null;
                }
            }
            else
            {
                mExecutionCancelled = true;
            }

            return false;
        }

        /// <summary>
        /// Builds a style from the workbook's Excel style of the same name. Without that Excel
        /// style it returns null, unless iCreateIfNotExistsInExcel is true; then the defaults
        /// apply: blue font (0,0,255), white background and not bold.
        /// </summary>
        private static ITdCellStyle CreateCustomStyle(ITableDesignManager iTableDesignManager, string iStyleName, bool iCreateIfNotExistsInExcel = false)
        {
            IStyle lOfficeStyle = EaSession.Instance.ActiveWbApplication.Workbook.Styles.GetItem(iStyleName);
            if(!iCreateIfNotExistsInExcel && lOfficeStyle == null)
            {
                return null;
            }

            awtColor lFontColor = new awtColor(0, 0, 255);
            awtColor lBackColor = new awtColor(255, 255, 255);
            bool lIsBold = false;

            // Bold is copied from the Excel font, and each colour falls back to its default when
            // getAWTColor rejects it.
            if(lOfficeStyle != null)
            {
                lIsBold = (bool)lOfficeStyle.Font.Bold;
                lFontColor = getAWTColor(lOfficeStyle.Font.Color, lFontColor);
                lBackColor = getAWTColor(lOfficeStyle.Interior.Color, lBackColor);
            }

            return iTableDesignManager.getStyleManager().getStyleBuilder(
                iStyleName,
                lBackColor,
                lFontColor,
                lIsBold).build();
        }

        /// <summary>
        /// Resolves a style in a fixed order. A null manager gives null. Next comes a predefined
        /// style matched by name, then a style the style manager already holds. Only after that is
        /// a custom style built, so a style already registered is never rebuilt from Excel.
        /// </summary>
        public static ITdCellStyle GetCellStyle(ITableDesignManager iTableDesignManager, string iStyleName, bool iCreateIfNotExistsInExcel = false)
        {
            if(iTableDesignManager == null)
            {
                return null;
            }

            TdCellStylePredefined lPreStyle = TdCellStylePredefined.getStyleByAnalysisOfficeName(iStyleName);
            if(lPreStyle != null)
            {
                return lPreStyle.getDefaultStyle(iTableDesignManager);
            }

            if(iTableDesignManager.getStyleManager().hasStyle(iStyleName))
            {
                return iTableDesignManager.getStyleManager().getStyle(iStyleName);
            }

            return CreateCustomStyle(iTableDesignManager, iStyleName, iCreateIfNotExistsInExcel);
        }

        /// <summary>
        /// Converts an Excel OLE colour, read through its string form, to an AWT colour. Example:
        /// 255 gives red (R=255, G=0, B=0), because OLE colours keep red in the lowest byte. A
        /// negative parsed value returns iDefaultColor.
        /// </summary>
        private static awtColor getAWTColor(object iColorOLE, awtColor iDefaultColor)
        {
            int lOleColor = -1;
            int.TryParse(iColorOLE.ToString(), out lOleColor);
            if (lOleColor > -1)
            {
                oleColor lDotNetColor = ColorTranslator.FromOle(lOleColor);
                // ColorTranslator.FromOle yields an opaque colour, so the alpha handed to the AWT
                // colour is 255.
                return new awtColor(lDotNetColor.R, lDotNetColor.G, lDotNetColor.B, lDotNetColor.A);
            }

            return iDefaultColor;
        }

        /// <summary>
        /// Shows the format dialog modally, owned by the Office application window and inside a
        /// default WinForms DPI context. On OK it writes the chosen style to cStyleName, writes the
        /// chosen range to oFormatRange and returns true. On any other result cStyleName is
        /// unchanged, oFormatRange stays 0 and the method returns false.
        /// </summary>
        private bool GetStyleByUserInput(string iElementName, List<string> iScopeTexts, ref string cStyleName, out int oFormatRange)
        {            
            bool lReturnValue = false;
            oFormatRange = 0;
            using (new DefaultWinFormsDpiContextBlock())
            {
                using (var lTableFormatDialog = new EaTableFormatDialog(iElementName, cStyleName, 0, iScopeTexts))
                {
                    if (lTableFormatDialog.ShowDialog(new CrWin32Window(new IntPtr(CrSession.Instance.OfficeApplication.Hwnd))) == DialogResult.OK)
                    {
                        cStyleName = lTableFormatDialog.SelectedStyle;
                        oFormatRange = lTableFormatDialog.SelectedRange;
                        // The stored-exception check runs after both outputs are assigned. If it
                        // throws, the caller's style name has already been replaced.
                        EaSession.Instance.CheckThrowStoredException();
                        lReturnValue = true;
                    }
                }
            }
            return lReturnValue;
        }

        /// <summary>
        /// When Enabled changes, copies the command's Enabled value onto every entry. If any entry
        /// changed, a Values change is raised first, and then the original event reaches the base
        /// class. The nested call carries the Values flag, so it does not re-enter this loop.
        /// </summary>
        protected override void OnCommandChanged(CoCommandChangedEventArgs iE)
        {
            if (iE.ChangedProperty == CoeCommandChangedFlags.Enabled)
            {
                bool lRecalculateEnabledState = false;
                foreach (CoCommandValue lValue in Values)
                {
                    if (lValue.Enabled != Enabled)
                    {
                        lValue.Enabled = Enabled;
                        lRecalculateEnabledState = true;
                    }
                }

                if (lRecalculateEnabledState)
                {
                    OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
                }
            }
            base.OnCommandChanged(iE);
        }
    }
}
