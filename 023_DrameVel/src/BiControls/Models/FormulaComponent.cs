/*
 * Holds the dimension members that a formula location is edited with and turns their selections
 * into table-design objects. MemberList starts with a columns line and a rows line; derived
 * classes append per-characteristic members and use the SelectLine overloads to preset the axis
 * lines from presentations or line ids. ParseSemanticInformation walks every member and sorts each
 * selection into either a characteristic member for a tuple or a semantic line.
 */
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;

namespace BiControls.Models
{
    [System.Serializable]
    public class FormulaComponent
    {
        /// <summary>
        /// Excluded from serialization; the constructor hands it to both axis lines.
        /// </summary>
        [System.NonSerialized] protected ITableDesignManager _tableDesignManager;

        public System.Collections.ObjectModel.ObservableCollection<SingleDimensionMember> MemberList { get; }
        public SingleDimensionMember ColumnsLine { get; }
        public SingleDimensionMember RowsLine { get; }

        public FormulaComponent(ITableDesignManager tableDesignManager)
        {
            _tableDesignManager = tableDesignManager;
            MemberList = new System.Collections.ObjectModel.ObservableCollection<SingleDimensionMember>();
            // Labels are localized, falling back to the text given.
            ColumnsLine = new SingleDimensionMember(CoLanguageOptions.GetLocalizedText("lbl.Columns", "Columns"),
                _tableDesignManager, TdAxis.COLUMNS);
            RowsLine = new SingleDimensionMember(CoLanguageOptions.GetLocalizedText("lbl.Rows", "Rows"),
                _tableDesignManager, TdAxis.ROWS);
            MemberList.Add(ColumnsLine);
            MemberList.Add(RowsLine);
        }


        protected void SelectLine(SingleDimensionMember axisLine,
            Presentation presentation, IQvCharacteristic characteristic, IQvAttribute attribute)
        {
            // Builds matching option and line keys. A key presentation of attribute A on
            // characteristic C gives option "Presentation_A_C" and id "Key_A_C"; with no
            // attribute, a text presentation gives "Presentation_C" and "Text_C".
            string option = "Presentation";
            string id = string.Empty;

            if (presentation.isKeyPresentation())
            {
                id += "Key";
            }
            else if (presentation.isTextPresentation())
            {
                id += "Text";
            }
            else
            {
                // Presentations that are neither key nor text select nothing.
                return;
            }

            if (attribute != null)
            {
                id += "_" + attribute.getName();
                option += "_" + attribute.getName();
            }

            if (characteristic != null)
            {
                id += "_" + characteristic.getName();
                option += "_" + characteristic.getName();
            }
            else
            {
                // A missing characteristic also selects nothing, even when an attribute was given.
                return;
            }

            SelectLine(axisLine, option, id);
        }

        protected void SelectLine(SingleDimensionMember axisLine, string option, string id)
        {
            // When no option entry has the key, the axis line is left as it was, including its
            // LineMode.
            DropDownEntry optionDropdown =
                axisLine.OptionDropDownSource.FirstOrDefault(x => x.Key.Equals(option));
            if (optionDropdown != null)
            {
                axisLine.OptionDropDownItem = optionDropdown;
                axisLine.ChangeSelection(optionDropdown);
                // The line lookup runs only after ChangeSelection has been called with the option
                // entry, so it searches LineDropDownSource as that call leaves it.
                DropDownEntry lineDropdown =
                    axisLine.LineDropDownSource.FirstOrDefault(x => x.Key.Equals(id));
                if (lineDropdown != null)
                {
                    axisLine.SelectedLine = lineDropdown;
                    axisLine.ChangeSelection(lineDropdown);
                }

                // Line mode is switched on whenever the option matched, even if no line entry had
                // the id.
                axisLine.LineMode = true;
            }
        }

        public bool IsPresentationLine(ITableDesignSemanticLine line)
        {
            return (GetContext(line) != null);
        }

        public ITableDesignContextElement GetContext(ITableDesignSemanticLine line)
        {
            java.util.List allContextElements =
                line.getContext().getContextElements();

            // Only a line whose context has exactly one element can be a presentation line; zero
            // or several elements give null.
            if (allContextElements.size() != 1)
                return null;

            ITableDesignContextElement contextEl =
                (ITableDesignContextElement) allContextElements.iterator().next();

            if (object.Equals(contextEl.getContextType(), TdContextType.CHARACTERISTIC_PRESENTATION) ||
                object.Equals(contextEl.getContextType(), TdContextType.ATTRIBUTE_PRESENTATION))
                return contextEl;

            return null;
        }


        protected virtual ITableDesignSemanticLine ParseSemanticInformation(List<IQvCharacteristicMember> allTuples)
        {
            ITableDesignSemanticLine semanticLine = null;
            foreach (SingleDimensionMember MemberColl in MemberList)
            {
                // Every member needs an OptionDropDownItem here, since its Key is read directly; a
                // Total option carries the characteristic member itself as its BicsObject.
                if (MemberColl.OptionDropDownItem.Key.Equals(Enums.RuleLocationType.Total.ToString()))
                {
                    IQvCharacteristicMember charMem =
                        (IQvCharacteristicMember) MemberColl.OptionDropDownItem.BicsObject;
                    allTuples.Add(charMem);
                }
                else
                {
                    IQvCharacteristicMember tupleCharMem = null;
                    // The checks run in this order: the option's object as an add-line tuple, the
                    // selected line as a tuple, as an add-line characteristic, as a presentation
                    // line, and finally the member's own CharacteristicMember. Tuples contribute a
                    // characteristic member, while the line cases set semanticLine, so the last
                    // such member decides the returned line.
                    if (MemberColl.OptionDropDownItem?.BicsObject is ITableDesignOperationAddLineTuple)
                    {
                        tupleCharMem = ((ITableDesignOperationAddLineTuple) MemberColl.OptionDropDownItem.BicsObject)
                            .getCharacteristicMember();
                    }
                    else if (MemberColl.SelectedLine?.BicsObject is ITableDesignOperationAddLineTuple)
                    {
                        tupleCharMem =
                            ((ITableDesignOperationAddLineTuple) MemberColl.SelectedLine.BicsObject)
                            .getCharacteristicMember();
                    }
                    else if (MemberColl.SelectedLine?.BicsObject is ITableDesignOperationAddLineCharacteristic)
                    {
                        semanticLine =
                            (ITableDesignOperationAddLineCharacteristic) MemberColl.SelectedLine.BicsObject;
                    }
                    else if (MemberColl.SelectedLine?.BicsObject is ITableDesignSemanticLine semanticAddress &&
                             IsPresentationLine(semanticAddress))
                    {
                        semanticLine = semanticAddress;
                    }
                    else
                    {
                        tupleCharMem =
                            MemberColl.CharacteristicMember; // selected via dropdown instead of addView Tool
                    }
                    
                    // A null member, as from an unset CharacteristicMember, adds nothing to the
                    // tuples.
                    if (tupleCharMem != null)
                    {
                        allTuples.Add(tupleCharMem);
                    }
                }
            }

            return semanticLine;
        }
    }
}
