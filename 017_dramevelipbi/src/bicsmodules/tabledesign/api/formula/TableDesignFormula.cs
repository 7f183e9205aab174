/*
 * Evaluates one table-design formula at a fixed cell point by passing every computation to the
 * formula computer inherited from the description base class. The point and the variable results
 * resolved for it are the shared state. Results are fetched once and cached, then reused by the
 * result, resolvability and location methods. The numeric result getters parse the computer's
 * string result and map missing or non-numeric values to null.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.formula
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormula" })]
    public class TableDesignFormula : TableDesignFormulaDescription, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormula, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaDescription
    {
        // Variable results for point, null until first needed. Afterwards every method works on
        // this one list.
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/variable/ITdVariableResult;>;")]
        private List cachedVarResult;

        // Cell position that every formula-computer call in this class receives.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point;

        // The description is cast to TableDesignFormulaDescription before the base call, so any
        // other ITableDesignFormulaDescription implementation fails here with a cast error.
        [LineNumberTable(new byte[]
        {
            159, 163, 244, 61, 199,
            103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableDesignFormula(TableDesignManager tableDesignManager, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaDescription formulaDescription, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point) :
            base(tableDesignManager, ((TableDesignFormulaDescription)formulaDescription).getFormulaDescription())
        {
            cachedVarResult = null;
            this.point = point;
        }

        [LineNumberTable(new byte[]
        {
            159, 168, 107, 151
        })]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/formulas/variable/ITdVariableResult;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List getVariableResultsInternal()
        {
            // Computed once per instance, so later changes to the underlying data are not seen. If
            // the computer returns null, the check fails again and it recomputes on the next call.
            if (cachedVarResult == null)
            {
                cachedVarResult = getFormulaComputer().getVariableResults(point);
            }
            return cachedVarResult;
        }

        [LineNumberTable(new byte[]
        {
            31, 136, 102, 194, 127, 15,
            97
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Double getResultAsDouble(Boolean forceDisplayValue)
        {
            // A null string result passes straight through as a null Double.
            string result = getResult(forceDisplayValue);
            if (result == null)
            {
                return null;
            }
            try
            {
                // Java number parsing: for example "12.5" gives 12.5, while "n/a" throws and the
                // catch below turns it into null instead of raising an error.
                return Double.valueOf(result);
            }
            catch (NumberFormatException)
            {
                return null;
            }
        }

        [LineNumberTable(95)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getResult(Boolean forceDisplayValue)
        {
            // The boxed flag is unboxed here; a null flag would fail on booleanValue.
            return getFormulaComputer().getResult(getVariableResultsInternal(), point, forceDisplayValue.booleanValue());
        }

        [LineNumberTable(new byte[]
        {
            159, 176, 103, 102, 120, 51,
            168
        })]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/formula/ITableDesignFormulaVariableResult;>;")]
        public virtual List getVariableResults()
        {
            // Builds a new list of new wrapper objects on each call, so callers cannot change the
            // cached internal list through it.
            List variableResultsInternal = getVariableResultsInternal();
            ArrayList arrayList = new ArrayList();
            for (Iterator iterator = variableResultsInternal.iterator(); iterator.hasNext(); )
            {
                dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdVariableResult varResult = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdVariableResult)iterator.next();
                arrayList.add(new TableDesignFormulaVariableResult(getTableDesignManager(), varResult));
            }
            return arrayList;
        }

        [LineNumberTable(new byte[]
        {
            159, 186, 103, 102, 120, 104,
            115, 142, 109, 139, 244, 56,
            232, 74
        })]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/util/TdPoint;>;")]
        public virtual List getVariableLocations()
        {
            // Each variable must map to exactly one point. For example [p1],[p2] gives [p1,p2];
            // [p1],[] gives an empty list and drops p1; [p1,p2] throws.
            List variableResultsInternal = getVariableResultsInternal();
            ArrayList arrayList = new ArrayList();
            for (Iterator iterator = variableResultsInternal.iterator(); iterator.hasNext(); )
            {
                dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdVariableResult varResult = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.formulas.variable.ITdVariableResult)iterator.next();
                List pointLocations = varResult.getPointLocations();
                if (pointLocations == null || pointLocations.isEmpty())
                {
                    // Returns an immediate fixed-size empty list when any variable has no
                    // location, discarding the points already collected.
                    return Arrays.asList(new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint[0]);
                }
                if (pointLocations.size() > 1)
                {
                    throw Throwable.__unmap(new IllegalStateException());
                }
                arrayList.add((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint)pointLocations.get(0));
            }
            return arrayList;
        }

        [LineNumberTable(61)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Ljava/lang/String;>;)Ljava/lang/String;")]
        public virtual string getFormulaStringWithVariables(List customVariablePresentation)
        {
            // Needs only the point and the caller's presentation strings, not the cached variable
            // results.
            return getFormulaComputer().getFormulaStringWithVariables(customVariablePresentation, point);
        }

        [LineNumberTable(66)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isResolvable()
        {
            return getFormulaComputer().isResolvable(getVariableResultsInternal(), point);
        }

        [LineNumberTable(71)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Double getResultAsDoubleByDisplayValue()
        {
            // Display-value variant: the computer gets true as its force flag.
            return getResultAsDouble(Boolean.valueOf(true));
        }

        [LineNumberTable(76)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Double getResultAsDouble()
        {
            // Plain variant: the computer gets false as its force flag.
            return getResultAsDouble(Boolean.valueOf(false));
        }

        [LineNumberTable(100)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getResultAsString()
        {
            // Same as getResult(false), written out directly.
            return getFormulaComputer().getResult(getVariableResultsInternal(), point, false);
        }

        [LineNumberTable(105)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getResultAsStringByDisplayValue()
        {
            return getResult(Boolean.valueOf(true));
        }
    }
}
