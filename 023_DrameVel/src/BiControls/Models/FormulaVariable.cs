/*
 * Wraps a table design formula variable so it can be edited and shown. The constructor adds one
 * SingleDimensionMember per characteristic, rows axis first and then columns axis, and then reads
 * the variable's address context to preselect members, totals and lines. Text and Label build
 * display strings from that state. GetTableDesignFormulaVariable works the other way: it turns the
 * edited selection back into a new formula variable through the table design manager. The
 * inherited MemberList and the RowsLine and ColumnsLine selections are the state these parts
 * share.
 */
using System;
using System.Linq;
using System.Text;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.pioneer.common.utils;
using QvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvCharacteristic;

namespace BiControls.Models
{
    [Serializable]
    public class FormulaVariable : FormulaComponent
    {
        /// <summary>
        /// Marked NonSerialized, so this field is left out of serialization and is null after
        /// deserializing, while TdVariableType and both index fields keep their values.
        /// </summary>
        [NonSerialized] private ITableDesignFormulaVariable _tableDesignFormulaVariable;

        private readonly int _index;
        private readonly int _indexForVariableType;

        public ITableDesignFormulaVariable TableDesignFormulaVariable
        {
            get => _tableDesignFormulaVariable;
            set
            {
                _tableDesignFormulaVariable = value;
                // The variable type is cached at the moment of assignment, so a null value throws
                // here rather than later.
                TdVariableType = _tableDesignFormulaVariable.getVariableType();
            }
        }

        public TdVariableType TdVariableType { get; private set; }

        public string Text
        {
            get
            {
                var text = new StringBuilder();
                for (var i = 0; i < MemberList.Count; i++)
                {
                    var singleDimensionMember = MemberList[i];
                    // Members set to the AllMembers option are skipped, and the separator below is
                    // only added once text exists. For members A, (all), C the result is "A; C".
                    if (singleDimensionMember.OptionDropDownItem.Key.Equals(Enums.RuleLocationType.AllMembers.ToString()))
                        continue;

                    if (text.Length > 0)
                        text.Append("; ");

                    if (singleDimensionMember.LineMode)
                    {
                        // Line keys that start with "Presentation_" get a characteristic or
                        // attribute prefix; other lines show only their display value.
                        if (singleDimensionMember.OptionDropDownItem.Key.StartsWith("Presentation_"))
                            text.Append(GetDescriptionForPresentation(singleDimensionMember.SelectedLine));
                        else
                            text.Append(singleDimensionMember.SelectedLine.DisplayValue);
                    }
                    else
                    {
                        text.Append(singleDimensionMember.MemberValue);
                    }
                }

                return text.ToString();
            }
        }

        /// <summary>
        /// Casts the line's BicsObject to a semantic address and returns a result for the first
        /// context element that has a presentation and an attribute or characteristic. Attribute
        /// text is preferred over characteristic text, giving for example "Region: North". An
        /// element with a presentation but neither of these is passed over. If nothing matches, the
        /// plain display value is returned.
        /// </summary>
        private string GetDescriptionForPresentation(DropDownEntry selectedLine)
        {
            var context = ((ITableDesignSemanticAddress) selectedLine.BicsObject).getContext().getContextElements();
            for (var i = 0; i < context.size(); i++)
            {
                if (!(context.get(i) is TdContextElement contextElement) || contextElement.getPresentation() == null)
                    continue;

                if (contextElement.getAttribute() != null)
                    return contextElement.getAttribute().getText() + ": " + selectedLine.DisplayValue;
                if (contextElement.getCharacteristic() != null)
                    return contextElement.getCharacteristic().getText() + ": " + selectedLine.DisplayValue;
            }

            return selectedLine.DisplayValue;
        }

        public string Label
        {
            get
            {
                // The checks run in this order. MEMBER and MEMBER_DYNAMIC_LINE share the member
                // label, and the external-reference label carries no index.
                if (TdVariableType.Equals(TdVariableType.SINGLE))
                    return CoLanguageOptions.GetLocalizedText("lbl.TableFormat.CellX", "Cell {0}", IndexForVariableType);

                if (TdVariableType.Equals(TdVariableType.RANGE))
                    return CoLanguageOptions.GetLocalizedText("lbl.TableFormat.RangeX", "Range {0}", IndexForVariableType);

                if (TdVariableType.Equals(TdVariableType.MEMBER) || TdVariableType.Equals(TdVariableType.MEMBER_DYNAMIC_LINE))
                    return CoLanguageOptions.GetLocalizedText("lbl.TableFormat.MemberX", "Member {0}", IndexForVariableType);

                if (PointsToExternalReference())
                    return CoLanguageOptions.GetLocalizedText("lbl.TableFormat.ExtRef", "External Reference");

                // Any other type falls back to its string form followed by the index, for example
                // the type name and then " 3".
                return TdVariableType + " " + IndexForVariableType;
            }
        }

        public bool PointsToExternalReference()
        {
            return TdVariableType.Equals(TdVariableType.STATIC) || TdVariableType.Equals(TdVariableType.EXPANDING_STATIC);
        }

        public int Index => _index;

        public string EditButtonToolTip { get; set; }

        public int IndexForVariableType => _indexForVariableType;

        public FormulaVariable(ITableDesignFormulaVariable tableDesignFormulaVariable,
                               int indexForVariableType,
                               int index,
                               ITableDesignManager tableDesignManager,
                               IQueryView queryView) : base(tableDesignManager)
        {
            // This goes through the property setter so that TdVariableType is set before anything
            // else reads it.
            TableDesignFormulaVariable = tableDesignFormulaVariable;
            _indexForVariableType = indexForVariableType;
            _index = index;

            // The order of MemberList (rows characteristics, then columns characteristics) is the
            // order that Text joins members in.
            var allCharacteristics = queryView.getRowsAxis().getCharacteristics();
            for (var i = 0; i < allCharacteristics.size(); i++)
            {
                var qvCharacteristic = (QvCharacteristic) allCharacteristics.get(i);
                MemberList.Add(new SingleDimensionMember(qvCharacteristic));
            }
            allCharacteristics = queryView.getColumnsAxis().getCharacteristics();
            for (var i = 0; i < allCharacteristics.size(); i++)
            {
                var qvCharacteristic = (QvCharacteristic) allCharacteristics.get(i);
                MemberList.Add(new SingleDimensionMember(qvCharacteristic));
            }

            var contextElements = tableDesignFormulaVariable.getAddress().getContext().getContextElements();
            for (var i = 0; i < contextElements.size(); i++)
            {
                // Context entries that are not TdContextElement are ignored.
                if (!(contextElements.get(i) is TdContextElement contextElement))
                    continue;
                
                SingleDimensionMember singleDimensionMember = null;
                if (contextElement.getCharacteristicMember() != null)
                {
                    // Matches by characteristic. If the characteristic is on neither axis, the
                    // context member is dropped without notice.
                    singleDimensionMember = MemberList.FirstOrDefault(x => x.Characteristic != null && x.Characteristic.Equals(contextElement.getCharacteristicMember().getCharacteristic()));
                    if (singleDimensionMember != null)
                    {
                        singleDimensionMember.CharacteristicMember = contextElement.getCharacteristicMember();
                        // A result member becomes Total unless the characteristic's result
                        // visibility is HIDDEN; otherwise it becomes Member. First throws if the
                        // option source lacks that key.
                        if (singleDimensionMember.CharacteristicMember.getType().isResult() && singleDimensionMember.Characteristic.getResultVisibility() != dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN)
                            singleDimensionMember.OptionDropDownItem = singleDimensionMember.OptionDropDownSource.First(x => x.Key.Equals(Enums.RuleLocationType.Total.ToString(), StringComparison.Ordinal));
                        else
                            singleDimensionMember.OptionDropDownItem = singleDimensionMember.OptionDropDownSource.First(x => x.Key.Equals(Enums.RuleLocationType.Member.ToString(), StringComparison.Ordinal));
                    }
                }

                if (contextElement.getPresentation() != null && contextElement.getCharacteristic() != null)
                {
                    // The axes are crossed: a presentation on a columns characteristic selects in
                    // RowsLine, and one on a rows characteristic selects in ColumnsLine.
                    if (contextElement.getCharacteristic().getAxis().getAxisName().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS))
                        SelectLine(RowsLine, contextElement.getPresentation(), contextElement.getCharacteristic(), contextElement.getAttribute());
                    else if (contextElement.getCharacteristic().getAxis().getAxisName().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS))
                        SelectLine(ColumnsLine, contextElement.getPresentation(), contextElement.getCharacteristic(), contextElement.getAttribute());
                }

                var lineOperation = contextElement.getLineOperation();
                // A line operation selects a NewLine entry, identified by the operation id, on the
                // line with the same axis name.
                if (lineOperation?.getAxis() != null)
                {
                    if (lineOperation.getAxis().Equals(TdAxis.COLUMNS))
                        SelectLine(ColumnsLine, Enums.RuleLocationType.NewLine.ToString(), lineOperation.getId());
                    else if (lineOperation.getAxis().Equals(TdAxis.ROWS))
                        SelectLine(RowsLine, Enums.RuleLocationType.NewLine.ToString(), lineOperation.getId());
                }
            }
        }

        /// <summary>
        /// ParseSemanticInformation fills allSelectedMembers and returns a single line object or
        /// null. The cases are tried in this order: an add-line operation gives a dynamic-line
        /// member variable; a line with no members gives a dynamic line built from its context; a
        /// line with members gives a member variable from the first member only; no members gives
        /// null; otherwise the result is a range or a single data cell, chosen by isRange.
        /// </summary>
        public ITableDesignFormulaVariable GetTableDesignFormulaVariable(ITableDesignManager tableDesignManager, bool isRange)
        {
            var allSelectedMembers = new System.Collections.Generic.List<IQvCharacteristicMember>();
            var contextContainsOnlyOneLine = ParseSemanticInformation(allSelectedMembers);
            if (contextContainsOnlyOneLine is ITableDesignOperationAddLineCharacteristic lineCharacteristic)
                return tableDesignManager.getFormulaManager().createMemberVariableWithDynamicLine(lineCharacteristic);

            if (contextContainsOnlyOneLine != null && allSelectedMembers.Count == 0)
            {
                // If GetContext returns null, control falls through to the member-count checks
                // below.
                var tableDesignContextElement = GetContext(contextContainsOnlyOneLine);
                if (tableDesignContextElement != null)
                    return tableDesignManager.getFormulaManager().createMemberVariableWithDynamicLine(tableDesignContextElement.getCharacteristic(),
                                                                                                      tableDesignContextElement.getPresentation(),
                                                                                                      tableDesignContextElement.getAttribute());
            }

            if (contextContainsOnlyOneLine != null && allSelectedMembers.Count > 0)
            {
                var tableDesignContextElement = GetContext(contextContainsOnlyOneLine);
                if (tableDesignContextElement != null)
                    return tableDesignManager.getFormulaManager().createMemberVariable(allSelectedMembers[0],
                                                                                       tableDesignContextElement.getPresentation(),
                                                                                       tableDesignContextElement.getAttribute());
            }

            // This is also reached when a line was found but had no usable context and no members.
            if (allSelectedMembers.Count == 0)
                return null;

            if (isRange)
                return tableDesignManager.getFormulaManager().createRangeVariable(allSelectedMembers.ToArray());
            // The data cell address is built from every selected member and then converted to a
            // formula variable.
            return tableDesignManager.getAddressManager().getDataCell(allSelectedMembers.ToArray()).toFormulaVariable();
        }
    }
}
