/*
 * Turns an Excel-style formula typed for a grid cell into a table-design formula. Cell references
 * that map into the item grid become dynamic point, member or range variables, and other
 * references become static variables; each one is written into the formula text as a |<n>|
 * placeholder that indexes the variable list. GetFormulaContext is the entry point: it picks the
 * formula axis and line from the cell, calls ParseInput to lex the input and build variables
 * through the Create*Variable helpers, then builds the operation context from the head, the
 * variable list and the semantic point. A shared context-member list grows along the way, so
 * members excluded for one reference also apply to later ones. Invalid range definitions are
 * reported through the session messenger and stop the context from being built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Antlr.Runtime;
using java.util;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.FrameworkExt.XLFormulaParser.Grammar.Output;

namespace BiExcelBase.xllocal
{
    /// <summary>
    /// One instance serves one cell and one input formula, and the result of GetFormulaContext is
    /// cached in it, so a new formula needs a new parser.
    /// </summary>
    public class EaLocalFormulaParser
    {
        /// <summary>
        /// Read once from the culture that is current when the type is first used. ParseInput
        /// replaces any token equal to it with ',', so for a culture whose list separator is ';'
        /// the arguments reach the formula comma-separated.
        /// </summary>
        private static string ListSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

        /// <summary>
        /// Delegates with autocomplete off, so data-cell references resolve against the full point
        /// context rather than the line context.
        /// </summary>
        public EaLocalFormulaParser(ICrGridCell iGridCell, string iFormula, EaItemGrid iItemGrid) : this(iGridCell, iFormula, iItemGrid, false)
        {
        }

        /// <summary>
        /// Reads the table design manager from the item grid's grid at once, so iItemGrid must not
        /// be null. The variable list starts empty, and ParseInput clears it again before each
        /// parse.
        /// </summary>
        public EaLocalFormulaParser(ICrGridCell iGridCell, String iFormula, EaItemGrid iItemGrid, bool iAutoComplete)
        {
            this.mGridCell = iGridCell;
            this.mInputFormula = iFormula;
            this.mItemGrid = iItemGrid;
            this.mTableDesignManager = iItemGrid.Grid.GetTableDesignManager();
            this.mAutoComplete = iAutoComplete;
            this.mVarList = new ArrayList();
        }

        /// <summary>
        /// Builds the context on the first call that yields one and caches it. When ParseInput
        /// returns null after reporting a range error, nothing is cached and the next call parses
        /// again.
        /// </summary>
        public CrTdFormulaOperationContext GetFormulaContext()
        {
            if (this.mFormulaOperationContext == null)
            {
                // Rows is the default axis: the formula belongs to the row line when that line is
                // virtual, otherwise to the column line. mFormulaAxis and mFormulaLine must be set
                // here before ParseInput, which reads the axis.
                this.mFormulaAxis = TdAxis.ROWS;
                if (this.mGridCell.IsVirtualAxisLine(TdAxis.ROWS))
                {
                    this.mFormulaLine = this.mGridCell.GetTableDesignLineOnAxis(TdAxis.ROWS);
                }
                else
                {
                    this.mFormulaLine = this.mGridCell.GetTableDesignLineOnAxis(TdAxis.COLUMNS);
                    this.mFormulaAxis = TdAxis.COLUMNS;
                }
                ICrDataCell lDataCell = this.mGridCell as ICrDataCell;
                // Only an unlocked data cell whose result-set cell allows data entry counts as a
                // planning cell. Planning cells skip the black-list steps and reject range
                // references.
                bool isPlanningDataCell = lDataCell != null && lDataCell.RsDataCell.isDataEntryEnabled() && !lDataCell.IsLocked;
                // This list is passed on and grows: ParseInput and the black-list step below
                // append members to it, and each later lookup made with it excludes them.
                List<IQvCharacteristicMember> lFormulaContextMembers = CrTdOperationManager.GetContextMembers(this.mFormulaLine.getContext(), false);
                string lFormulaHead = this.ParseInput(lFormulaContextMembers, isPlanningDataCell);
                ITableDesignSemanticPoint lFormulaPoint;
                // A non-planning data cell takes its point from the data cell matched by its
                // context minus the formula line's members, and in autocomplete mode gets no point
                // at all. Other cells, planning cells included, take the address manager's point
                // at their grid position.
                if (lDataCell != null && !isPlanningDataCell)
                {
                    lFormulaPoint = this.mAutoComplete ? null : GetSemanticDataCell(lDataCell, lFormulaContextMembers);
                }
                else
                {
                    lFormulaPoint = mTableDesignManager.getAddressManager().getPoint(this.mGridCell.GridColumn, this.mGridCell.GridRow, true);
                }
                List lContextElements = lFormulaPoint != null ? lFormulaPoint.getContext().getContextElements() : null;
                // More than two context elements means the point carries members from the opposite
                // axis; for a data cell those are excluded and the point is resolved again.
                if (!isPlanningDataCell && lContextElements != null && lContextElements.size() > 2)
                {
                    lFormulaContextMembers.AddRange(CreateContextMemberBlackList(lFormulaPoint, lContextElements, this.mTableDesignManager.getQueryView()));
                    // The point is re-resolved only when a data cell exists and the member list is
                    // non-empty; a header cell keeps its original point.
                    if (lFormulaContextMembers.Count != 0 && lDataCell != null)
                    {
                        lFormulaPoint = GetSemanticDataCell(lDataCell, lFormulaContextMembers);
                    }
                }
                // A null head means ParseInput reported an error, so no context is built. The
                // creator operation is passed only when the formula line is virtual.
                if (lFormulaHead != null)
                {
                    ITableDesignOperationAddLine lCreatorOperation = this.mFormulaLine.isVirtual() ? this.mFormulaLine.getCreatorOperation() : null;
                    this.mFormulaOperationContext = new CrTdFormulaOperationContext(this.mItemGrid.Grid.GetTableDesignManager().getQueryView(), lCreatorOperation, lFormulaPoint, lFormulaHead, this.mVarList, this.mInputFormula, isPlanningDataCell, this.mGridCell);
                }
            }

            return this.mFormulaOperationContext;
        }

        /// <summary>
        /// Collects members of the semantic point whose characteristic sits on the axis opposite
        /// the formula axis, so lookups made with the returned list ignore them. One such member,
        /// the last one found among the point's own context members, is spared and kept off the
        /// list.
        /// </summary>
        private List<IQvCharacteristicMember> CreateContextMemberBlackList(ITableDesignSemanticPoint semanticPoint, List contextElements, IQueryView queryView)
        {
            List<IQvCharacteristicMember> contextMemberBlackList = new List<IQvCharacteristicMember>();

            // Legacy mode and virtual header members both yield an empty list, so callers exclude
            // nothing extra.
            if (new TableDesignConfiguration().UseLegacyModeForFormulaContext.Value)
            {
                return contextMemberBlackList;
            }

            // A header cell must be a CrHeaderCell2 here; the cast throws for any other header
            // implementation.
            if (this.mGridCell.CellType == CrGridCellType.HEADER
                && ((CrHeaderCell2)this.mGridCell).CharacteristicMember is TableDesignQvCharacteristicMemberVirtual)
            {
                return contextMemberBlackList;
            }

            IRestrictedModifiableList lGridCharacteristics;
            // The opposite axis is used: a column formula inspects row characteristics, and a row
            // formula inspects column characteristics.
            if (this.mFormulaAxis.Equals(TdAxis.COLUMNS))
            {
                lGridCharacteristics = queryView.getRowsAxis().getCharacteristics();
            }
            else
            {
                lGridCharacteristics = queryView.getColumnsAxis().getCharacteristics();
            }

            IQvCharacteristicMember lGridMemberOfFormulaPointCharacteristic = null;
            Iterator lGridCharacteristicsIterator = lGridCharacteristics.iterator();
            List<IQvCharacteristicMember> lFormulaPointContextMembers = CrTdOperationManager.GetContextMembers(semanticPoint.getContext(), false);
 
            // Every grid characteristic is checked against every context member, and the last
            // match wins. When nothing matches, the spared member stays null and every qualifying
            // element below is black-listed.
            while (lGridCharacteristicsIterator.hasNext())
            {
                IQvCharacteristic lGridCharacteristic = lGridCharacteristicsIterator.next() as IQvCharacteristic;

                foreach (IQvCharacteristicMember lFormulaPointContextMember in lFormulaPointContextMembers)
                {
                    if (lFormulaPointContextMember.getCharacteristic().Equals(lGridCharacteristic))
                    {
                        lGridMemberOfFormulaPointCharacteristic = lFormulaPointContextMember;
                    }
                }
            }

            // Adds each characteristic-member element, other than the spared one, whose
            // characteristic is on the opposite axis. Example: opposite axis Country then Region,
            // point context Country=DE, Region=North, Year=2020; Region=North is spared, so
            // Country=DE is added and Year=2020 is skipped.
            Iterator lEnumerator = contextElements.iterator();
            while (lEnumerator.hasNext())
            {
                TdContextElement pointContextElement = (TdContextElement)lEnumerator.next();
                if (pointContextElement.getContextType().Equals(TdContextType.CHARACTERISTIC_MEMBER) && !pointContextElement.getCharacteristicMember().Equals(lGridMemberOfFormulaPointCharacteristic))
                {
                    Iterator lGridCharacteristicsIterator2 = lGridCharacteristics.iterator();
                    while (lGridCharacteristicsIterator2.hasNext())
                    {
                        IQvCharacteristic lGridCharacteristic = lGridCharacteristicsIterator2.next() as IQvCharacteristic;
                        IQvCharacteristic elementCharacteristic = pointContextElement.getCharacteristicMember().getCharacteristic();

                        if (elementCharacteristic != null && elementCharacteristic.Equals(lGridCharacteristic))
                        {
                            contextMemberBlackList.Add(pointContextElement.getCharacteristicMember());
                        }
                    }
                }
            }

            return contextMemberBlackList;
        }

        /// <summary>
        /// Returns the formula head with resolved references replaced by |&lt;n&gt;| placeholders:
        /// an empty string for a null input, or null after an error message. Tokens of types 12, 13
        /// and 9 wait in lFromCell until the next token shows whether they start a range (type 50)
        /// or stand alone. Type 9 also sets isTmpStLitKeep, which makes a standalone reference
        /// outside the grid be copied as text instead of becoming a static variable.
        /// </summary>
        private String ParseInput(List<IQvCharacteristicMember> iContextMembers, bool isPlanningDataCell)
        {
            String lFormula = "";
            // Clearing restarts placeholder numbering at 0 for this parse.
            this.mVarList.clear();
            if (this.mInputFormula != null)
            {
                // Must run before lexing. It strips '$' from anchored whole-column and whole-row
                // ranges in the input, and the returned flags, numbered by range in order, let the
                // static-range branch restore the '$' later.
                Dictionary<int, bool> isStaticMatch = this.CheckInputOnStaticColumnRanges(ref this.mInputFormula);
                int lStaticMatchNr = 0;
                ExcelFormulaLexer lLexerCells;
                lLexerCells = new ExcelFormulaLexer(new ANTLRReaderStream(new StringReader(this.mInputFormula)));

                // The first token is read and discarded before the loop starts.
                lLexerCells.NextToken();
                String lFromCell = null;
                bool execStaticIf = false;
                bool isTmpStLitKeep = false;
                for (IToken lTmpToken = lLexerCells.NextToken(); lTmpToken.Type != CharStreamConstants.EndOfFile; lTmpToken = lLexerCells.NextToken())
                {
                    // Reference-like tokens are only remembered here; they are emitted when the
                    // following token arrives or after the loop ends.
                    if (lTmpToken.Type == 12 || lTmpToken.Type == 13 || lTmpToken.Type == 9)
                    {
                        lFromCell = lTmpToken.Text;
                        isTmpStLitKeep = lTmpToken.Type == 9;
                    }
                    else
                    {
                        //Should take into account static BiCS messages, string literals and cell references:

                        if (lFromCell != null)
                        {
                            // Type 50 after a pending reference makes it a range start. The next
                            // token is read at once as the range end, so the loop's own advance
                            // moves past it.
                            if (lTmpToken.Type == 50)
                            {
                                //evaluate range cells
                                IToken lRMinTmpToken = lLexerCells.NextToken();
                                // For a type 12 end, both ends are looked up in the item grid.
                                // Both inside gives a dynamic range variable, both outside gives
                                // two static variables joined by ':', and one inside with one
                                // outside is reported as invalid.
                                if (lRMinTmpToken.Type == 12)
                                {
                                    //bics range variables
                                    ICrGridCell lCellRangeStart = this.GetLocalGridCell(lFromCell);
                                    ICrGridCell lCellRangeEnd = this.GetLocalGridCell(lRMinTmpToken.Text);
                                    if (lCellRangeStart != null && lCellRangeEnd != null) //dynamic variable 
                                    {
                                        // Input-enabled target cells cannot hold range formulas,
                                        // so parsing aborts with null.
                                        if (isPlanningDataCell)
                                        {
                                            this.NotifyInvalidPlaningRangeDefinition();
                                            return null;
                                        }

                                        List<IQvCharacteristicMember> lCellRangeContext;
                                        IQvCharacteristic lRangeCharacteristic = this.GetRangeCharacteristic(lCellRangeStart, lCellRangeEnd, out lCellRangeContext);

                                        if (lRangeCharacteristic != null)
                                        {
                                            // Members already in the formula context are dropped
                                            // so that they are not repeated in the range
                                            // variable's context.
                                            lCellRangeContext = lCellRangeContext.Except<IQvCharacteristicMember>(iContextMembers).ToList<IQvCharacteristicMember>();
                                            if (this.mAutoComplete)
                                            {
                                                // take task context into account if AutoCompleteFormula is active
                                                ITableDesignContext lTaskContext = ((ITableDesignSemanticPoint)this.mTableDesignManager.getMatrix().getPoint(lCellRangeStart.GridColumn, lCellRangeStart.GridRow)).getLine(this.mFormulaAxis).getContext();
                                                lCellRangeContext = lCellRangeContext.Except<IQvCharacteristicMember>(CrTdOperationManager.GetContextMembers(lTaskContext, true)).ToList<IQvCharacteristicMember>();
                                            }

                                            lFormula += CreateBicsRangeVariable(lRangeCharacteristic, lCellRangeContext);
                                        }

                                        else
                                        {
                                            this.NotifyInvalidRangeDefinition();
                                            return null;
                                        }
                                    }
                                    else if (lCellRangeStart == null && lCellRangeEnd == null) // static variable
                                    {
                                        lFormula = lFormula + CreateStaticBicsVariable(lFromCell) + ":" + CreateStaticBicsVariable(lRMinTmpToken.Text);
                                    }
                                    else
                                    {
                                        this.NotifyInvalidRangeDefinition();
                                        return null;
                                    }
                                }
                                else if (lRMinTmpToken.Type == 13 || lRMinTmpToken.Type == 9)
                                {
                                    // static from excel range:
                                    lFormula = lFormula + CreateStaticBicsVariable(isStaticMatch[lStaticMatchNr] ? "$" + lFromCell : lFromCell) + ":" + CreateStaticBicsVariable(isStaticMatch[lStaticMatchNr] ? "$" + lRMinTmpToken.Text : lRMinTmpToken.Text);
                                    // The flag counter advances only on this branch, so one flag
                                    // from CheckInputOnStaticColumnRanges is consumed per static
                                    // range. When the current flag is true, a range 'A:A' that
                                    // came from '$A:$A' is rebuilt as static variables for '$A'
                                    // and '$A'.
                                    lStaticMatchNr++;
                                }

                                // continue lexer after :
                                lFromCell = null;
                                // continue skips the emission step below, so the ':' token itself
                                // is never appended; the range end was already consumed above.
                                continue;
                            }

                            // evaluate individual cells
                            ICrGridCell lCurrentCell = this.GetLocalGridCell(lFromCell);
                            // A standalone reference becomes dynamic only when it maps to a cell
                            // of this grid at a modifiable point. Data cells yield point
                            // variables, tuple element cells yield member variables, and
                            // everything else falls to the literal or static branches.
                            bool lIsIndividualModifiable = lCurrentCell != null && this.mTableDesignManager.getMatrix().isModifiablePoint(lCurrentCell.GridColumn, lCurrentCell.GridRow);
                            if (lCurrentCell is ICrDataCell && lIsIndividualModifiable)  //dynamic variable 
                            {
                                // The data cell is resolved here only to read its context elements
                                // for the black list; CreateBicsPointVariable resolves it again
                                // with the extended list.
                                ITableDesignSemanticDataCell lFormulaSemanticPoint = GetSemanticDataCell(lCurrentCell, iContextMembers);

                                // The black-listed members are added to iContextMembers itself, so
                                // they also shape every later variable and the caller's point
                                // lookup.
                                if (!isPlanningDataCell)
                                {
                                    iContextMembers.AddRange(CreateContextMemberBlackList(
                                        lFormulaSemanticPoint,
                                        ((dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticPoint)lFormulaSemanticPoint).getContext().getContextElements(),
                                        mTableDesignManager.getQueryView()));
                                }
                                lFormula += CreateBicsPointVariable(lCurrentCell, iContextMembers);
                            }
                            else if (lCurrentCell is ICrTupleElementCell && lIsIndividualModifiable)  //dynamic variable 
                            {
                                // membervariable for hierarchycolumnd
                                lFormula += CreateBicsMemberVariable(lCurrentCell, iContextMembers);
                            }
                            else if (isTmpStLitKeep) //static variable that should be added as a real literal-string                            
                            {
                                // Copied verbatim, so the reference text stays in the formula as
                                // written.
                                lFormula += lFromCell;

                            }
                            else
                            {
                                lFormula += CreateStaticBicsVariable(lFromCell);
                            }
                        }

                        // After any pending reference, the current token itself is emitted; a
                        // list-separator token is normalised to ','.
                        if (lTmpToken.Text.Equals(EaLocalFormulaParser.ListSeparator))
                        {
                            lFormula += ",";
                        }
                        else if (lTmpToken.Type == 49 /*strings*/)
                        {
                            // A type 49 token is copied, and the token after it is read
                            // immediately. A type 13 token there becomes the new pending
                            // reference; otherwise it is wrapped as a static variable and
                            // execStaticIf is set.
                            lFormula += lTmpToken.Text;
                            IToken lToken2 = lLexerCells.NextToken();
                            if(lToken2.Type == 13 || lTmpToken.Type == 9 )
                            {
                                lFromCell = lToken2.Text;
                                continue;
                            }

                            lFormula += this.CreateStaticBicsVariable(lToken2.Text);
                            execStaticIf = true;

                        }
                        else
                        {
                            lFormula += lTmpToken.Text;
                            // Once a static variable has followed a string, the next type 50 token
                            // pulls its successor in as a static variable too and clears the flag.
                            if (lTmpToken.Type == 50 & execStaticIf)
                            {
                                IToken lToken3 = lLexerCells.NextToken();
                                lFormula += this.CreateStaticBicsVariable(lToken3.Text);
                                execStaticIf = false;
                            }
                        }

                        // Clears the pending reference, which was emitted above if present.
                        lFromCell = null;
                    }
                }

                // A reference that ends the input has no following token, so it is resolved here
                // with the same rules as a standalone reference inside the loop.
                if (lFromCell != null)
                {
                    ICrGridCell lCurrentCell = GetLocalGridCell(lFromCell);
                    bool lIsModifiable = lCurrentCell != null && this.mTableDesignManager.getMatrix().isModifiablePoint(lCurrentCell.GridColumn, lCurrentCell.GridRow);
                    if (lCurrentCell is ICrDataCell && lIsModifiable)
                    {
                        ITableDesignSemanticDataCell formulaDataPoint = GetSemanticDataCell(lCurrentCell, iContextMembers);

                        if (!isPlanningDataCell)
                        {
                            iContextMembers.AddRange(CreateContextMemberBlackList(
                                formulaDataPoint,
                                ((dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticPoint)formulaDataPoint).getContext().getContextElements(),
                                mTableDesignManager.getQueryView()));
                        }
                        lFormula += CreateBicsPointVariable(lCurrentCell, iContextMembers);
                    }
                    else if ((lCurrentCell is ICrTupleElementCell) && lIsModifiable)
                    {
                        // membervariable for hierarchy column
                        lFormula += CreateBicsMemberVariable(lCurrentCell, iContextMembers);
                    }
                    else if (isTmpStLitKeep) //static variable that should be added as a real literal-string                            
                    {
                        lFormula += lFromCell;

                    }
                    else
                    {
                        lFormula += CreateStaticBicsVariable(lFromCell);
                    }
                }
            }

            // Each variable is appended to mVarList as it is emitted, so placeholders are numbered
            // in order of appearance: the first variable gives |<0>| and the next |<1>|.
            return lFormula;
        }
        
        /// <summary>
        /// Finds whole-column or whole-row ranges and records, by order of appearance, whether each
        /// is fully '$'-anchored, then removes the '$' signs from the anchored ones. Example:
        /// '=SUM($A:$B)+SUM(2:3)' gives {0: true, 1: false} and becomes '=SUM(A:B)+SUM(2:3)'.
        /// </summary>
        private Dictionary<int, bool> CheckInputOnStaticColumnRanges(ref string inputFormula)
        {
            Dictionary<int, bool> staticMatches = new Dictionary<int, bool>();
            MatchCollection allRangeMatches = FindRef.Matches(inputFormula);
            int nr = 0;
            foreach (Match rangMatch in allRangeMatches)
            {
                string lValueMatch = rangMatch.Value;
                staticMatches.Add(nr, FindStatic.IsMatch(lValueMatch));
                nr += 1;
            }

            // Matches are taken from mInputFormula, which ParseInput passes by ref, so both names
            // refer to the same text. Replace changes every occurrence of a matched range.
            foreach (Match staticMatch in FindStatic.Matches(this.mInputFormula))
            {
                string lValueMatch = staticMatch.Value;
                inputFormula = inputFormula.Replace(lValueMatch, lValueMatch.Replace("$", string.Empty));

            }
            return staticMatches;
        }

        /// <summary>
        /// Returns the characteristic that a one-dimensional range runs along, and sets
        /// ioConextMembers to the context both ends share. A two-dimensional range, no
        /// characteristic found, or ends whose remaining context differs all give null and a null
        /// list.
        /// </summary>
        private IQvCharacteristic GetRangeCharacteristic(ICrGridCell iStartCell, ICrGridCell iEndCell, out List<IQvCharacteristicMember> ioConextMembers)
        {
            
            ITableDesignManager lTableDesignManager = iStartCell.Grid.GetTableDesignManager();
            // it's not allowed to create a range of highlight characteristics
            // get a characteristic on fixed row axes (that can be a highlight!)
            IQvCharacteristic lCharacteristic = null;

            // check if it's 1D ranges        
            if (iStartCell.GridColumn == iEndCell.GridColumn) // ~ COL [Month] [2-5]
            {
                // find a dimension as reference than can be used for free context memebers
                for (int n = lTableDesignManager.getMatrix().getFixedColumnsCount() - 1; lCharacteristic == null && n >= 0; n--)
                {
                    ITableDesignLine lLine = lTableDesignManager.getMatrix().getLine(TdAxis.COLUMNS, n);
                    // Get first Characteristic from context
                    // returns null if there are no characteristicMembers
                    lCharacteristic = CrTdOperationManager.GetFirstCharacteristicFromContext(lLine.getContext(), false);
                }
            }
            else if (iStartCell.GridRow == iEndCell.GridRow) // ~ ROW [CTR, Acc, Cost, Rev] [Units]
            {
                // A single-row range searches the fixed row lines in the same last-to-first order.
                // A range that passes both tests, a single cell, takes the column branch.
                for (int n = lTableDesignManager.getMatrix().getFixedRowsCount() - 1; lCharacteristic == null && n >= 0; n--)
                {
                    ITableDesignLine lLine = lTableDesignManager.getMatrix().getLine(TdAxis.ROWS, n);
                    lCharacteristic = CrTdOperationManager.GetFirstCharacteristicFromContext(lLine.getContext(), false);
                }
            }

            if (lCharacteristic != null)
            {
                // Example: along Month, a start context of Year=2020, Month=Jan and an end context
                // of Year=2020, Month=May both leave Year=2020, so Month is returned with that
                // list. Year=2021 at the end would give null.
                List<IQvCharacteristicMember> lContextStart = CrTdOperationManager.GetPointContextMembers(lTableDesignManager.getMatrix().getPoint(iStartCell.GridColumn, iStartCell.GridRow), true);
                // remove the range characteristic as this would be redundant.
                lContextStart.RemoveAll(x => x.getCharacteristic() == lCharacteristic);

                // RemoveAll compares characteristics by reference, while the Except checks below
                // use Equals.
                List<IQvCharacteristicMember> lContextEnd = CrTdOperationManager.GetPointContextMembers(lTableDesignManager.getMatrix().getPoint(iEndCell.GridColumn, iEndCell.GridRow), true);
                // remove the range characteristic as this would be redundant.
                lContextEnd.RemoveAll(x => x.getCharacteristic() == lCharacteristic);

                // start and end must share the same additional context members
                if (!lContextStart.Except(lContextEnd).Any() && !lContextEnd.Except(lContextStart).Any())
                {
                    // The start end's reduced list is handed out as the shared context.
                    ioConextMembers = lContextStart;
                    return lCharacteristic;
                }

            }

            ioConextMembers = null;
            return null;
        }

        /// <summary>
        /// Posts an error with a fixed message id to the session messenger. Callers return null
        /// right after it, which keeps GetFormulaContext from building a context.
        /// </summary>
        private void NotifyInvalidRangeDefinition()
        {
            int lMessageId = 118001;
            CoMessengerConfig lMessengerConfig = new CoMessengerConfig(CoeMessageType.Error, lMessageId);
            CnSession.Instance.Messenger.Add(lMessengerConfig);
        }

        /// <summary>
        /// Reports the plan-range rule as an error; the text is looked up by key with the given
        /// fallback.
        /// </summary>
        void NotifyInvalidPlaningRangeDefinition()
        {
            CoMessengerConfig lMessengerConfig = new CoMessengerConfig(CoeMessageType.Error, 
                CoLanguageOptions.GetLocalizedText(key: "msg.TD.Formula.PlanRange", fallbackText: "Invalid range definition. Formulas with Ranges can't be created for input-enabled data cells. A refresh will clear this formula."));
            CnSession.Instance.Messenger.Add(lMessengerConfig);
        }

        /// <summary>
        /// Matches only fully anchored whole-column or whole-row ranges such as '$A:$C' or '$2:$5';
        /// a mixed form like '$A:C' does not match.
        /// </summary>
        private static readonly Regex FindStatic = new Regex("[$][A-Za-z]+:[$][A-Za-z]+|[$][\\d]+:[$][\\d]+");
        /// <summary>
        /// Matches whole-column and whole-row ranges with or without '$'. Ranges mixing letters and
        /// digits, such as 'A1:B2', do not match, so cell ranges get no flag.
        /// </summary>
        private static readonly Regex FindRef = new Regex("[A-Za-z]+:[A-Za-z]+|[\\d]+:[\\d]+|[$][A-Za-z]+:[$][A-Za-z]+|[$][\\d]+:[$][\\d]+");
        /// <summary>
        /// Asks the formula manager for a range variable over the characteristic and context,
        /// stores it and returns its placeholder. With two variables already listed, the new one is
        /// '|&lt;2&gt;|'.
        /// </summary>
        private String CreateBicsRangeVariable(IQvCharacteristic iCharacteristic, List<IQvCharacteristicMember> iRangeContext)
        {
            ITableDesignFormulaVariable lTmpVariabel = this.mTableDesignManager.getFormulaManager().createRangeVariable(iCharacteristic, iRangeContext.ToArray());
            mVarList.add(lTmpVariabel);

            return "|<" + (this.mVarList.size() - 1) + ">|";
        }

        /// <summary>
        /// Resolves the data cell again from the given context list and stores its formula
        /// variable; GetSemanticDataCell must find a cell, as its result is dereferenced here.
        /// </summary>
        private String CreateBicsPointVariable(ICrGridCell iCell, List<IQvCharacteristicMember> iFormulaContextMembers)
        {
            ITableDesignSemanticDataCell lTmpSemanticPoint = GetSemanticDataCell(iCell, iFormulaContextMembers);
            mVarList.add(lTmpSemanticPoint.toFormulaVariable());

            return "|<" + (this.mVarList.size() - 1) + ">|";
        }

        /// <summary>
        /// Important Note: If iCell is created from selection e.g. in Excel the context is definitely wrong. Its more a snapshot of the situation when the cell which creates the sematic points its surrounded by was created.
        /// Thats why you have to proof once the context every time it could be affected. I.e. context is full of contextelements or is something inconsistent...
        /// criteria when to do so has to be found 
        /// </summary>
        private ITableDesignSemanticDataCell GetSemanticDataCell(ICrGridCell iCell, List<IQvCharacteristicMember> iFormulaContextMembers = null)
        {
            ITableDesignMatrix lMatrix = mTableDesignManager.getMatrix();
            ITableDesignPoint rangeformulaPoint = lMatrix.getPoint(iCell.GridColumn, iCell.GridRow);
            // In autocomplete mode only the line on the formula axis supplies the context;
            // otherwise the full point context does. Both casts need the matrix point to be a
            // semantic point.
            ITableDesignContext formulaContext = this.mAutoComplete ? ((ITableDesignSemanticPoint)rangeformulaPoint).getLine(mFormulaAxis).getContext() : ((ITableDesignSemanticPoint)rangeformulaPoint).getContext();

            // get context members
            List<IQvCharacteristicMember> itemContextMemberList = CrTdOperationManager.GetContextMembers(formulaContext, true);

            if (iFormulaContextMembers != null)
            {
                // Supplied members, black-listed ones included, are removed. Example: point
                // context Year=2020, Product=P1, Country=DE minus Country=DE looks up the data
                // cell by Year=2020 and Product=P1.
                itemContextMemberList = itemContextMemberList.Except(iFormulaContextMembers).ToList();
            }

            //dynamic variable 
            IQvCharacteristicMember[] itemContextMembers = new IQvCharacteristicMember[itemContextMemberList.Count];
            itemContextMemberList.CopyTo(itemContextMembers);

            return lMatrix.getDataCell(itemContextMembers);
        }

        /// <summary>
        /// Returns an empty string, storing no variable, when the cell isn't a tuple element cell
        /// or the manager returns no variable. The attribute is passed only for attribute cells;
        /// otherwise it is null.
        /// </summary>
        private string CreateBicsMemberVariable(ICrGridCell iCell, List<IQvCharacteristicMember> iFormulaContextMembers)
        {
            ITableDesignFormulaVariable lVariable = null;

            if (iCell is ICrTupleElementCell)
            {
                ICrTupleElementCell lTupleElementCell = (ICrTupleElementCell)iCell;
                IQvAttribute lAttribute = null;
                if (lTupleElementCell is ICrTupleAttributeCell)
                {
                    lAttribute = ((ICrTupleAttributeCell)lTupleElementCell).Attribute;
                }

                // The presentation may still be null here; GetCellPresentation only logs that
                // case.
                Presentation lPresentation = this.GetCellPresentation(lTupleElementCell);

                lVariable = this.mTableDesignManager
                    .getFormulaManager().createMemberVariable(lTupleElementCell.CharacteristicMember, lPresentation, lAttribute);
            }

            if (lVariable != null)
            {
                mVarList.add(lVariable);
                return "|<" + (this.mVarList.size() - 1) + ">|";
            }

            return string.Empty;
        }

        /// <summary>
        /// When the cell has no presentation, falls back to the characteristic's result-set
        /// presentations, taking the entry at the cell's grid column. Example: GridColumn 1 with
        /// three presentations takes the second, while GridColumn 3 finds none.
        /// </summary>
        private Presentation GetCellPresentation(ICrTupleElementCell tupleElementCell)
        {
            var presentation = tupleElementCell.Presentation;

            if (presentation == null
                    && tupleElementCell.Characteristic != null
                    && tupleElementCell.IsHierarchyCell
                    && tupleElementCell.TitleState != null
                    && tupleElementCell.Characteristic.getAxis().isHierarchyActive())
            {
                var presentations = tupleElementCell.Characteristic?.getResultSetPresentations();

                if (presentations != null && presentations.size() > tupleElementCell.GridColumn)
                {
                    presentation = presentations.get(tupleElementCell.GridColumn) as Presentation;
                    CoLogger.Write($"The null presentation was set to cell {tupleElementCell.Text}[{tupleElementCell.GridColumn}, {tupleElementCell.GridRow}]. Now presentation" +
                        $"is retrieved as [{presentation}] for this cell based on characteristic."
                        , CoLogger.Severity.Verbose);
                }
            }

            // Logged as an error but still returned as null.
            if (presentation == null)
            {
                CoLogger.Write($"The presentation of cell {tupleElementCell.Text}[{tupleElementCell.GridColumn}, {tupleElementCell.GridRow}] could not be obtained. " +
                    "This will result in null reference exception, during Td formula creation based on this cell value as reference."
                    , CoLogger.Severity.Error);
            }

            return presentation;
        }

        /// <summary>
        /// Wraps reference or range text as a static variable and returns its placeholder. If the
        /// manager returns null, nothing is stored and an empty string is returned, so the text
        /// does not appear in the formula.
        /// </summary>
        private string CreateStaticBicsVariable(string formula)
        {
            ITableDesignFormulaVariable lVariable = null;

            lVariable = this.mTableDesignManager.getFormulaManager().createStaticVariable(0, 0, formula);

            if (lVariable != null)
            {
                mVarList.add(lVariable);
                return "|<" + (this.mVarList.size() - 1) + ">|";
            }

            return string.Empty;
        }

        /// <summary>
        /// Maps an Excel reference on the active sheet to a cell of this grid, or returns null when
        /// the grid has no range or the reference does not overlap it. The column comes from the
        /// reference's P and the row from its Q. Example: a grid range starting at column 3, row 5
        /// and a reference at column 6, row 9 give getCell(3, 4); a dependent grid with 2 fixed
        /// columns gives getCell(5, 4).
        /// </summary>
        private ICrGridCell GetLocalGridCell(String iCellReference)
        {
            IRange lRange = EaSession.Instance.ActiveWbApplication.Workbook.ActiveSheet.GetRange(iCellReference);

            EaRange lEaRange = new EaRange();
            lEaRange.CreateFromXlRange(lRange, EaSession.Instance.ActiveWbApplication);
            if (this.mItemGrid.EaRange != null && lEaRange.Overlaps(this.mItemGrid.EaRange))
            {
                int lCol = lEaRange.P.Col;
                if (mItemGrid.IsDependent)
                {
                    lCol += this.mItemGrid.Grid.getFixedColumnsCount();
                }

                int lRow = lEaRange.Q.Row;

                return this.mItemGrid.Grid.getCell(lCol - this.mItemGrid.EaRange.P.Col, lRow - this.mItemGrid.EaRange.P.Row);
            }

            return null;
        }

        /// <summary>
        /// The cell the formula is entered for; it decides the formula axis, the formula line and
        /// whether planning rules apply.
        /// </summary>
        private ICrGridCell mGridCell;

        /// <summary>
        /// Overwritten during parsing with the '$' removed from anchored whole-column and whole-row
        /// ranges.
        /// </summary>
        private String mInputFormula;

        private EaItemGrid mItemGrid;

        /// <summary>
        /// Set by GetFormulaContext before parsing. It decides the opposite axis for black lists
        /// and the line used in autocomplete lookups.
        /// </summary>
        private TdAxis mFormulaAxis;

        private ITableDesignSemanticLineModifiable mFormulaLine;

        /// <summary>
        /// When set, data cells resolve by line context, and the entered cell's own data point is
        /// not looked up.
        /// </summary>
        private bool mAutoComplete;

        private ITableDesignManager mTableDesignManager;

        /// <summary>
        /// Cache for GetFormulaContext; it stays null while parsing fails.
        /// </summary>
        private CrTdFormulaOperationContext mFormulaOperationContext;

        /// <summary>
        /// Variables in placeholder order: an entry's index in this list is the n in '|&lt;n&gt;|'.
        /// </summary>
        private ArrayList mVarList;
    }
}
