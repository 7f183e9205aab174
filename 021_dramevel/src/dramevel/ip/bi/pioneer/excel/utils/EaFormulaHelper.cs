/*
 * Turns cells of a query result grid into spreadsheet formula text. GetCellFormulaAsFormulaCell
 * chooses a formula kind for each cell type and stores its parameters in an EaGridFormulaCell.
 * GetFormula then dispatches on that kind to builders that escape the parameters and assemble
 * strings such as =SAPGetData(...) or =SAPGetMember(...), with mDp's key string as the first
 * argument. When external keys are requested, the builders use mCache to resolve internal keys
 * into members and render their preferred key presentation. Length checks against mExcelLimits
 * prefix a leading apostrophe, so the spreadsheet keeps the text instead of evaluating it, and
 * post an error message to the session messenger. Static helpers collect the measure and members
 * that select a data cell, and escape or unescape dimension and member strings.
 */
using java;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionI;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace dramevel.ip.bi.pioneer.excel.utils
{
    /// <summary>
    /// One instance is bound to a single mDp and its cache, so formulas built by it always name
    /// that provider's key.
    /// </summary>
    public class EaFormulaHelper
    {

        /// <summary>
        /// Supplies the query view in the constructor and Key.StringValue, which every builder
        /// places as the first formula argument.
        /// </summary>
        ICrDataProvider mDp = null;

        /// <summary>
        /// Holds the three limits read here: FormulaMaxArgumentLength for packing members,
        /// FormulaArgumentMaxLength per argument, and FormulaMaxContentLength for the whole
        /// formula.
        /// </summary>
        EaExcelLimits mExcelLimits = null;
        /// <summary>
        /// Stays null when the provider has no query view. The data and scaling builders read it
        /// for every member, and the external-key paths use it to turn stored internal keys back
        /// into members.
        /// </summary>
        CrResultSetCache mCache = null;

        /// <summary>
        /// Computed once and passed to each new EaGridFormulaCell, to EscapeFormulaMember, where it
        /// enables the "\#" and "\##" pass-through, and to CrResultSetCache.GetMemberKey.
        /// </summary>
        bool mIsHanaDataSource = false;

        public EaFormulaHelper(EaExcelLimits iExcelLimits, ICrDataProvider iDp)
        {
            mExcelLimits = iExcelLimits;
            mDp = iDp;
            // This runs before the null check below, so it is given CrQueryView even when that is
            // null.
            mIsHanaDataSource = CrResultSetCache.IsHanaDataSource(iDp.CrQueryView);
            if (mDp.CrQueryView != null)
            {
                // Gets the query view's existing result-set cache or creates one, so later key
                // lookups share it.
                mCache = mDp.CrQueryView.GetCreateResultSetCache();
            }
        }

        /// <summary>
        /// Two steps: build the parameter object, then render it with iIgnoreMixedCompPresentation
        /// set to false.
        /// </summary>
        public string GetCellFormulaAsString(ICrGridCell iCell, bool iUseExternalKey)
        {
            // A null formula cell, which some branches below return, gives a null string.
            return GetFormula(GetCellFormulaAsFormulaCell(iCell), iUseExternalKey, false);
        }

        /// <summary>
        /// Branches are tried in order, and the first match decides: virtual cells, data cells,
        /// attribute cells, tuple element cells, title cells, scaling cells with a tuple, then
        /// plain cells that anchor both a row and a column span. The result is null for a data cell
        /// without RsDataCell, a title cell that is neither an attribute nor a characteristic cell,
        /// and any cell matching no branch.
        /// </summary>
        public EaGridFormulaCell GetCellFormulaAsFormulaCell(ICrGridCell iCell)
        {
            EaGridFormulaCell lFormulaCell = null;
            if (iCell.IsVirtual)
            {
                // A virtual cell becomes a text cell with no text, whatever its other type.
                lFormulaCell = new EaGridFormulaCell(mIsHanaDataSource);
                lFormulaCell.SetTextCell(null);
            }
            else if (iCell is ICrDataCell)
            {
                ICrDataCell lCrDataCell = (ICrDataCell)iCell;
                // Data cells delegate to the data-cell path, which derives the selection from the
                // result-set cell's row and column tuples.
                if (lCrDataCell.RsDataCell != null)
                {
                    lFormulaCell = GetCellValueFormulaAsFormulaCell(lCrDataCell.RsDataCell);
                }
            }
            else if (iCell is ICrTupleAttributeCell)
            {
                ICrTupleAttributeCell lCrAttributeCell = (ICrTupleAttributeCell)iCell;
                // Non-total attribute cells render an attribute-specific presentation string,
                // built from the attribute name and a suffix.
                if (!lCrAttributeCell.IsTotal)
                {
                    string lPresentatation = null;
                    string lAttributeName = null;
                    if (lCrAttributeCell.Attribute != null)
                    {
                        // The name comes from the attribute itself when one is set. Otherwise it
                        // comes from the title state, but only for a universal hierarchy.
                        lAttributeName = lCrAttributeCell.Attribute.getName();
                    }
                    else if (lCrAttributeCell.TitleState.getTitleStateType().isUniversalHierarchy())
                    {
                        lAttributeName = lCrAttributeCell.TitleState.getAttributeName();
                    }

                    // If neither source supplied a name, lAttributeName stays null, and C#
                    // concatenation yields just "_Key" or "_Text". Example: attribute COLOR with a
                    // key presentation gives "COLOR_Key".
                    if (lCrAttributeCell.Presentation == null)
                    {
                        // A missing presentation is treated like a key presentation.
                        lPresentatation = lAttributeName + "_Key";
                    }
                    else if (lCrAttributeCell.Presentation.isKeyPresentation())
                    {
                        lPresentatation = lAttributeName + "_Key";
                    }
                    else
                    {
                        lPresentatation = lAttributeName + "_Text";
                    }

                    lFormulaCell = new EaGridFormulaCell(mIsHanaDataSource);
                    // Member info is set only when both members exist. Otherwise the new cell is
                    // returned without a member setting.
                    if (lCrAttributeCell.CrQvCharacteristicMember != null && lCrAttributeCell.AttributeMember != null)
                    {
                        lFormulaCell.SetSAPGetMemberInfo((IQvCharacteristicMember)lCrAttributeCell.CrQvCharacteristicMember.CharacteristicMember, lPresentatation);
                    }
                }
                else
                {
                    // Total attribute cells use the plain "Text"/"Key" strings instead of the
                    // attribute-suffixed form.
                    string lPresentation = "Text";
                    if (lCrAttributeCell.Presentation != null && lCrAttributeCell.Presentation.isKeyPresentation())
                    {
                        lPresentation = "Key";
                    }

                    // For the overall result, the member and presentation come from the tuple's
                    // first element, not from the cell.
                    if (lCrAttributeCell.IsTotal && lCrAttributeCell.Tuple.isOverallResult())
                    {
                        Presentation lPresentation1 = null;
                        IRsAxisTupleElement lRsAxisTupleElement = lCrAttributeCell.Tuple.getElement(0);
                        IUnmodifiableList lDimPresentations = ((IMdInfoObject)lRsAxisTupleElement.getCharacteristic()).getPresentations();
                        // Result-set presentations of the characteristic take priority. The
                        // characteristic's general presentation list is used only when the
                        // result-set list is null or empty.
                        java.util.List lResultSetPresentations = ((ICharacteristic)lRsAxisTupleElement.getCharacteristic()).getPresentationsForType(PresentationType.RESULT_SET);
                        if (lResultSetPresentations != null && lResultSetPresentations.size() > 0)
                        {
                            lPresentation1 = lResultSetPresentations.get(0) as Presentation;
                        }
                        else if (lDimPresentations != null && lDimPresentations.size() > 0)
                        {
                            lPresentation1 = lDimPresentations.get(0) as Presentation;
                        }

                        // A key presentation here can switch "Text" to "Key". It never switches
                        // "Key" back to "Text".
                        if (lPresentation1.isKeyPresentation())
                        {
                            lPresentation = "Key";
                        }

                        lFormulaCell = new EaGridFormulaCell(mIsHanaDataSource);
                        lFormulaCell.SetSAPGetMemberInfo(lRsAxisTupleElement.getCharacteristicMember(), lPresentation);
                    }
                    else
                    {
                        // Other totals take the member from the cell's own characteristic member.
                        lFormulaCell = new EaGridFormulaCell(mIsHanaDataSource);
                        lFormulaCell.SetSAPGetMemberInfo((IQvCharacteristicMember)lCrAttributeCell.CrQvCharacteristicMember.CharacteristicMember, lPresentation);
                    }
                }
            }
            else if (iCell is ICrTupleElementCell)
            {
                ICrTupleElementCell lCrTupleElementCell = (ICrTupleElementCell)iCell;
                // Same default as the other branches: "Text" unless the cell's presentation is a
                // key presentation.
                string lPresentation = "Text";
                if (lCrTupleElementCell.Presentation != null && lCrTupleElementCell.Presentation.isKeyPresentation())
                {
                    lPresentation = "Key";
                }

                // The hierarchy-node check comes first, so a hierarchy node that is also a total
                // still uses its own member.
                if (lCrTupleElementCell.CrQvCharacteristicMember != null && lCrTupleElementCell.CrQvCharacteristicMember.CharacteristicMember != null && lCrTupleElementCell.CrQvCharacteristicMember.CharacteristicMember.getType() == MemberType.HIERARCHY_NODE)
                {
                    lFormulaCell = new EaGridFormulaCell(mIsHanaDataSource);
                    lFormulaCell.SetSAPGetMemberInfo((IQvCharacteristicMember)(lCrTupleElementCell.CrQvCharacteristicMember).CharacteristicMember, lPresentation);
                }
                else if (lCrTupleElementCell != null && lCrTupleElementCell.IsTotal && lCrTupleElementCell.Tuple != null && lCrTupleElementCell.Tuple.isOverallResult())
                {
                    Presentation lPresentation1 = null;
                    IRsAxisTupleElement lRsAxisTupleElement = lCrTupleElementCell.Tuple.getElement(0);
                    IUnmodifiableList lDimPresentations = ((IMdInfoObject)lRsAxisTupleElement.getCharacteristic()).getPresentations();
                    java.util.List lResultSetPresentations = ((ICharacteristic)lRsAxisTupleElement.getCharacteristic()).getPresentationsForType(PresentationType.RESULT_SET);
                    if (lResultSetPresentations != null && lResultSetPresentations.size() > 0)
                    {
                        lPresentation1 = lResultSetPresentations.get(0) as Presentation;
                    }
                    else if (lDimPresentations != null && lDimPresentations.size() > 0)
                    {
                        lPresentation1 = lDimPresentations.get(0) as Presentation;
                    }

                    if (lPresentation1.isKeyPresentation())
                    {
                        lPresentation = "Key";
                    }

                    lFormulaCell = new EaGridFormulaCell(mIsHanaDataSource);
                    lFormulaCell.SetSAPGetMemberInfo(lRsAxisTupleElement.getCharacteristicMember(), lPresentation);
                }
                else
                {
                    // Any other tuple element gets a formula cell. New-line cells and cells
                    // without a characteristic member get it without member info.
                    lFormulaCell = new EaGridFormulaCell(mIsHanaDataSource);
                    if (lCrTupleElementCell.CrQvCharacteristicMember != null && (lCrTupleElementCell.IsNewLineCell == false))
                    {
                        lFormulaCell.SetSAPGetMemberInfo((IQvCharacteristicMember)lCrTupleElementCell.CrQvCharacteristicMember.CharacteristicMember, lPresentation);
                    }
                }
            }
            else if (iCell is ICrTitleCell)
            {
                // Attribute title cells are excluded here and handled in the else branch.
                if (!(iCell is ICrTitleAttributeCell))
                {
                    ICrCharacteristicCell lCharacteristicCell = iCell as ICrCharacteristicCell;
                    if (lCharacteristicCell != null)
                    {
                        lFormulaCell = new EaGridFormulaCell(mIsHanaDataSource);
                        // The empty attribute name makes PrepareSAPGetDimensionInfo emit the
                        // "Name" form of the formula.
                        lFormulaCell.SetSAPGetDimensionInfo(lCharacteristicCell.CrQvCharacteristic.GetName(), "");
                    }
                }
                else
                {
                    ICrTitleAttributeCell lCrTitleAttributeCell = (ICrTitleAttributeCell)iCell;
                    lFormulaCell = new EaGridFormulaCell(mIsHanaDataSource);
                    // The characteristic name and attribute name together make the "Attribute"
                    // form of SAPGetDimensionInfo.
                    string lCharacteristicName = lCrTitleAttributeCell.CrQvCharacteristic.GetName();
                    string lAttributeName = null;
                    if (lCrTitleAttributeCell.Attribute != null)
                    {
                        // Same name lookup as for attribute data cells: the attribute itself, else
                        // the title state for a universal hierarchy only.
                        lAttributeName = lCrTitleAttributeCell.Attribute.getName();
                    }
                    else if (lCrTitleAttributeCell.TitleState.getTitleStateType().isUniversalHierarchy())
                    {
                        lAttributeName = lCrTitleAttributeCell.TitleState.getAttributeName();
                    }

                    lFormulaCell.SetSAPGetDimensionInfo(lCharacteristicName, lAttributeName);
                }
            }
            else if (iCell is ICrScalingCell && ((ICrScalingCell)iCell).Tuple != null)
            {
                // Scaling cells read their selection with totals excluded and no dimension filter,
                // so result members never appear in the scaling formula.
                IRsAxisTuple lRsAxisTuple = ((ICrScalingCell)iCell).Tuple;
                IInfoObjectMember lCharacteristicMember;
                List<IQvCharacteristicMember> oDimMembers = null;
                GetSelectionFromAxisTuple(lRsAxisTuple, true, null, out lCharacteristicMember, out oDimMembers);
                lFormulaCell = new EaGridFormulaCell(mIsHanaDataSource);
                // A scaling cell on a virtual axis line gets an empty text cell, even though its
                // selection was already computed.
                if (iCell.IsVirtualAxisLine(TdAxis.getAxis(iCell.AxisName)))
                {
                    lFormulaCell.SetTextCell(null);
                }
                else
                {
                    lFormulaCell.SetSAPGetScalingInfo(lCharacteristicMember, oDimMembers);
                }
            }
            else if (iCell.IsColumnSpanAnchor && iCell.IsRowSpanAnchor)
            {
                // The leading apostrophe makes the spreadsheet show the text literally, even if it
                // starts with "=".
                string lText = "'" + iCell.Text;
                if (lText != null)
                {
                    // CRLF is normalised to LF first, so the wrap check catches both line-ending
                    // styles. Example: "a\r\nb" becomes "'a\nb", and the cell is marked wrapped.
                    lText = lText.Replace("\r\n", "\n");
                    if (lText.Contains("\n"))
                    {
                        // Side effect on the grid cell itself: a multi-line text sets its
                        // IsTextWrapped flag.
                        iCell.IsTextWrapped = true;
                    }
                }

                lFormulaCell = new EaGridFormulaCell(mIsHanaDataSource);
                lFormulaCell.SetTextCell(lText);
            }
            return lFormulaCell;
        }

        /// <summary>
        /// Rendering step for a result-set cell that has no grid cell wrapping it.
        /// </summary>
        public string GetCellValueFormulaAsString(IRsDataCell iDataCell, bool iUseExternalKey)
        {
            return GetFormula(GetCellValueFormulaAsFormulaCell(iDataCell), iUseExternalKey, false);
        }

        public EaGridFormulaCell GetCellValueFormulaAsFormulaCell(IRsDataCell iDataCell)
        {
            IInfoObjectMember lCharacteristicMember = null;
            List<IQvCharacteristicMember> lDimMembers = null;

            // The default overload keeps totals and all dimensions, so a data formula names every
            // member of both tuples.
            GetSelectionFromDataCell(iDataCell, out lCharacteristicMember, out lDimMembers);
            EaGridFormulaCell lFormulaCell = new EaGridFormulaCell(mIsHanaDataSource);
            // Stores the measure and the member list. GetSAPDataFormula later reads them back from
            // mParameters[0] and mParameters[1].
            lFormulaCell.SetSAPGetDataInfo(lCharacteristicMember, lDimMembers);
            return lFormulaCell;
        }

        /// <summary>
        /// Gets the measure and the members that select the given data cell
        /// </summary>
        public static void GetSelectionFromDataCell(IRsDataCell iDataCell, out IInfoObjectMember oMeasure, out List<IQvCharacteristicMember> oMembers)
        {
            // Passing false and null means result members are kept and no dimension is filtered
            // out.
            GetSelectionFromDataCell(iDataCell, false, null, out oMeasure, out oMembers);
        }

        /// <summary>
        /// Gets the measure and the members that select the given data cell
        /// </summary>
        public static void GetSelectionFromDataCell(IRsDataCell iDataCell, bool iExcludeTotals, Hashtable iIncludeDimensions, out IInfoObjectMember oMeasure, out List<IQvCharacteristicMember> oMembers)
        {
            // oMembers is always a new list, so callers get an empty list rather than null when no
            // tuple has members.
            oMeasure = null;
            oMembers = new List<IQvCharacteristicMember>();
            IInfoObjectMember lMeasureFromTuple = null;
            List<IQvCharacteristicMember> lMembersFromTuple = null;

            // The row tuple is read first, so row members come before column members in oMembers.
            GetSelectionFromAxisTuple(iDataCell.getAxisTuple(Axis.ROWS), iExcludeTotals, iIncludeDimensions, out lMeasureFromTuple, out lMembersFromTuple);
            if (lMeasureFromTuple != null)
            {
                // A measure found on the row tuple is kept unless the column tuple also has one.
                oMeasure = lMeasureFromTuple;
            }
            oMembers.AddRange(lMembersFromTuple);

            // Get data from tuple
            lMeasureFromTuple = null;
            // Both outputs are reset before the second call, so a measure from the row tuple is
            // never mistaken for a column measure.
            lMembersFromTuple = null;
            GetSelectionFromAxisTuple(iDataCell.getAxisTuple(Axis.COLUMNS), iExcludeTotals, iIncludeDimensions, out lMeasureFromTuple, out lMembersFromTuple);
            if (lMeasureFromTuple != null)
            {
                // When both tuples carry a keyfigure member, the column measure wins.
                oMeasure = lMeasureFromTuple;
            }

            oMembers.AddRange(lMembersFromTuple);

            // If there was no keyfigure on one of the tuples, get it from the select
            if (oMeasure == null)
            {
                // Fallback when neither axis holds the measure: scan the query view's
                // characteristics for the keyfigure structure.
                for (int i = 0, count = iDataCell.getQueryView().getCharacteristicsExt().size(); i < count; i++)
                {
                    IQvCharacteristic lDimChar = (IQvCharacteristic)iDataCell.getQueryView().getCharacteristicsExt().get(i);

                    if (lDimChar is IMdStructure && ((IMdStructure)lDimChar).containsKeyfigures())
                    {
                        // Only a single-member selection names one measure. With any other
                        // selection oMeasure stays null.
                        if (lDimChar.getSelectionState().isSingleMemberSelection())
                        {
                            oMeasure = lDimChar.getSelectionState().getSingleMember();
                        }
                        // The loop stops at the first keyfigure structure, whether or not it
                        // produced a measure.
                        break;
                    }
                }
            }


        }
        /// <summary>
        /// Internal help function 
        /// </summary>
        public static void GetSelectionFromAxisTuple(IRsAxisTuple lRsAxisTuple, bool iExcludeTotals, Hashtable iIncludeDimensions, out IInfoObjectMember oMeasure, out List<IQvCharacteristicMember> oMembers)
        {
            // A null tuple yields a null measure and an empty list.
            oMeasure = null;
            oMembers = new List<IQvCharacteristicMember>();
            if (lRsAxisTuple != null)
            {
                for (int i = 0, count = lRsAxisTuple.size(); i < count; i++)
                {
                    IQvCharacteristicMember lCharMember = lRsAxisTuple.getElement(i).getCharacteristicMember();
                    //omit total members
                    if (iExcludeTotals && lCharMember.getType().isResult())
                    {
                        // Result members are skipped only when iExcludeTotals is set, as for
                        // scaling cells.
                        continue;
                    }

                    // The member's characteristic decides whether the member is the measure or a
                    // selecting member.
                    IQvCharacteristic lDimChar = lCharMember.getCharacteristic();

                    if (lDimChar is IMdStructure && ((IMdStructure)lDimChar).containsKeyfigures())
                    {
                        // A keyfigure-structure member is the measure, and if several appear the
                        // last one wins. It is never added to oMembers.
                        oMeasure = lCharMember;
                    }
                    else if (iIncludeDimensions == null)
                    {
                        // With no filter, every non-keyfigure member is added.
                        oMembers.Add(lCharMember);
                    }
                    else if (iIncludeDimensions.Contains(lDimChar.getName()))
                    {
                        // With a filter, Hashtable.Contains checks the keys, so dimension names
                        // must be the table's keys. Example: a table keyed by "REGION" keeps only
                        // members of REGION.
                        oMembers.Add(lCharMember);
                    }
                }
            }


        }

        /// <summary>
        /// Dispatches on the stored formula type. A null cell or a type not listed here returns
        /// null.
        /// </summary>
        public string GetFormula(EaGridFormulaCell iCell, bool iUseExtenalKey, bool iIgnoreMixedCompPresentation)
        {
            string lString = null;
            if (iCell != null)
            {
                if (iCell.mFormulaType == EaGridFormulaCell.FormulaType.SAP_GET_MEMBER)
                {
                    // iUseExtenalKey picks between cache-resolved display keys and the raw
                    // internal keys stored in the cell.
                    lString = GetSAPMemberFormula(iCell, iUseExtenalKey, iIgnoreMixedCompPresentation);
                }
                else if (iCell.mFormulaType == EaGridFormulaCell.FormulaType.SAP_GET_DATA)
                {
                    lString = GetSAPDataFormula(iCell, iUseExtenalKey, iIgnoreMixedCompPresentation);
                }
                else if (iCell.mFormulaType == EaGridFormulaCell.FormulaType.SAP_GET_DIMENSION)
                {
                    lString = GetSAPGetDimensionFormula(iCell);
                }
                else if (iCell.mFormulaType == EaGridFormulaCell.FormulaType.TEXT)
                {
                    lString = GetTextValue(iCell);
                }
                else if (iCell.mFormulaType == EaGridFormulaCell.FormulaType.SAP_GET_SCALING)
                {
                    lString = GetSAPScalingFormula(iCell, iUseExtenalKey);
                }
            }
            return lString;
        }

        private string GetTextValue(EaGridFormulaCell iCell)
        {
            // Parameter 0 holds the text, which is null for virtual cells.
            return (string)iCell.mParameters[0];
        }

        private string GetSAPGetDimensionFormula(EaGridFormulaCell iCell)
        {
            // Quotes are doubled before backslashes in both parameters, not in the provider key.
            // Example: a\"b becomes a\""b, then a\\""b.
            return PrepareSAPGetDimensionInfo(mDp.Key.StringValue, ((string)iCell.mParameters[0]).Replace("\"", "\"\"").Replace("\\", "\\\\"), ((string)iCell.mParameters[1]).Replace("\"", "\"\"").Replace("\\", "\\\\"));
        }

        /// <summary>
        /// mParameters[0] is the measure's internal key. mParameters[1] is an object[] of string[]
        /// pairs {dimension key, member internal key}.
        /// </summary>
        private string GetSAPDataFormula(EaGridFormulaCell iCell, bool iUseExtenalKey, bool iIgnoreMixedCompPresentation)
        {
            string lMeasureReference = null;
            List<string> lMembers = null;

            if (iUseExtenalKey)
            {
                // If the measure cannot be resolved, lMeasureReference stays null and the builder
                // writes an empty "" measure argument.
                IQvCharacteristicMember lKeyFigureByInternalKey = mCache.GetMeasureMemberByInternalKey((string)iCell.mParameters[0]);
                if (lKeyFigureByInternalKey != null)
                {
                    // The external form uses the DISPLAY_KEY presentation of the resolved measure.
                    lMeasureReference = CrResultSetCache.GetMemberKey(lKeyFigureByInternalKey, Presentation.DISPLAY_KEY, mIsHanaDataSource).Replace("\"", "\"\"");
                }
            }
            else
            {
                lMeasureReference = ((string)iCell.mParameters[0]).Replace("\"", "\"\"");
            }

            if (lMeasureReference != null)
            {
                // Backslashes are doubled after quotes, the same order as in the dimension
                // formula.
                lMeasureReference = lMeasureReference.Replace("\\", "\\\\");
            }

            object[] lParamMembers = (object[])iCell.mParameters[1];

            lMembers = new List<string>(lParamMembers.Length);

            for (int i = 0; i < lParamMembers.Length; i++)
            {
                string[] lParamMember = (string[])lParamMembers[i];

                // Both lookups run for every pair, even on the internal-key path, which uses only
                // the raw strings.
                IQvCharacteristic lChar = mCache.GetDimensionByKey(lParamMember[0]);
                IQvCharacteristicMember lMembr = mCache.GetDimensionMemberByInternalKey(lChar, lParamMember[1]);

                if (iUseExtenalKey)
                {
                    // The external form lets GetMemberString choose the member's preferred key
                    // presentation.
                    lMembers.Add(GetMemberString(lChar, lMembr, iIgnoreMixedCompPresentation));
                }
                else
                {
                    // The internal form is "DIMENSION=MEMBER", with each side escaped for ';', '='
                    // and '\', then quotes doubled.
                    string lTemp = EscapeFormulaDimension(lParamMember[0]) + "=" + EscapeFormulaMember(lParamMember[1], mIsHanaDataSource);
                    lMembers.Add(lTemp.Replace("\"", "\"\""));
                }
            }

            return PrepareGetSapGetDataFormula(mDp.Key.StringValue, lMeasureReference, lMembers);
        }

        /// <summary>
        /// Mirrors GetSAPDataFormula, but a null measure parameter skips the measure entirely,
        /// measure backslashes are not doubled, and the mixed-compound option is always off.
        /// </summary>
        private string GetSAPScalingFormula(EaGridFormulaCell iCell, bool iUseExtenalKey)
        {
            string lMeasureReference = null;
            List<string> lMembers = null;

            // A scaling selection may have no measure, as GetSelectionFromAxisTuple leaves
            // oMeasure null when no keyfigure member is present.
            if (iCell.mParameters[0] != null)
            {
                if (iUseExtenalKey)
                {
                    IQvCharacteristicMember lKeyFigureByInternalKey = mCache.GetMeasureMemberByInternalKey((string)iCell.mParameters[0]);
                    if (lKeyFigureByInternalKey != null)
                    {
                        lMeasureReference = CrResultSetCache.GetMemberKey(lKeyFigureByInternalKey, Presentation.DISPLAY_KEY, mIsHanaDataSource).Replace("\"", "\"\"");
                    }
                }
                else
                {
                    lMeasureReference = ((string)iCell.mParameters[0]).Replace("\"", "\"\"");
                }
            }

            object[] lParamMembers = (object[])iCell.mParameters[1];

            lMembers = new List<string>(lParamMembers.Length);

            for (int i = 0; i < lParamMembers.Length; i++)
            {
                string[] lParamMember = (string[])lParamMembers[i];

                IQvCharacteristic lChar = mCache.GetDimensionByKey(lParamMember[0]);
                IQvCharacteristicMember lMembr = mCache.GetDimensionMemberByInternalKey(lChar, lParamMember[1]);

                if (iUseExtenalKey)
                {
                    // false keeps a DISPLAY_KEY_MIXED_COMPOUNDMENT presentation as it is for
                    // scaling members.
                    lMembers.Add(GetMemberString(lChar, lMembr, false));
                }
                else
                {
                    string lTemp = EscapeFormulaDimension(lParamMember[0]) + "=" + EscapeFormulaMember(lParamMember[1], mIsHanaDataSource);
                    lMembers.Add(lTemp.Replace("\"", "\"\""));
                }
            }

            return PrepareGetSapGetScalingFormula(mDp.Key.StringValue, lMeasureReference, lMembers);
        }

        /// <summary>
        /// mParameters holds the dimension key, the member's internal key, and the presentation
        /// string chosen in GetCellFormulaAsFormulaCell, such as "Text", "Key" or "COLOR_Key".
        /// </summary>
        private string GetSAPMemberFormula(EaGridFormulaCell iCell, bool iUseExtenalKey, bool iIgnoreMixedCompPresentation)
        {
            string lMemberValue = null;
            if (iCell.mParameters != null)
            {
                if (iUseExtenalKey)
                {
                    // The external form resolves the dimension and then the member through mCache
                    // before rendering.
                    IQvCharacteristic lcharacteristic = mCache.GetDimensionByKey((string)iCell.mParameters[0]);
                    IQvCharacteristicMember member = mCache.GetDimensionMemberByInternalKey(lcharacteristic, (string)iCell.mParameters[1]);
                    lMemberValue = GetMemberString(lcharacteristic, member, iIgnoreMixedCompPresentation);
                }
                else
                {
                    // The internal form is "DIMENSION=MEMBER", escaped the same way as
                    // data-formula members.
                    lMemberValue = EscapeFormulaDimension((string)iCell.mParameters[0]) + "=" + EscapeFormulaMember((string)iCell.mParameters[1], mIsHanaDataSource);
                    lMemberValue = lMemberValue.Replace("\"", "\"\"");
                }
                return PrepareSapGetMemberFormula(mDp.Key.StringValue, lMemberValue, (string)iCell.mParameters[2]);
            }
            // Without parameters the result is a bare apostrophe, which shows an empty text cell.
            return "'";
        }

        private string GetMemberString(IQvCharacteristic lDim, IQvCharacteristicMember lMember, bool iIgnoreMixedCompPresentation)
        {
            // DISPLAY_KEY is the fallback when no preferred key presentation is found.
            Presentation lPresentation = Presentation.DISPLAY_KEY;

            if (lMember.getType() == MemberType.HIERARCHY_NODE)
            {
                // Hierarchy nodes take the preferred key presentation of their node type, not of
                // the dimension.
                CrPresentation lNodeIDPresentation = CrPresentation.GetPreferredKeyPresentation(lMember.getNode().getNodeType().getPresentations());
                if (lNodeIDPresentation != null)
                    lPresentation = lNodeIDPresentation.Presentation;
            }
            else
            {
                CrPresentation lKeyPresentation = CrPresentation.GetPreferredKeyPresentation(lDim.getPresentations());

                if (lKeyPresentation != null)
                {
                    // Only when the caller asks, a compound dimension whose preferred presentation
                    // is DISPLAY_KEY_MIXED_COMPOUNDMENT falls back to plain KEY.
                    if (iIgnoreMixedCompPresentation && lDim.isCompound() && lKeyPresentation.Presentation.Equals(Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT))
                    {
                        lPresentation = Presentation.KEY;
                    }
                    else
                    {
                        lPresentation = lKeyPresentation.Presentation;
                    }
                }
            }

            // The member key is rendered in the chosen presentation, escaped like a member, and
            // joined to the escaped dimension name with "=".
            string lTemp = EscapeFormulaDimension(lDim.getName()) + "=" + EscapeFormulaMember(CrResultSetCache.GetMemberKey(lMember, lPresentation, mIsHanaDataSource),mIsHanaDataSource);
            return lTemp.Replace("\"", "\"\"");
        }

        private string PrepareSAPGetDimensionInfo(string iDpKey, string iDimTechnicalName, string iAttributeName)
        {
            string lFormula = null;

            // An empty or null attribute gives the "Name" form. Example: dimension REGION and key
            // K give =SAPGetDimensionInfo("K", "REGION", "Name").
            if (string.IsNullOrEmpty(iAttributeName))
            {
                lFormula = "=SAPGetDimensionInfo(\"" + iDpKey + "\", \"" + iDimTechnicalName + "\", \"Name\")";
            }
            else
            {
                lFormula = "=SAPGetDimensionInfo(\"" + iDpKey + "\", \"" + iDimTechnicalName + "\", \"Attribute\", \"" + iAttributeName + "\")";
            }

            // The checks stop at the first failure, so at most one apostrophe is added, and only
            // one message is posted.
            if (!IsArgumentLengthValid(iDpKey, "SAPGetDimensionInfo"))
            {
                lFormula = "'" + lFormula;
            }
            else if (!IsArgumentLengthValid(iDimTechnicalName, "SAPGetDimensionInfo"))
            {
                lFormula = "'" + lFormula;
            }
            else if (!string.IsNullOrEmpty(iAttributeName))
            {
                if (!IsArgumentLengthValid(iAttributeName, "SAPGetDimensionInfo"))
                {
                    lFormula = "'" + lFormula;
                }
            }

            return lFormula;
        }

        private string PrepareSapGetMemberFormula(string iDpKey, string iMemberValue, string iPresentationStr)
        {
            // The presentation string is not length-checked, only the member value and the key.
            String lFormula = "=SAPGetMember(\"" + iDpKey + "\", \"" + iMemberValue + "\", \"" + iPresentationStr + "\")";
            if (!IsArgumentLengthValid(iMemberValue, "SAPGetMember"))
            {
                lFormula = "'" + lFormula;
            }
            else if (!IsArgumentLengthValid(iDpKey, "SAPGetMember"))
            {
                lFormula = "'" + lFormula;
            }
            return lFormula;
        }

        private string PrepareGetSapGetDataFormula(string iDpKey, string lMeasureReference, List<string> members)
        {
            // Data and scaling formulas share one builder and differ only in the formula name
            // taken from EaUdfBase.FormulaNames.
            return PrepareSapGetDataLikeFormula(EaUdfBase.FormulaNames.SAPGetData.ToString(), iDpKey, lMeasureReference, members);
        }

        private string PrepareGetSapGetScalingFormula(string iDpKey, string lMeasureReference, List<string> members)
        {
            return PrepareSapGetDataLikeFormula(EaUdfBase.FormulaNames.SAPGetUniformScaling.ToString(), iDpKey, lMeasureReference, members);
        }

        /// <summary>
        /// Packs the members into as few quoted arguments as the limits allow, joining members
        /// within one argument with ';'. Then it appends the key and measure, and applies the
        /// length checks.
        /// </summary>
        private string PrepareSapGetDataLikeFormula(string iFormulaName, string iDpKey, string lMeasureReference, List<string> members)
        {
            int lFormulaArgsPerString = 1;
            // Two slots are kept free, matching the key and measure arguments written before the
            // members. Example: with a limit of 10 and 20 members, 20 >= 8, so each argument holds
            // ceil(20/8) = 3 members.
            if (members.Count >= mExcelLimits.FormulaMaxArgumentLength - 2)
            {
                lFormulaArgsPerString = (int)Math.Ceiling(members.Count / (double)(mExcelLimits.FormulaMaxArgumentLength - 2));
            }

            List<string> lFormulaArgs = new List<string>();
            // Continuing the example, ceil(20/3) = 7 arguments, where the last holds 2 members.
            // With 5 members and the same limit, each argument holds one member.
            int lFormulaArgsCount = (int)Math.Ceiling((double)members.Count / lFormulaArgsPerString);

            StringBuilder sb = new StringBuilder();

            for (int i = 0, j = 0; i < lFormulaArgsCount; i++)
            {
                sb.Length = 0;
                for (int k = 0; k < lFormulaArgsPerString && j < members.Count; k++)
                {
                    sb.Append(members[j]);
                    j++;
                    // A ';' follows each position except the last slot of a group. A final group
                    // shorter than lFormulaArgsPerString therefore keeps a trailing ';' after its
                    // last member.
                    if (k < lFormulaArgsPerString - 1)
                    {
                        sb.Append(';');
                    }
                }
                lFormulaArgs.Add(sb.ToString());
            }

            bool isArgumentLengthInvalid = false;
            int invalidArgs = 0;
            // Check length of arguments
            for (int i = 0; i < lFormulaArgs.Count; i++)
            {
                // Each too-long argument posts its own error message.
                if (!IsArgumentLengthValid(lFormulaArgs[i], iFormulaName))
                {
                    invalidArgs++;
                    isArgumentLengthInvalid = true;
                }
                // Scanning stops after five failures, which caps the messages for one formula at
                // five.
                if (invalidArgs >= 5)
                {
                    break;
                }
            }

            sb.Length = 0;
            // The result looks like =NAME("KEY","MEASURE","m1;m2",...). With no members only the
            // key and measure arguments appear.
            sb.Append("=" + iFormulaName + "(\"" + iDpKey + "\",");

            string lFormula = null;

            sb.Append('"');
            if (lMeasureReference != null)
            {
                // Quotes in the measure are doubled here again, on top of the doubling done by the
                // callers.
                lMeasureReference = lMeasureReference.Replace("\"", "\"\"");
                sb.Append(lMeasureReference);
            }
            sb.Append('"');

            for (int i = 0; i < lFormulaArgs.Count; i++)
            {
                sb.Append(',');
                sb.Append('"');
                sb.Append(lFormulaArgs[i]);
                sb.Append('"');
            }
            sb.Append(')');
            lFormula = sb.ToString();

            // Up to two apostrophes can be added: one for an overlong key or measure, and one for
            // an overlong member argument or formula.
            if (!IsArgumentLengthValid(iDpKey, iFormulaName))
            {
                lFormula = "'" + lFormula;
            }
            else if (!IsArgumentLengthValid(lMeasureReference, iFormulaName))
            {
                lFormula = "'" + lFormula;
            }
            if (isArgumentLengthInvalid)
            {
                lFormula = "'" + lFormula;
            }
            else if (!IsFormulaLengthValid(lFormula, iFormulaName))
            {
                lFormula = "'" + lFormula;
            }

            return lFormula;
        }

        /// <returns>true iff formula length does not exceed mExcelLimits.FormulaMaxContentLength</returns>
        private bool IsFormulaLengthValid(string iFormula, string iFormulaName)
        {
            bool lTooLong = true;
            if (iFormula == null)
            {
                iFormula = "";
            }
            // Example: with a limit of 8192, a formula of 8193 characters fails.
            if (iFormula.Length > mExcelLimits.FormulaMaxContentLength)
            {
                if (iFormulaName == null)
                {
                    iFormulaName = "";
                }
                int lMessageKey = 105103;
                CoMessengerConfig lMessageConfig = new CoMessengerConfig(CoeMessageType.Error, lMessageKey);
                lMessageConfig.Var1 = iFormulaName;
                lMessageConfig.Var2 = mExcelLimits.FormulaMaxContentLength;
                EaSession.Instance.Messenger.Add(lMessageConfig, null);
                lTooLong = false;
            }
            return lTooLong;
        }

        /// <returns>true iff argument length does not exceed mExcelLimits.FormulaArgumentMaxLength</returns>
        private bool IsArgumentLengthValid(string iArgument, string iFormulaName)
        {
            bool lTooLong = true;
            if (iArgument == null)
            {
                iArgument = "";
            }
            if (iArgument.Length > mExcelLimits.FormulaArgumentMaxLength)
            {
                if (iFormulaName == null)
                {
                    iFormulaName = "";
                }
                int lMessageKey = 105103;
                CoMessengerConfig lMessageConfig = new CoMessengerConfig(CoeMessageType.Error, lMessageKey);
                lMessageConfig.Var1 = iFormulaName;
                EaSession.Instance.Messenger.Add(lMessageConfig, null);
                lTooLong = false;
            }
            return lTooLong;
        }

        /// <summary>
        /// The characters escaped are the ';' that joins members and the '=' that joins dimension
        /// and member, plus the escape character itself.
        /// </summary>
        private static char[] mcEscapeChar = { ';', '=', '\\' };

        /// <summary>
        /// Escape formula dimension
        /// </summary>
        public static string EscapeFormulaDimension(string iString)
        {
            return CoEscapeUtil.Escape(iString, mcEscapeChar);
        }


        /// <summary>
        /// Escape formula member
        /// </summary>
        public static string EscapeFormulaMember(string iString, bool iIgnoreEscapingForSlashHashAndSlashDoubleHash)
        {
            // With the flag set, a member that is exactly "\#" or "\##" is returned as it is. The
            // EndsWith test only filters the candidates.
            if (iString != null && iIgnoreEscapingForSlashHashAndSlashDoubleHash && iString.EndsWith("#"))
            {
                if (iString.Equals("\\#") == true)
                {
                    return (string)iString.Clone();
                }
                else if (iString.Equals("\\##") == true)
                {
                    return (string)iString.Clone();
                }
            }

            // Every other member, including null, goes through CoEscapeUtil with the same
            // characters as dimensions.
            return CoEscapeUtil.Escape(iString, mcEscapeChar);
        }

        /// <summary>
        /// Unescape excel dimension
        /// </summary>
        public static string UnEscapeFormulaDimension(string iString)
        {
            return CoEscapeUtil.UnEscape(iString);
        }

        /// <summary>
        /// Unescape excel member
        /// </summary>
        public static string UnEscapeFormulaMember(string iString, bool iIgnoreEscapingForSlashHashAndSlashDoubleHash)
        {
            // Mirrors EscapeFormulaMember, so the exact strings "\#" and "\##" round-trip
            // unchanged when the flag is set.
            if (iString != null && iIgnoreEscapingForSlashHashAndSlashDoubleHash && iString.EndsWith("#"))
            {
                if (iString.Equals("\\#") == true)
                {
                    return (string)iString.Clone();
                }
                else if (iString.Equals("\\##") == true)
                {
                    return (string)iString.Clone();
                }
            }
            return CoEscapeUtil.UnEscape(iString);
        }
    }
}
