using System;
using java.lang;
using java.math;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.parser;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas
{
    /// <summary>
    /// Computes the result of one table-design formula from the values of its variables, and scales
    /// that result by the factor the address manager gives for a point.
    /// </summary>
    public class TdFormulaComputer : java.lang.Object
    {
        private TdFormulaDescription formulaDescription;
        private TableDesignManager tdm;

        public virtual string refreshFormulaResultUnscaled(List variableResults)
        {
            // A single range variable is expanded into one placeholder per result before parsing,
            // so the parser sees as many arguments as there are values.
            string formularString = adjustFormularStringWhenRangeVariable(variableResults, formulaDescription.getFormulaString());
            TdFormulaParserNonAntlr parser = new TdFormulaParserNonAntlr(formularString, variableResults, tdm.getMatrixInformation().getTableDesignManager().getFormulaManager().getParserFactory());
            return parser.getResult();
        }

        private string scaleResult(TdPoint point, string resultUnscaled)
        {
            // A factor of 1 leaves the value unchanged, and division formulas are never
            // multiplied. For example, with a factor of 1000 an unscaled result "2.5" becomes
            // "2500.0".
            int scalingFactor = tdm.getAddressManager().getScalingFactor(point);
            try
            {
                BigDecimal resultDecimal = new BigDecimal(resultUnscaled);
                BigDecimal scalingFactorDecimal = new BigDecimal(scalingFactor);
                BigDecimal resultScaled;

                // we don't scale when dividing
                if (scalingFactor != 1 && !formulaDescription.isDivisionFormula())
                {
                    resultScaled = resultDecimal.multiply(scalingFactorDecimal);
                }
                else
                {
                    resultScaled = resultDecimal;
                }

                return resultScaled.toString();
            }
            catch (NumberFormatException)
            {
                // For some formula the intermediate result is not a number - just keep it untouched
            }
            // Reached only when the unscaled result does not parse as a decimal; the text is then
            // returned unchanged.
            return resultUnscaled;
        }

        /**
         * returns list of TdVariableResults
         */
        public virtual List getVariableResults(TdPoint point)
        {
            TdVariableState variableState = formulaDescription.getVariableState();
            if (variableState == null)
            {
                // With no variable state, or no result list from it, an empty list is returned
                // rather than null, so callers can test isEmpty without a null check.
                return Arrays.asList(new ITdVariableResult[0]);
            }

            List resultList = variableState.getResultList(tdm.getEngine(), formulaDescription.getAxis(tdm.getMatrixInformation()), point);
            if (resultList == null)
            {
                return Arrays.asList(new ITdVariableResult[0]);    // this can happen if there is a variable referring to a formula which has initial contents but no line in the result set
            }
            return resultList;
        }

        /**
         * Replaces the placeholders in the formula string with the corresponding variable presentations.
         *
         * @param variablePresentations the corresponding presentations at that index
         * @return the new formula string
         */
        public virtual string refreshVariableResult(List variablePresentations)
        {
            // There might be a custom formula in the list, so use the presentation strings
            TdVariablePresentation parser = new TdVariablePresentation(formulaDescription.getFormulaString(), variablePresentations, tdm.getFormulaManager().getParserFactory());

            if (!parser.isValid())
            {
                // Null means the presentations could not be substituted into the formula string.
                return null;
            }

            string formularString = parser.getResult();
            return formularString;
        }

        /**
         * When the result of a range variable is expanded, we do not replace the formula string with the expanded variable, we expand the
         * range in the formula itself
         */
        private string adjustFormularStringWhenRangeVariable(List results, string formulaString)
        {
            List vars = formulaDescription.getVariableList();
            // Only a formula with exactly one range variable whose placeholder is written as
            // "(|<0>|)" is rewritten. For example, "SUM(|<0>|)" with three results becomes
            // "SUM(|<0>|,|<1>|,|<2>|)".
            if (vars.size() == 1 && vars.get(0) is TdRangeVariable && formulaString.Contains("(|<0>|)"))
            {
                // Keeps everything up to and including the opening parenthesis of the placeholder;
                // any text after the placeholder is appended again below.
                int placeholderIndex = formulaString.IndexOf("(|<0>|)", StringComparison.Ordinal);
                string newFormulaString = formulaString.Substring(0, placeholderIndex + 1);
                for (int i = 0; i < results.size(); i++)
                {
                    newFormulaString += "|<" + i + ">|,";
                }

                // Removes the trailing comma. When results is empty there is no comma after the
                // prefix, so nothing is removed.
                int lastComma = newFormulaString.EndsWith(",") ? newFormulaString.Length - 1 : newFormulaString.Length;
                newFormulaString = newFormulaString.Substring(0, lastComma) + ")" + formulaString.Substring(placeholderIndex + "(|<0>|)".Length);
                return newFormulaString;
            }
            return formulaString;
        }

        public TdFormulaComputer(TdMxGridMatrixEngine engine, TdFormulaDescription formulaDescription)
        {
            this.formulaDescription = formulaDescription;
            this.tdm = engine.getMatrixInformation().getTableDesignManager();

        }

        public virtual TdFormulaDescription getFormulaDescription()
        {
            return formulaDescription;
        }

        public virtual TdAxis getAxis()
        {
            return formulaDescription.getFormulaLine(tdm.getMatrixInformation()).getAxis(tdm.getMatrixInformation());
        }

        /**
         * Returns the computed value of this formula. As it may depend on cell values of it's input rows/columns, a point in the result set may
         * be specified. If it is null, the whole matrix is assumed; the result will be the computation under this "global" assumption.
         */
        public virtual string getResult(List variableLocation, TdPoint point, bool useDisplayValue)
        {
            // Selects between raw values (0) and display values (1) when collecting the variable
            // results.
            int n = useDisplayValue ? 1 : 0;

            if (formulaDescription.getVariableList().isEmpty())
            {
                // no variables - fix formula, no computation
                return refreshFormulaResultUnscaled(Arrays.asList(new string[0]));    // empty variable result list
            }
            else if (variableLocation.isEmpty())
            {
                // A formula that has variables but no located results cannot be computed; callers
                // can check this first with isResolvable.
                return null;
            }
            else
            {
                ArrayList formulaVariableResultValues = new ArrayList();
                Iterator iter = variableLocation.iterator();
                while (iter.hasNext())
                {
                    ITdVariableResult varResult = (ITdVariableResult)iter.next();
                    // The values of all variable results are flattened into one list, in iteration
                    // order, so a placeholder index refers to a position in this combined list.
                    formulaVariableResultValues.addAll(n == 0 ? varResult.getValuesAsString() : varResult.getDisplayValuesAsString());
                }

                string resultUnscaled = refreshFormulaResultUnscaled(formulaVariableResultValues);

                return scaleResult(point, resultUnscaled);
            }
        }

        /**
         * Refreshes the formula for a given parameter set, i.e. replaces the placeholders with the current variable presentations.
         */
        public virtual string getFormulaStringWithVariables(List customVariablePresentation, TdPoint point)
        {
            if (formulaDescription.getVariableList().isEmpty())
            {
                // no variables - fix formula, no computation
                return formulaDescription.getFormulaString();
            }
            else
            {
                // The variable results at the point only decide whether to return null; the
                // substitution itself uses the custom presentations passed in.
                List formulaVariableResults = getVariableResults(point);
                if (formulaVariableResults.isEmpty())
                {
                    return null;
                }
                else
                {
                    return refreshVariableResult(customVariablePresentation);
                }
            }
        }

        public virtual bool isResolvable(List variableLocation, TdPoint point)
        {
            if (formulaDescription.getVariableList().isEmpty())
            {
                return true;
            }
            else
            {
                return !variableLocation.isEmpty();
            }
        }
    }
}
