/*
 * Describes one column of a relational result that comes from a remote function-call field. The
 * constructor stores the field's name, text and accessor, and maps the remote data type to the
 * provider's ValueType. The relational field getters then report those stored values, together
 * with fixed answers for the alternative name and the field length.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.functionmodule
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.IField" })]
    [Modifiers(Modifiers.Super)]
    internal sealed class FunctionModuleRelationalProviderField : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField, global::dramevel.ip.bi.@base.application.@base.IObject
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string name;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string text;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor fieldAccessor;
        // This field is not final because the constructor sets it in several branches. It stays
        // null when the remote type matches none of the mapped types.
        private global::dramevel.ip.bi.@base.application.@base.ValueType valueType;

        // The four character types (CHARS, STRING, LOWER_CASE_STRING, UPPER_CASE_STRING) all
        // become STRING. DATE becomes CALENDAR_DAY, TIME becomes TIMESPAN, and DOUBLE and INTEGER
        // map to their matching types. Any other type leaves valueType unset.
        [LineNumberTable(new byte[] { 159, 164, 104, 103, 103, 104, 127, 13, 107, 112, 107, 112, 107, 112, 107, 112, 139 }), MethodImpl(MethodImplOptions.NoInlining)]
        internal FunctionModuleRelationalProviderField(string name, string text, RfcFieldDataType type, IRfcFieldAccessor fieldAccessor)
        {
            this.name = name;
            this.text = text;
            this.fieldAccessor = fieldAccessor;
            if ((((type != RfcFieldDataType.CHARS) && (type != RfcFieldDataType.STRING)) && ((type != RfcFieldDataType.LOWER_CASE_STRING) && (type != RfcFieldDataType.UPPER_CASE_STRING))))
            {
                if ((type == RfcFieldDataType.DATE))
                {
                    this.valueType = ValueType.CALENDAR_DAY;
                }
                else if ((type == RfcFieldDataType.DOUBLE))
                {
                    this.valueType = ValueType.DOUBLE;
                }
                else if ((type == RfcFieldDataType.INTEGER))
                {
                    this.valueType = ValueType.INTEGER;
                }
                else if ((type == RfcFieldDataType.TIME))
                {
                    this.valueType = ValueType.TIMESPAN;
                }
                return;
            }
            this.valueType = ValueType.STRING;
        }

        // Gives code in the same assembly access to the accessor that reads this field's values
        // from the remote call.
        internal global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor getFieldAccessor()
        {
            return this.fieldAccessor;
        }

        public global::dramevel.ip.bi.@base.application.@base.ValueType getValueType()
        {
            return this.valueType;
        }

        public string getName()
        {
            return this.name;
        }

        public bool hasAlternativeName()
        {
            return false;
        }

        public string getAlternativeName()
        {
            return null;
        }

        public string getText()
        {
            return this.text;
        }

        // Always reports a length of 0, whatever the remote field's size.
        public int getFieldLength()
        {
            return 0;
        }
    }
}
