/*
 * Translates between the scope choices offered for a table-design cell and the style operations on
 * the table design. CreateStyleOperation takes an anchor cell type and a zero-based choice index
 * and turns them into one of three things: a single-point style, a range style with an area and
 * axis, or a header-line style. It also names any result that has no name. GetCellScopeTexts
 * supplies the localized choice lists whose positions those indexes refer to, and
 * GetOperationScopeIndex maps an existing operation back to the same position, so the two index
 * mappings must be changed together.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.models.tabledesign
{
    public static class CrTdFormatManager
    {
        #region Members
        /// <summary>
        /// Each label is looked up once, when the static class is first initialized, so a language
        /// change after that point does not show up in these lists. The order in which labels are
        /// placed into each list, not the field order here, decides which index a choice gets.
        /// </summary>
        static private string TD_MEMBER_HEADER = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.MemberHeader", "Member Header");
        static private string TD_MEMBER_AREA = CoLanguageOptions.GetLocalizedText("lbl.TF.Member.Area", "Member Area");
        static private string TD_MEMBER_ALL = CoLanguageOptions.GetLocalizedText("lbl.TF.Member.AreaAndData", "Member Area and Data");
        static private string TD_MEMBER_DATA = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.MemberData", "Member Data");

        static private string TD_RESULT_MEMBER = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.Result.Member", "Result Member");
        static private string TD_RESULT_MEMBER_HEADER = CoLanguageOptions.GetLocalizedText("lbl.TF.Result.MemberHeader", "Result Member Header");
        static private string TD_RESULT_MEMBER_ALL = CoLanguageOptions.GetLocalizedText("lbl.TF.Result.MemberAndData", "Result Member Header and Data");
        static private string TD_RESULT_MEMBER_DATA = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.Result.MemberData", "Result Member Data");

        static private string TD_VIRTUAL_MEMBERS = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.V.Members", "New Line Members");
        static private string TD_VIRTUAL_MEMBER_ALL = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.V.MemberAll", "New Line Members and Data");
        static private string TD_VIRTUAL_MEMBER_DATA = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.V.MemberData", "New Line Data");

        static private string TD_DIMENSION_HEADER = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.DimensionHeader", "Dimension Header");
        static private string TD_DIMENSION_ALL = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.DimensionAll", "Dimension Header and Members");
        static private string TD_DIMENSION_MEMBERS = CoLanguageOptions.GetLocalizedText("lbl.TF.DimensionMembers", "Dimension Members");
    
        static private string TD_VIRTUAL_DIMENSION_HEADER = CoLanguageOptions.GetLocalizedText("lbl.TF.V.DimensionHeader", "New Line Header");
        static private string TD_VIRTUAL_DIMENSION_ALL = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.V.DimensionAll", "New Line Header and Members");
        static private string TD_VIRTUAL_DIMENSION_MEMBERS = CoLanguageOptions.GetLocalizedText("lbl.TF.V.DimensionMembers", "New Line Members");

        #endregion Members

        #region Headers and Member Headers

        static private string TD_MEMBER = CoLanguageOptions.GetLocalizedText("lbl.selector.MemberHead", "Member");
        static private string TD_ATTRIBUTE = CoLanguageOptions.GetLocalizedText("lbl.Attribute", "Attribute");
        static private string TD_MEMBERS = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.Scope.Members", "Members");
        static private string TD_SCALING = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.ScalingFactor", "Scaling Factor");
        static private string TD_VIRTUAL_LINE = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.V.Line", "New Line");
        static private string TD_VIRTUAL_CELL = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.V.Cell", "New Line Cell");
        static private string TD_VIRTUAL_ATTRIBUTE = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.V.Cell", "New Line Cell");
        static private string TD_VIRTUAL_DIMENSION = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.V.Line", "New Line");
        static private string TD_VIRTUAL_MEMBER = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.V.Line", "New Line");
        static private string TD_VIRTUAL_HEADER = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.V.Header", "New Header Line");

        #endregion Headers and Member Headers

        #region Data Cell
        static private string TD_DATA_CELL = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.DataCell", "Data Cell");

        static private string TD_DATA_CELL_ROW_MEMBERS = CoLanguageOptions.GetLocalizedText("lbl.TF.RowMembers", "Row Members");
        static private string TD_DATA_CELL_ROW_ALL = CoLanguageOptions.GetLocalizedText("lbl.TF.RowMembersAndData", "Row Members and Data");
        static private string TD_DATA_CELL_ROW_DATA = CoLanguageOptions.GetLocalizedText("lbl.TF.RowData", "Row Data");

        static private string TD_DATA_CELL_COLUMN_MEMBERS = CoLanguageOptions.GetLocalizedText("lbl.TF.ColumnMembers", "Column Members");
        static private string TD_DATA_CELL_COLUMN_ALL = CoLanguageOptions.GetLocalizedText("lbl.TF.ColumnMembersAndData", "Column Members and Data");
        static private string TD_DATA_CELL_COLUMN_DATA = CoLanguageOptions.GetLocalizedText("lbl.TF.ColumnData", "Column Data");
        static private string TD_VIRTUAL_DATA_CELL = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.V.DataCell", "New Data Cell");
        static private string TD_VIRTUAL_HEADER_ALL = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.V.HeaderAll", "New Header Line");

        #endregion Data Cell

        #region Public static methods

        /// <summary>
        /// iFormatRange is the position picked from GetCellScopeTexts for the same anchor type. It
        /// is normalised so that 1 means FIRST_AREA, 2 BOTH_AREAS and 3 LAST_AREA, while 0 means
        /// style only the point itself. Returns null when VIRTUAL_HEADER finds no add-line
        /// operation; otherwise it returns whatever the point or matrix call produces.
        /// </summary>
        public static ITableDesignOperationPoint CreateStyleOperation(ITableDesignManager tdm, 
                                                                            CrTdCellType operationAnchorType, 
                                                                            ITableDesignSemanticPoint iTdPoint, 
                                                                            ITdCellStyle iCellStyle, 
                                                                            int iFormatRange)
        {
            ITableDesignOperationPoint stOperation = null;

            TdSeperatedArea rangeArea;
            // The axis defaults to the point's own axis. Only data cells override it below, and a
            // converted tuple anchor rereads it from its new point.
            TdAxis rangeAxis = iTdPoint.getAxis();

            // Header-like lists have no "point only" entry, so their position 0 must become 1
            // (FIRST_AREA). For example, DIMENSION_HEADER index 1 ("Dimension Header and Members")
            // becomes 2, BOTH_AREAS. These types therefore always get a range and never reach
            // setStyle.
            if ((operationAnchorType == CrTdCellType.DIMENSION_HEADER) ||
                (operationAnchorType == CrTdCellType.KEY_FIGURES_HEADER) ||
                (operationAnchorType == CrTdCellType.SCALING) ||
                (operationAnchorType == CrTdCellType.VIRTUAL_DIMENSION_HEADER) ||
                (operationAnchorType == CrTdCellType.RESULT_MEMBER) ||
                (operationAnchorType == CrTdCellType.VIRTUAL_MEMBER_ANCHOR) ||
                (operationAnchorType == CrTdCellType.VIRTUAL_TUPLE_ANCHOR) ||
                (operationAnchorType == CrTdCellType.VIRTUAL_LAST_MEMBER_ANCHOR) ||
                (operationAnchorType == CrTdCellType.VIRTUAL_FIRST_MEMBER_ANCHOR))
            {
                ++iFormatRange;
            }
            else if ((operationAnchorType == CrTdCellType.DATA_CELL) ||
                     (operationAnchorType == CrTdCellType.VIRTUAL_DATA_CELL))
            {
                // Data cell lists hold "Data Cell" at 0, three row choices at 1–3 and three column
                // choices at 4–6. Indexes above 3 switch to COLUMNS and drop by 3: 5 becomes
                // COLUMNS with 2, BOTH_AREAS. Index 0 stays 0 and styles the single cell.
                rangeAxis = TdAxis.ROWS;

                if (iFormatRange > 3)
                {
                    rangeAxis = TdAxis.COLUMNS;
                    iFormatRange -= 3;
                }
            }

            // This runs after the index adjustment, so the tuple anchor keeps its header-style
            // increment, but the axis is then taken from the converted point. If the primary line
            // cannot be converted, the original point and axis stay.
            if (operationAnchorType == CrTdCellType.VIRTUAL_TUPLE_ANCHOR && iTdPoint.getPrimaryLine().allowsConversionToPoint())
            {
                iTdPoint = iTdPoint.getPrimaryLine().toPoint();
                rangeAxis = iTdPoint.getAxis();
            }

            // Any index outside 1–3 falls to FIRST_AREA. Index 0 only reaches code that reads
            // rangeArea through VIRTUAL_HEADER, which passes its own area anyway.
            switch (iFormatRange)
            {
                case 1:
                    rangeArea = TdSeperatedArea.FIRST_AREA;
                    break;
                case 2:
                    rangeArea = TdSeperatedArea.BOTH_AREAS;
                    break;
                case 3:
                    rangeArea = TdSeperatedArea.LAST_AREA;
                    break;
                default:
                    rangeArea = TdSeperatedArea.FIRST_AREA;
                    break;
            }

            // Virtual header lines are styled through the first add-line operation found in the
            // context of the point's line on rangeAxis. This always covers both areas, whatever
            // index was chosen, and with no such operation the method returns null.
            if (operationAnchorType == CrTdCellType.VIRTUAL_HEADER)
            {
                ITableDesignOperationAddLine addL = CrTdOperationManager.GetFirstAddLineOperationFromContext(iTdPoint.getLine(rangeAxis).getContext());
                if (addL != null)
                {
                    stOperation = tdm.getMatrix().createHeaderLineStyleRange(addL, TdSeperatedArea.BOTH_AREAS, iCellStyle);
                }
            }
            else
            {
                // Index 0 can remain only for types outside the header-like group, such as
                // MEMBER's "Member Header", a data cell's "Data Cell" or a virtual attribute's
                // single entry; it styles just this point.
                if (iFormatRange == 0)
                {
                    stOperation = iTdPoint.setStyle(iCellStyle);
                }
                else
                {
                    stOperation = iTdPoint.setStyleRange(iCellStyle, rangeArea, rangeAxis);
                }
            }

            // An operation that already carries a name keeps it. Otherwise it gets a name from
            // GetNextFreeRuleName with the "Format_" prefix.
            if (stOperation != null && stOperation.getName() == null)
            {
                stOperation.setName(CrTdOperationManager.GetNextFreeRuleName(tdm, "Format_"));
            }

            return stOperation;
        }

        /// <summary>
        /// Reports false for VIRTUAL_MEMBER, VIRTUAL_TUPLE_ANCHOR and UNKNOWN, and true for every
        /// other type, including types for which GetCellScopeTexts returns an empty list.
        /// </summary>
        public static bool HasStyleOperation(CrTdCellType cellType)
        {
            switch (cellType)
            {
                case CrTdCellType.VIRTUAL_MEMBER:
                case CrTdCellType.VIRTUAL_TUPLE_ANCHOR:
                case CrTdCellType.UNKNOWN:
                    return false;
            }

            return true;
        }
        #endregion Public static methods

        #region Selector Names

        /// <summary>
        /// A new list is built on each call, so callers may modify it. Positions are the indexes
        /// CreateStyleOperation accepts and GetOperationScopeIndex returns. MEMBER has four
        /// entries, with 0 for the header alone, while result members and dimension headers have
        /// three because their index is shifted by one. Types not listed get an empty list.
        /// </summary>
        public static System.Collections.Generic.List<string> GetCellScopeTexts(CrTdCellType cellType)
        {
            switch (cellType)
            {
                case CrTdCellType.MEMBER:
                    return new System.Collections.Generic.List<string> { TD_MEMBER_HEADER, TD_MEMBER_AREA, TD_MEMBER_ALL, TD_MEMBER_DATA };

                case CrTdCellType.RESULT_MEMBER:
                    return new System.Collections.Generic.List<string> { TD_RESULT_MEMBER_HEADER, TD_RESULT_MEMBER_ALL, TD_RESULT_MEMBER_DATA };

                case CrTdCellType.VIRTUAL_MEMBER_ANCHOR:
                case CrTdCellType.VIRTUAL_TUPLE_ANCHOR:
                case CrTdCellType.VIRTUAL_FIRST_MEMBER_ANCHOR:
                case CrTdCellType.VIRTUAL_LAST_MEMBER_ANCHOR:
                    return new System.Collections.Generic.List<string> { TD_VIRTUAL_MEMBERS, TD_VIRTUAL_MEMBER_ALL, TD_VIRTUAL_MEMBER_DATA };

                case CrTdCellType.DIMENSION_HEADER:
                case CrTdCellType.KEY_FIGURES_HEADER:
                case CrTdCellType.SCALING:
                    {
                        return new System.Collections.Generic.List<string> { TD_DIMENSION_HEADER, TD_DIMENSION_ALL, TD_DIMENSION_MEMBERS };
                    }

                case CrTdCellType.VIRTUAL_DIMENSION_HEADER:
                    {
                        return new System.Collections.Generic.List<string> { TD_VIRTUAL_DIMENSION_HEADER, TD_VIRTUAL_DIMENSION_ALL, TD_VIRTUAL_DIMENSION_MEMBERS };
                    }

                case CrTdCellType.VIRTUAL_HEADER:
                    return new System.Collections.Generic.List<string> { TD_VIRTUAL_HEADER_ALL };

                case CrTdCellType.VIRTUAL_ATTRIBUTE:
                    return new System.Collections.Generic.List<string> { TD_VIRTUAL_CELL };

                case CrTdCellType.DATA_CELL:
                case CrTdCellType.VIRTUAL_DATA_CELL:
                    return new System.Collections.Generic.List<string> {
                        TD_DATA_CELL, 
                        TD_DATA_CELL_ROW_MEMBERS,
                        TD_DATA_CELL_ROW_ALL,
                        TD_DATA_CELL_ROW_DATA,
                        TD_DATA_CELL_COLUMN_MEMBERS,
                        TD_DATA_CELL_COLUMN_ALL,
                        TD_DATA_CELL_COLUMN_DATA
                    };

                default:
                    break;
            }

            return new System.Collections.Generic.List<string>();
        }

        /// <summary>
        /// The list is chosen from the operation's anchor type, so it matches the list the
        /// operation's index was taken from.
        /// </summary>
        public static System.Collections.Generic.List<string> GetOperationScopeTexts(ITableDesignOperationPoint iTdOperation)
        {
            CrTdCellType cellType = CrTdOperationManager.GetOperationAnchorType(iTdOperation);
            return GetCellScopeTexts(cellType);
        }

        /// <summary>
        /// Reverses CreateStyleOperation's index normalisation. For example, a DATA_CELL range of
        /// BOTH_AREAS on COLUMNS gives 1 from GetRangeIndex, plus 1, plus 3, which is 5, the same
        /// index that created it.
        /// </summary>
        public static int GetOperationScopeIndex(ITableDesignOperationPoint iStyleOperation)
        {
            CrTdCellType operationAnchorType = CrTdOperationManager.GetOperationAnchorType(iStyleOperation);
            int formatRange = GetRangeIndex(iStyleOperation);

            switch (operationAnchorType)
            {
                case CrTdCellType.MEMBER:
                    // A member range maps FIRST, BOTH and LAST to 0–2 and then to 1–3 ("Area",
                    // "Area and Data", "Data"). A member without a range styled only the header,
                    // which is position 0.
                    if (iStyleOperation.hasRange())
                    {
                        return formatRange + 1; //Only Area and Only Data
                    }
                    else
                    {
                        return formatRange; //only header
                    }

                // These types map the area straight to 0–2, undoing the increment made on
                // creation. The first and last virtual member anchors are not listed, but they
                // reach the same value through the return after the switch.
                case CrTdCellType.RESULT_MEMBER:
                case CrTdCellType.VIRTUAL_MEMBER_ANCHOR:
                case CrTdCellType.VIRTUAL_TUPLE_ANCHOR:
                case CrTdCellType.DIMENSION_HEADER:
                case CrTdCellType.KEY_FIGURES_HEADER:
                case CrTdCellType.VIRTUAL_DIMENSION_HEADER:
                case CrTdCellType.SCALING:
                    return formatRange;

                // Their lists hold a single entry, so only position 0 exists.
                case CrTdCellType.VIRTUAL_ATTRIBUTE:
                case CrTdCellType.VIRTUAL_HEADER:
                    return 0;

                case CrTdCellType.DATA_CELL:
                case CrTdCellType.VIRTUAL_DATA_CELL:
                    // Without a range the operation styled the single cell, which is position 0.
                    // Row ranges land on 1–3 and column ranges on 4–6.
                    if (iStyleOperation.hasRange())
                    {
                        formatRange++;

                        if (iStyleOperation.getRangeAxis() == TdAxis.COLUMNS)
                        {
                            formatRange += 3;
                        }
                    }
                    break;
            }

            return formatRange;
        }

        /// <summary>
        /// Maps the stored area to 0 for FIRST_AREA, 1 for BOTH_AREAS and 2 for LAST_AREA. An
        /// operation without a range, or with any other area, yields 0.
        /// </summary>
        private static int GetRangeIndex(ITableDesignOperationPoint iStyleOperation)
        {
            int formatRange = 0;

            if (iStyleOperation.hasRange())
            {
                if (iStyleOperation.getRangeArea() == TdSeperatedArea.FIRST_AREA)
                {
                    formatRange = 0;
                }
                else if (iStyleOperation.getRangeArea() == TdSeperatedArea.BOTH_AREAS)
                {
                    formatRange = 1;
                }
                else if (iStyleOperation.getRangeArea() == TdSeperatedArea.LAST_AREA)
                {
                    formatRange = 2;
                }
            }

            return formatRange;
        }
        #endregion Selector Names
    }
}
