/*
 * Turns a table-design formula operation into what a rule list shows: the description of its
 * formula line, whether it is a planning data cell formula, a readable definition and its editable
 * variables. The constructor pads operators with spaces and numbers each variable within its type.
 * It then replaces each |<n>| placeholder with that variable's label, in the order the description
 * lists the variables.
 */
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.pioneer.controls.models;

namespace BiControls.Models
{
    public class FormulaRule : FormatRule
    {
        private string _line;
        private bool _isPlanningDataCellFormula;

        private string _definition;
        private ObservableCollection<FormulaVariable> _variableCollection;

        public FormulaRule(ITableDesignOperationFormula operation, TdOperationGroupType group,
            ITableDesignManager tableDesignManager, IQueryView queryView) :
            base(operation, TdOperationGroupType.FORMULA)
        {
            ITableDesignFormulaDescription formulaDescription =
                (ITableDesignFormulaDescription) operation.getValue();
            _line = GetFormulaLineDescription(formulaDescription);
            // Formulas on planning data cells are non-expanding: they are placed on the point
            // itself and belong to no add line.
            _isPlanningDataCellFormula = formulaDescription.getFormulaLine() == null;
            _definition = formulaDescription.getFormulaString();

            _variableCollection = new ObservableCollection<FormulaVariable>();
            Iterator iterator = formulaDescription.getVariableList().iterator();
            int variableIndex = 0;
            int rangeIndex = 0;
            int singleIndex = 0;
            int memberIndex = 0;


            // Operators other than a lone < or > are padded now, so "a+b<=c" becomes "a + b <= c".
            // The placeholders |<n>| contain < and >, so a lone < or > is padded only after
            // substitution.
            Regex regex = new Regex(@"\s*(\+|-|\*|/|\^|&|(<=)|(>=)|(<>)|=)\s*");
            _definition = regex.Replace(_definition, " $1 ");

            while (iterator.hasNext())
            {
                ITableDesignFormulaVariable designFormulaVariable = (ITableDesignFormulaVariable) iterator.next();

                // RANGE, SINGLE and member types each count separately from 1, with MEMBER and
                // MEMBER_DYNAMIC_LINE sharing one counter and any other type getting 0. For
                // example, RANGE, SINGLE, RANGE, MEMBER, MEMBER_DYNAMIC_LINE get 1, 1, 2, 1, 2.
                int index = 0;
                if (designFormulaVariable.getVariableType() == TdVariableType.RANGE)
                {
                    index = (rangeIndex++) + 1;
                }
                else if (designFormulaVariable.getVariableType() == TdVariableType.SINGLE)
                {
                    index = (singleIndex++) + 1;
                }
                else if (designFormulaVariable.getVariableType() == TdVariableType.MEMBER)
                {
                    index = (memberIndex++) + 1;
                }
                else if (designFormulaVariable.getVariableType() == TdVariableType.MEMBER_DYNAMIC_LINE)
                {
                    index = (memberIndex++) + 1;
                }

                FormulaVariable dialog = new FormulaVariable(designFormulaVariable, index,
                    variableIndex, tableDesignManager, queryView);
                // Variables that point to an external reference stay out of the collection but
                // still replace their placeholder and advance variableIndex.
                if (!dialog.PointsToExternalReference())
                {
                    this._variableCollection.Add(dialog);
                }

                // variableIndex is the zero-based position over all variables, so the third
                // variable replaces |<2>|.
                regex = new Regex($@"\|<{variableIndex}>\|");
                _definition = regex.Replace(_definition, dialog.Label);
                variableIndex++;
            }

            // Pads a < not followed by = or >, and a > neither preceded by < nor followed by =,
            // leaving <=, >= and <> intact.
            regex = new Regex(@"\s*(<(?![=>])|(?<!<)>(?!=))\s*");
            _definition = regex.Replace(_definition, " $1 ");
        }


        private static string GetFormulaLineDescription(
            ITableDesignFormulaDescription designFormulaDescription)
        {
            ITableDesignOperationAddLine lineFormula = designFormulaDescription.getFormulaLine();
            // A null formula line, as on planning data cell formulas, yields an empty Line rather
            // than null.
            if (lineFormula == null)
                return "";

            return lineFormula.getDescription();
        }

        public string Line
        {
            get { return _line; }
        }

        public bool IsPlanningDataCellFormula
        {
            get { return _isPlanningDataCellFormula; }
        }

        public string Location
        {
            get { return Description; }
        }


        public string Definition
        {
            get { return _definition; }
        }

        public ObservableCollection<FormulaVariable> VariableCollection
        {
            get { return _variableCollection; }
        }
    }
}
