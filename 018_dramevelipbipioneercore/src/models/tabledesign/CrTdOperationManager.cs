/*
 * Static helpers that turn table-design operations and their addresses into text and lookups. They
 * build localized labels for the UI and compact bracketed strings for the API, and they classify
 * an operation's anchor cell from the address type of its primary and secondary lines. They also
 * pull the first member, characteristic or add-line operation out of a context, pick an unused
 * rule name, and remove operations or find lines through a table design manager. Most paths go
 * from operation to address to line context to its elements. GetMemberText and
 * GetCharacteristicText supply the names that the UI strings are built from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.core.models.tabledesign
{
    public static partial class CrTdOperationManager
    {
        public enum RuleType
        {
            Format,
            NewLine,
            NewMemberLine,
            NewDimensionLine,
            NewHeaderLine,
            LineSize,
            Text,
            Formula,
            All,
            Undefined
        }
        /// <summary>
        /// These labels are resolved once, when the type is initialized, and never reassigned, so a
        /// language switch made after that point does not change them; the second argument is the
        /// default text passed to the lookup.
        /// </summary>
        private static string TD_UNKNOWN = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.Unknown", "Unknown");
        private static string TD_HEADER = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.Scope.Header", "Header");
        private static string TD_DIMENSION = CoLanguageOptions.GetLocalizedText("lbl.Dimension", "Dimension");
        private static string TD_MEASURES = CoLanguageOptions.GetLocalizedText("lbl.Measures", "Measures");


        /// <summary>
        /// The default text here joins the parameter directly rather than through a {0}
        /// placeholder, and the parameter is also passed as a format argument.
        /// </summary>
        public static string GetResultOfText(string iParameter)
        {
            return CoLanguageOptions.GetLocalizedText("lbl.TableFormat.ResultOf", "Result of " + iParameter, iParameter);
        }

        /// <summary>
        /// The default text starts with a space and joins the parameter directly;
        /// GetUiContextString uses the same key with the different default "Members of {0}".
        /// </summary>
        public static string GetMembersOfText(string iParameter)
        {
            return CoLanguageOptions.GetLocalizedText("lbl.TableFormat.MembersOf", " Members of " + iParameter, iParameter);
        }

        /// <summary>
        /// Picks one of six labels from axis and position: a null axis gives the generic "New Line"
        /// texts, ROWS gives row texts and COLUMNS gives column texts. Any position other than
        /// AFTER counts as before. An axis that is non-null but neither ROWS nor COLUMNS falls
        /// through and returns an empty string. Example: ROWS, AFTER and "Sales" give "Row after
        /// Sales" with the default texts.
        /// </summary>
        public static string GetVirtualLineOfText(TdAxis iAxis, TdPosition iPosition, string iParameter)
        {
            string ret = string.Empty;
            if (iAxis == null)
            {
                // iPosition is dereferenced in every axis branch, so it must be non-null when this
                // method is called.
                if (iPosition.Equals(TdPosition.AFTER))
                {
                    ret = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.NewLineAfter", "New Line after {0}", iParameter);
                }
                else
                {
                    ret = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.NewLineBefore", "New Line before {0}", iParameter);
                }
            }
            else if (iAxis.Equals(TdAxis.ROWS))
            {
                if (iPosition.Equals(TdPosition.AFTER))
                {
                    ret = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.RowAfter", "Row after {0}", iParameter);
                }
                else
                {
                    ret = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.RowBefore", "Row before {0}", iParameter);
                }
            }
            else if (iAxis.Equals(TdAxis.COLUMNS))
            {
                if (iPosition.Equals(TdPosition.AFTER))
                {
                    ret = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.ColumnAfter", "Column after {0}", iParameter);
                }
                else
                {
                    ret = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.ColumnBefore", "Column before {0}", iParameter);
                }
            }
            return ret;
        }

        public static string GetDataCellOfText(string iParameter)
        {
            return CoLanguageOptions.GetLocalizedText("lbl.TableFormat.DataCellOf", "Data Cell of {0}", iParameter);
        }

        /// <summary>
        /// Tries the prefix with 1, 2, 3 and so on and returns the first name the manager's
        /// operation collection does not report as assigned. Example: prefix "Rule" with Rule1 and
        /// Rule2 taken returns "Rule3". If Rule1 is free it is returned even when higher numbers
        /// are taken, so gaps in the numbering are filled first.
        /// </summary>
        public static string GetNextFreeRuleName(ITableDesignManager iTdManager, string iPrefix)
        {
            int index = 1;
            string freeRuleName = iPrefix + index;
            ITdNamedOperationCollection selection = iTdManager.getOperations();
            while (selection.isOperationNameAssigned(freeRuleName))
            {
                index++;
                freeRuleName = iPrefix + index;
            }
            return freeRuleName;
        }

        /// <summary>
        /// Only plain member cells and dimension header cells report a line operation; every other
        /// cell type, virtual ones included, returns false.
        /// </summary>
        public static bool HasLineOperation(CrTdCellType cellType)
        {
            bool hasLineOperation = false;
            if(cellType == CrTdCellType.MEMBER || cellType == CrTdCellType.DIMENSION_HEADER)
            {
                hasLineOperation = true;
            }
            return hasLineOperation;
        }

        /// <summary>
        /// Classifies the operation's anchor from the primary line's address type. Where the
        /// primary line is a tuple element or tuple result, the secondary line's type is checked as
        /// well. The secondary line may be null, and the null-conditional call then leaves
        /// secLineAddrType null.
        /// </summary>
        public static CrTdCellType GetOperationAnchorType(ITableDesignOperationPoint iTdOperation)
        {
            TdLineAddressType primLineAddrType = iTdOperation.getAddress().getPrimaryLine()
                .getLineAddressType();
            TdLineAddressType secLineAddrType = iTdOperation.getAddress().getSecondaryLine()
                ?.getLineAddressType();

            if (primLineAddrType.Equals(TdLineAddressType.CHARACTERISTIC_VIRTUAL))
            {
                return CrTdCellType.VIRTUAL_DIMENSION_HEADER;
            }
            else if (primLineAddrType.Equals(TdLineAddressType.TUPLE_ELEMENT_VIRTUAL))
            {
                return CrTdCellType.VIRTUAL_MEMBER_ANCHOR;
            }
            else if (primLineAddrType.Equals(TdLineAddressType.TUPLE_LINE_VIRTUAL))
            {
                return CrTdCellType.VIRTUAL_TUPLE_ANCHOR;
            }
            else if (primLineAddrType.Equals(TdLineAddressType.HEADERLINE_VIRTUAL))
            {
                return CrTdCellType.VIRTUAL_HEADER;
            }
            else if(primLineAddrType.Equals(TdLineAddressType.TUPLE_ELEMENT))
            {
                // Equals is called on the constant, not on secLineAddrType, so a missing secondary
                // line just compares false and the cell is treated as a plain MEMBER.
                if (TdLineAddressType.CHARACTERISTIC_VIRTUAL.Equals(secLineAddrType))
                {
                    return CrTdCellType.VIRTUAL_ATTRIBUTE;
                }
                return CrTdCellType.MEMBER;
            }
            else if (primLineAddrType.Equals(TdLineAddressType.TUPLE_RESULT))
            {
                // Same check as for tuple elements: a virtual characteristic on the secondary line
                // makes a result cell a virtual attribute; otherwise it is a RESULT_MEMBER.
                if (TdLineAddressType.CHARACTERISTIC_VIRTUAL.Equals(secLineAddrType))
                {
                    return CrTdCellType.VIRTUAL_ATTRIBUTE;
                }
                return CrTdCellType.RESULT_MEMBER;
            }
            else if (primLineAddrType.Equals(TdLineAddressType.CHARACTERISTIC))
            {
                 return CrTdCellType.DIMENSION_HEADER;
            }
            else if (primLineAddrType.Equals(TdLineAddressType.CHARACTERISTIC_KEY_FIGURE_STRUCTURE))
            {
                return CrTdCellType.KEY_FIGURES_HEADER;
            }
            else if (primLineAddrType.Equals(TdLineAddressType.CHARACTERISTIC_SCALING_FACTOR))
            {
                return CrTdCellType.SCALING;
            }
            else if (primLineAddrType.Equals(TdLineAddressType.TUPLE_LINE))
            {
                return CrTdCellType.DATA_CELL;
            }
            else if (primLineAddrType.Equals(TdLineAddressType.GROUP_LINE_VIRTUAL))
            {
                // For a virtual group line, the position is read from the line operation of the
                // first context element on the primary line. This needs that context to have at
                // least one element, and that element must carry a line operation whose value is a
                // TdPosition. AFTER anchors on the last member; any other position anchors on the
                // first member.
                if (((iTdOperation.getAddress()
                    .getPrimaryLine()
                    .getContext()
                    .getContextElements().get(0) as ITableDesignContextElement)
                    .getLineOperation().getValue() as TdPosition)
                    .Equals(TdPosition.AFTER))
                {
                    return CrTdCellType.VIRTUAL_LAST_MEMBER_ANCHOR;
                }
                else
                {
                    return CrTdCellType.VIRTUAL_FIRST_MEMBER_ANCHOR;
                }
            }
            // Address types not matched above, including any that are added later to
            // TdLineAddressType, map to UNKNOWN.
            return CrTdCellType.UNKNOWN;
        }

        /// <summary>
        /// Builds a comma-separated, language-independent description of the context, such as
        /// "Dimension(Region), Member(Region;North)". Header, empty, scaling factor, planning
        /// member and line range elements return a fixed word at once and discard any text already
        /// built. For example, elements [member, header] yield just "Header".
        /// </summary>
        public static string GetApiContextString(ITableDesignContext iContext)
        {
            var contextElements = iContext.getContextElements();
            string source = "";

            for (int i = 0; i < contextElements.size(); i++)
            {
                // The separator is added before the element's type is checked, so an element that
                // adds no text still leaves a ", " behind it.
                if (source.Length > 0)
                {
                    source += ", ";
                }

                if (contextElements.get(i) is ITableDesignContextElement cxEle)
                {
                    var type = cxEle.getContextType();
                    if (Equals(type, TdContextType.CHARACTERISTIC))
                    {
                        var characteristic1 = cxEle.getCharacteristic();
                        source += "Dimension(" + ((IObject)characteristic1).getName() + ")";
                    }
                    else if (Equals(type, TdContextType.CHARACTERISTIC_MEMBER))
                    {
                        var member1 = cxEle.getCharacteristicMember();
                        // Hierarchy nodes are written with their selection input string, result
                        // members with only the characteristic name, and all other members with
                        // the characteristic name and the member name.
                        if (((ICharacteristicMember)member1).getType().Equals(MemberType.HIERARCHY_NODE))
                        {
                            source += "HierarchyNode(" + ((IObject)member1.getCharacteristic()).getName() + ";" +
                                      ((IInfoObjectMember)member1).getInputStringForSelection() + ")";
                        }
                        else if (((ICharacteristicMember)member1).getType().Equals(MemberType.RESULT))
                        {
                            source += "ResultMember(" + ((IObject)member1.getCharacteristic()).getName() + ")";
                        }
                        else
                        {
                            source += "Member(" + ((IObject)member1.getCharacteristic()).getName() + ";" +
                                      ((IObject)member1).getName() + ")";
                        }
                    }
                    else if (Equals(type, TdContextType.ADD_LINE_OPERATION))
                    {
                        var lineOperation = cxEle.getLineOperation();
                        // A virtual line is identified only by its operation name, not by the
                        // context of that operation.
                        source += "Virtual(" + ((ITableDesignOperation)lineOperation).getName() + ")";
                    }
                    else if (Equals(type, TdContextType.GROUP_LINE))
                    {
                        var characteristic1 = cxEle.getCharacteristic();
                        source += "DimensionGroup(" + ((IObject)characteristic1).getName() + ")";
                    }
                    else if (Equals(type, TdContextType.HEADERLINE))
                    {
                        return "Header";
                    }
                    else if (Equals(type, TdContextType.EMPTY_CHARACTERISTIC) || Equals(type, TdContextType.EMPTY_CHARACTERISTIC_MEMBER))
                    {
                        return "Empty";
                    }
                    else if (Equals(type, TdContextType.SCALING_FACTOR_CHARACTERISTIC))
                    {
                        return "ScalingFactor";
                    }
                    else if (Equals(type, TdContextType.PLANNING_CHARACTERISTIC_MEMBER))
                    {
                        return "PlanningMember";
                    }
                    else if (Equals(type, TdContextType.LINE_RANGE))
                    {
                        return "LineRange";
                    }
                }
            }
            return source;
        }
        

        /// <summary>
        /// A line operation has no primary or secondary line split, so its address context is
        /// described as a whole.
        /// </summary>
        public static string GetApiOperationContext(ITableDesignOperationLine iTdOperation)
        {
            return GetApiContextString(iTdOperation.getAddress().getContext());
        }

        /// <summary>
        /// An axis-independent data cell is described by the address context alone. Otherwise the
        /// primary line context comes first, and the secondary line context is appended after " + "
        /// when that line exists, for example "Member(A;a1) + Dimension(B)".
        /// </summary>
        public static string GetApiOperationContext(ITableDesignOperationPoint iTdOperation)
        {
            var address = ((ITableDesignOperationPoint)iTdOperation).getAddress();
            if (address.getContext().isAxisIndepentDataCell())
            {
                return GetApiContextString(address.getContext());
            }
            string source = GetApiContextString(address.getPrimaryLine().getContext());

            if (address.getSecondaryLine() != null)
            {
                ITableDesignContext secondaryLineContext = address.getSecondaryLine().getContext();
                source += " + " + GetApiContextString(secondaryLineContext);
            }
            return source;
        }

        /// <summary>
        /// Dispatches on the runtime type, testing for a point before a line. An operation that is
        /// neither returns an empty string.
        /// </summary>
        public static string GetApiOperationContext(ITableDesignOperation iTdOperation)
        {
            if (iTdOperation is ITableDesignOperationPoint)
            {
                return GetApiOperationContext((ITableDesignOperationPoint)iTdOperation);
            }
            else if (iTdOperation is ITableDesignOperationLine)
            {
                return GetApiOperationContext((ITableDesignOperationLine)iTdOperation);
            }
            return "";
        }

        /// <summary>
        /// The UI text for a point uses only the primary line's context; the secondary line is not
        /// shown. An axis-independent data cell has its context wrapped in the "Data Cell of"
        /// label.
        /// </summary>
        public static string GetUiOperationContext(ITableDesignOperationPoint iTdOperation)
        {
            var address = ((ITableDesignOperationPoint)iTdOperation).getAddress();
            if (address.getContext().isAxisIndepentDataCell())
            {
                return GetDataCellOfText(GetUiContextString(address.getContext()));
            }
            return GetUiContextString(address.getPrimaryLine().getContext());
        }

        /// <summary>
        /// The localized counterpart of GetApiContextString. It never returns early: every
        /// recognized element adds its text to the comma-separated result. Line range elements are
        /// not handled here, so they contribute only the separator.
        /// </summary>
        public static string GetUiContextString(ITableDesignContext iContext)
        {
            var contextElements = iContext.getContextElements();
            string retVal = "";
            for (int i = 0; i < contextElements.size(); i++)
            {
                if(retVal.Length > 0)
                {
                    retVal += ", ";
                }
                if (contextElements.get(i) is ITableDesignContextElement contextElement)
                {
                    var type = contextElement.getContextType();
                    if (Equals(type, TdContextType.CHARACTERISTIC))
                    {
                        var characteristic1 = contextElement.getCharacteristic();
                        retVal += GetCharacteristicText(characteristic1);
                    }
                    else if (Equals(type, TdContextType.CHARACTERISTIC_MEMBER))
                    {
                        var member1 = contextElement.getCharacteristicMember() as IQvCharacteristicMember;
                        retVal += GetMemberText(member1);
                    }
                    else if (Equals(type, TdContextType.ADD_LINE_OPERATION))
                    {
                        var lineOperation = contextElement.getLineOperation();
                        // A header add-line needs a non-null axis to take this branch. ROWS gives
                        // "Row below Header", and any other axis gives "Column beside Header".
                        if (lineOperation.getOperationType().Equals(TdOperationType.ADD_LINE_HEADER) && lineOperation.getAxis() != null)
                        {
                            if (lineOperation.getAxis().Equals(TdAxis.ROWS))
                            {
                                retVal += CoLanguageOptions.GetLocalizedText("cmd.TableDesign.InsRowBlwHead", "Row below Header");
                            }
                            else
                            {
                                retVal += CoLanguageOptions.GetLocalizedText("cmd.TableDesign.InsColBsdHead", "Column beside Header");
                            }
                        }
                        else
                        {
                            // Other add-line operations are described by recursing into the
                            // operation's own address context. This yields nested labels such as
                            // "Row after Members of Region". The recursion goes as deep as virtual
                            // lines are anchored on other virtual lines.
                            var position = lineOperation.getValue() as TdPosition;
                            var ctxt = GetUiContextString(lineOperation.getAddress().getContext());
                            retVal += GetVirtualLineOfText(lineOperation.getAxis(), position, ctxt);
                        }
                    }
                    else if (Equals(type, TdContextType.HEADERLINE))
                    {
                        retVal += CoLanguageOptions.GetLocalizedText("lbl.TableFormat.Scope.Header", "Header");
                    }
                    else if (Equals(type, TdContextType.EMPTY_CHARACTERISTIC) || Equals(type, TdContextType.EMPTY_CHARACTERISTIC_MEMBER))
                    {
                        retVal += "Empty";
                    }
                    else if (Equals(type, TdContextType.SCALING_FACTOR_CHARACTERISTIC))
                    {
                        retVal += CoLanguageOptions.GetLocalizedText("lbl.TableFormat.ScalingFactor", "Scaling Factor");
                    }
                    else if (Equals(type, TdContextType.PLANNING_CHARACTERISTIC_MEMBER))
                    {
                        retVal += "Planning Member";
                    }
                    else if (Equals(type, TdContextType.GROUP_LINE))
                    {
                        var characteristic1 = contextElement.getCharacteristic();
                        // A group line is shown as the members of its characteristic, using the
                        // characteristic's display text from GetCharacteristicText.
                        retVal += CoLanguageOptions.GetLocalizedText("lbl.TableFormat.MembersOf", "Members of {0}", GetCharacteristicText(characteristic1));
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Delegates to the overload that takes a context and a flag, passing the operation's
        /// address context and false.
        /// </summary>
        public static IQvCharacteristic GetFirstCharacteristicFromContext(ITableDesignOperation iOperation)
        {
            return GetFirstCharacteristicFromContext(iOperation.getAddress().getContext(), false);
        }

        /// <summary>
        /// Returns as soon as the first CHARACTERISTIC_MEMBER element is found. Later elements are
        /// not examined, even when that first member fails the IQvCharacteristicMember cast and
        /// null is returned. If no such element exists, the result is also null.
        /// </summary>
        public static IQvCharacteristicMember GetFirstMemberFromContext(ITableDesignContext iContext)
        {
            var contextElements = iContext.getContextElements().iterator();
            while (contextElements.hasNext()) {
                if (contextElements.next() is ITableDesignContextElement contextElement) {
                    var type = contextElement.getContextType();
                    if (type.Equals(TdContextType.CHARACTERISTIC_MEMBER)) {
                        return contextElement.getCharacteristicMember() as IQvCharacteristicMember;
                    }
                }
            }
            return null;
        }

        public static IQvCharacteristicMember GetFirstMemberFromContext(ITableDesignOperation iOperation)
        {
            return GetFirstMemberFromContext(iOperation.getAddress().getContext());
        }



        /// <summary>
        /// Only the first ADD_LINE_OPERATION element is returned; null means the context holds no
        /// add-line element.
        /// </summary>
        public static ITableDesignOperationAddLine GetFirstAddLineOperationFromContext(ITableDesignContext iContext)
        {
            var contextElements = iContext.getContextElements().iterator();
            while (contextElements.hasNext())
            {
                if (contextElements.next() is ITableDesignContextElement contextElement)
                {
                    if (contextElement.getContextType() == TdContextType.ADD_LINE_OPERATION)
                    {
                        return contextElement.getLineOperation();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets a list of all add line operations in a given context
        /// </summary>
        /// <param name="iContext">The context that contains the elements</param>
        /// <returns>A list containing the add line operations or an empty list</returns>
        public static List<ITableDesignOperationAddLine> GetContextAddLineOperations(ITableDesignContext iContext)
        {
            // Unlike GetFirstAddLineOperationFromContext, this collects every add-line element in
            // the order the context iterator yields them.
            var contextElements = iContext.getContextElements();
            List<ITableDesignOperationAddLine> addLineOperations = new List<ITableDesignOperationAddLine>();
            var contextElementIterator = contextElements.iterator();
            while (contextElementIterator.hasNext())
            {
                if (contextElementIterator.next() is ITableDesignContextElement contextElement)
                {
                    if (contextElement.getContextType() == TdContextType.ADD_LINE_OPERATION)
                    {
                        addLineOperations.Add(contextElement.getLineOperation());
                    }
                }
            }
            return addLineOperations;
        }

        /// <summary>
        /// An axis-independent data cell takes its members from the point's own context only.
        /// Otherwise the primary line's members come first, followed by the secondary line's. The
        /// secondary line is dereferenced without a check, so a point without one must take the
        /// data-cell path.
        /// </summary>
        public static List<IQvCharacteristicMember> GetPointContextMembers(ITableDesignPoint iPoint, bool iIncludeVirtualMembers = true)
        {
            List<IQvCharacteristicMember> members = new List<IQvCharacteristicMember>();
            if (iPoint.getContext().isAxisIndepentDataCell())
            {
                return GetContextMembers(iPoint.getContext(), iIncludeVirtualMembers);
            }
            members.AddRange(GetContextMembers(iPoint.getPrimaryLine().getContext(), iIncludeVirtualMembers));
            members.AddRange(GetContextMembers(iPoint.getSecondaryLine().getContext(), iIncludeVirtualMembers));
            return members;
        }

        /// <summary>
        /// Only header pivot cells carry a characteristic member; data cells and any other grid
        /// cells give null.
        /// </summary>
        public static IQvCharacteristicMember GetMember(IMxGridCell cell)
        {
            if (cell is IHeaderPivotCell headerCell)
            {
                return headerCell.getCharacteristicMember();
            }
            return null;
        }

        /// <summary>
        /// A result member is detected by reference identity with its characteristic's result
        /// member and shown as "Result of" plus the characteristic text. Any other member takes its
        /// value from the characteristic's first result set presentation. When that value is null
        /// or whitespace, the fallback is logged and getText is used instead. A null member yields
        /// an empty string.
        /// </summary>
        public static string GetMemberText(IQvCharacteristicMember member)
        {
            string length = string.Empty;

            if (member != null)
            {
                if (member.getCharacteristic().getResultMember() == member)
                {
                    length = CrTdOperationManager.GetResultOfText(CrTdOperationManager.GetCharacteristicText(member.getCharacteristic()));
                }
                else
                {
                    length = CrTdOperationManager.GetMemberTextBasedOnFirstPresentation(member.getCharacteristic(), member);
                    if (string.IsNullOrWhiteSpace(length))
                    {
                        CoLogger.Write(string.Concat("Retrieving text for (ITableDesignContextElement) member ", member.getName(), " failed. Fallback with potential backend call triggered."), CoLogger.Severity.Information, null);
                        length = member.getText();
                    }
                }
            }

            // Only the platform's Environment.NewLine sequence is replaced with a space, so
            // multi-line texts become single-line labels.
            return length.Replace(Environment.NewLine, " ");
        }

        /// <summary>
        /// Only the first presentation in the result set list is used. If the list is empty the
        /// result is null, which makes GetMemberText fall back to the member's own text.
        /// </summary>
        private static string GetMemberTextBasedOnFirstPresentation(IQvInfoObject iInfoObject, IInfoObjectMember iMember)
        {
            var presentations = iInfoObject.getResultSetPresentations().unmodifiableIterator();
            if (presentations.hasNext())
            {
                var presentation = presentations.next() as Presentation;
                return iMember.getValue(presentation);
            }
            return null;
        }

        /// <summary>
        /// A structure that contains key figures is labelled Measures whatever its own text. Any
        /// other non-null characteristic uses its text. A null characteristic gets the generic
        /// Dimension label; the "is" test in the first branch is false for null, so the null falls
        /// through to that default.
        /// </summary>
        public static string GetCharacteristicText(IQvCharacteristic iChar)
        {
            string ret = TD_DIMENSION;
            if (iChar is IStructure && ((IStructure)iChar).containsKeyfigures())
            {
                ret = TD_MEASURES;
            }
            else if (iChar != null)
            {
                ret = iChar.getText();
            }
            return ret.Replace(Environment.NewLine, " ");
        }

        /// <summary>
        /// Returns false when there is no manager; otherwise returns whatever the operation
        /// collection's remove reports.
        /// </summary>
        public static bool RemoveOperation(ITableDesignManager tdm, ITableDesignOperation iOperation)
        {
            return tdm != null && tdm.getOperations().remove(iOperation);
        }

        public static ITableDesignSemanticLineModifiable GetTableDesignLineOnAxis(ITableDesignManager tdm, TdAxis axis, int column, int row)
        {
            if (tdm != null)
            {
                int lineIndex = column;
                if (axis == TdAxis.ROWS)
                {
                    lineIndex = row;
                }
                ITableDesignAddressManager addressManager = tdm.getAddressManager();
                if (addressManager != null)
                {
                    return addressManager.getLine(axis, lineIndex);
                }
            }
            return null;
        }

    }
}
