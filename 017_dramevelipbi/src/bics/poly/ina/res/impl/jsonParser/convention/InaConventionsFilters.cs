/*
 * Collects fixed string keys for filter entries, such as Selection, Operator, Low, High and
 * IsExcluding, so other code can refer to them by constant name. Because they are const, their
 * values are copied into calling code when it is compiled, so changing one requires recompiling
 * every user.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention
{
    public abstract class InaConventionsFilters : java.lang.Object
    {
        public const String DYNAMIC_FILTER = "DynamicFilter";

        public const String SELECTION = "Selection";

        public const String OPERATOR = "Operator";

        public const String SUBSELECTIONS = "SubSelections";

        public const String FIELD_NAME = "FieldName";

        public const String ELEMENTS = "Elements";

        public const String SET_OPERAND = "SetOperand";

        public const String LOW = "Low";

        public const String LOW_IS = "LowIs";

        public const String HIGH = "High";

        public const String HIGH_IS = "HighIs";

        public const String VARIABLE = "Variable";

        public const String IS_EXCLUDING = "IsExcluding";

        public const String COMPARISON = "Comparison";

        public const String LOW_SUPPLEMENTS = "LowSupplements";

        public const String SUPPLEMENTS_FIELD_NAMES = "SupplementsFieldNames";

        public InaConventionsFilters()
        {
        }
    }
}
