/*
 * A formula description that can be evaluated. It exposes its variable results and locations,
 * renders the formula string with the variable strings it is given, and returns its result as text
 * or as a Double, based either on the value or on the display value.
 */
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula{
    public interface ITableDesignFormula : ITableDesignFormulaDescription{

        java.util.List /*<ITableDesignFormulaVariableResult>*/ getVariableResults();

        String getFormulaStringWithVariables(java.util.List /*<String>*/ l);

        String getResultAsString();

        /// <summary>
        /// The Double getters return the reference type java.lang.Double, not a C# double.
        /// </summary>
        java.lang.Double getResultAsDouble();

        bool isResolvable();

        java.lang.Double getResultAsDoubleByDisplayValue();

        String getResultAsStringByDisplayValue();

        java.util.List /*<dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint>*/ getVariableLocations();
    }
}
