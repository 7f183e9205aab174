/*
 * Describes one field of the sample relational provider as an immutable name, display text and
 * value type. It reports that the field has no alternative name and a length of zero.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.provider.relational;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.samples.randomdata
{
    internal sealed class SampleRelationalProviderField : java.lang.Object, IField
    {
        private readonly string name;
        private readonly string text;
        private readonly ValueType valueType;

        internal SampleRelationalProviderField(string name, string text, ValueType valueType)
        {
            this.name = name;
            this.text = text;
            this.valueType = valueType;
        }

        public ValueType getValueType()
        {
            return this.valueType;
        }

        public string getName()
        {
            return this.name;
        }

        public bool hasAlternativeName()
        {
            // Kept consistent with getAlternativeName returning null, so callers that check this
            // first never read a missing name.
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

        public int getFieldLength()
        {
            // Always 0, whatever the valueType.
            return 0;
        }
    }
}
