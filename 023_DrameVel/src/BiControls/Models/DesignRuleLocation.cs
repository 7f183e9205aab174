/*
 * Builds an editable rule location from a table-design operation. It adds one dimension member per
 * row and column characteristic of the query view, then presets those members and the two axis
 * lines from the context elements of the operation's address. The FormulaComponent base owns the
 * members, and its ParseSemanticInformation turns the chosen options back into a tuple combination
 * or a data cell. GetNewFormulaLine reads the same selections to find a selected add-line
 * operation, preferring the rows axis.
 */
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;

namespace BiControls.Models
{
    [System.Serializable]
    public class DesignRuleLocation : FormulaComponent
    {
        /// <summary>
        /// Not part of the serialized state, so after deserialization Operation returns null.
        /// </summary>
        [System.NonSerialized]
        private readonly ITableDesignOperation _operation;

        public ITableDesignOperation Operation
        {
            get { return _operation; }
        }

        public DesignRuleLocation(ITableDesignOperation operation, ITableDesignManager tableDesignManager,
            CrQueryView queryView) : base(tableDesignManager)
        {
            _operation = operation;

            // assign dimensions and default values
            QvCharacteristic characteristic;

            // add row characteristics
            java.util.List listRowCharc =
                queryView.QueryView.getRowsAxis().getCharacteristics();
            // Row characteristics go after the ColumnsLine and RowsLine entries the base
            // constructor added, and column characteristics follow them. MemberList order is
            // therefore columns line, rows line, row characteristics, column characteristics.
            for (int i = 0; i < listRowCharc.size(); i++)
            {
                characteristic = (QvCharacteristic) listRowCharc.@get(i);
                this.MemberList.Add(new SingleDimensionMember(characteristic));
            }

            // add column characteristics
            java.util.List listColumnCharc =
                queryView.QueryView.getColumnsAxis().getCharacteristics();
            for (int j = 0; j < listColumnCharc.size(); j++)
            {
                characteristic = (QvCharacteristic) listColumnCharc.@get(j);
                this.MemberList.Add(new SingleDimensionMember(characteristic));
            }


            java.util.List allContextElements =
                operation.getAddress().getContext().getContextElements();
            for (int k = 0; k < allContextElements.size(); k++)
            {
                // Elements of other types are skipped; a later element can overwrite the
                // selections made by an earlier one.
                if (!(allContextElements.@get(k) is TdContextElement contextElement)) continue;
                // dimension selection
                SingleDimensionMember member = null;
                if (contextElement.getCharacteristicMember() != null)
                {
                    // Matches by characteristic equality; if no member carries that
                    // characteristic, the element's member is ignored.
                    member = MemberList.FirstOrDefault(x =>
                        x.Characteristic != null &&
                        x.Characteristic.Equals(contextElement.getCharacteristicMember().getCharacteristic()));
                    if (member != null)
                    {
                        member.CharacteristicMember = contextElement.getCharacteristicMember();
                        // A result member on a characteristic whose totals are not hidden selects
                        // the Total option; anything else selects Member. First throws if
                        // OptionDropDownSource has no entry with that key.
                        if (member.CharacteristicMember.getType().isResult() &&
                            member.Characteristic.getResultVisibility() != Visibility.HIDDEN)
                        {
                            member.OptionDropDownItem = member.OptionDropDownSource.First(x =>
                                x.Key.Equals(Enums.RuleLocationType.Total.ToString()));
                        }
                        else
                        {
                            member.OptionDropDownItem = member.OptionDropDownSource.First(x =>
                                x.Key.Equals(Enums.RuleLocationType.Member.ToString()));
                        }
                    }
                }

                // Header Attribute and Texts:

                if (contextElement.getPresentation() != null && contextElement.getCharacteristic() != null)
                {
                    // A presentation on a columns-axis characteristic is selected in RowsLine, and
                    // one on a rows-axis characteristic in ColumnsLine.
                    if (contextElement.getCharacteristic().getAxis().getAxisName().Equals(Axis.COLUMNS))
                    {
                        SelectLine(RowsLine,
                            contextElement.getPresentation(), contextElement.getCharacteristic(),
                            contextElement.getAttribute());
                    }
                    else if (contextElement.getCharacteristic().getAxis().getAxisName().Equals(Axis.ROWS))
                    {
                        SelectLine(ColumnsLine,
                            contextElement.getPresentation(), contextElement.getCharacteristic(),
                            contextElement.getAttribute());
                    }
                }

                ITableDesignOperationAddLine lineOperation = contextElement.getLineOperation();
                // An add-line operation is selected under the NewLine option with its id as the
                // line key, on the axis line matching its own axis.
                if (lineOperation != null)
                {
                    if (lineOperation.getAxis().Equals(TdAxis.COLUMNS))
                    {
                        SelectLine(ColumnsLine,
                            Enums.RuleLocationType.NewLine.ToString(), lineOperation.getId());
                    }

                    else if (lineOperation.getAxis().Equals(TdAxis.ROWS))
                    {
                        SelectLine(RowsLine,
                            Enums.RuleLocationType.NewLine.ToString(), lineOperation.getId());
                    }
                }
            }
        }

        public ITableDesignSemanticPoint GetTableDesignSemanticPoint(ITableDesignManager tableDesignManager)
        {
            // ParseSemanticInformation fills allTuples and returns the last semantic line it met,
            // if any.
            List<IQvCharacteristicMember> allTuples = new List<IQvCharacteristicMember>();
            ITableDesignSemanticLine line = ParseSemanticInformation(allTuples);

            // With both, the tuple combination is merged with the line. With no tuples the result
            // is null even when a line was found; with tuples only, it is a plain data cell.
            if (line != null && allTuples.Count > 0)
            {
                return tableDesignManager.getAddressManager().getTupleCombination(allTuples.ToArray())
                    .merge(line);
            }

            if (allTuples.Count == 0)
            {
                return null;
            }

            return tableDesignManager.getAddressManager().getDataCell(allTuples.ToArray());
        }


        public ITableDesignOperationAddLine GetNewFormulaLine(ITableDesignManager tableDesignManager)
        {
            // check row lines
            SingleDimensionMember rowMember = MemberList.FirstOrDefault(x =>
                x.SelectedLine != null &&
                ((ITableDesignSemanticAddress) x.SelectedLine.BicsObject).getAxis().Equals(TdAxis.ROWS));
            // The rows axis wins: a row selection that is an add line is returned before other
            // members are looked at. Every SelectedLine checked by the search above must hold an
            // ITableDesignSemanticAddress as its BicsObject, since it is cast directly.
            if (rowMember != null)
            {
                if (rowMember.SelectedLine?.BicsObject is ITableDesignOperationAddLine)
                {
                    return (ITableDesignOperationAddLine) rowMember.SelectedLine.BicsObject;
                }
            }

            // check other lines
            foreach (SingleDimensionMember MemberColl in MemberList)
            {
                // Otherwise members are scanned in MemberList order, so ColumnsLine comes first;
                // only members in line mode count, and null means no selected add line.
                if (MemberColl.LineMode)
                {
                    if (MemberColl.SelectedLine?.BicsObject is ITableDesignOperationAddLine)
                    {
                        return (ITableDesignOperationAddLine) MemberColl.SelectedLine.BicsObject;
                    }
                }
            }


            return null;
        }
    }
}
