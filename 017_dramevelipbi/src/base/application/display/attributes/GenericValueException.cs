using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.display.attributes
{
    /// <summary>
    /// The fixed set of states a displayed value can be in besides a normal value, each registered
    /// by name in s_lookup when it is constructed.
    /// </summary>
    public sealed class GenericValueException : java.lang.Object
    {
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/display/attributes/GenericValueException;>;")]
        private static java.util.Map s_lookup = new java.util.HashMap();

        public static readonly GenericValueException NORMAL = new GenericValueException("NORMAL", true);

        public static readonly GenericValueException NULL = new GenericValueException("NULL", false);

        public static readonly GenericValueException ZERO = new GenericValueException("ZERO", true);

        public static readonly GenericValueException INVALID = new GenericValueException("INVALID", false);

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string m_name;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool m_validValue;

        private GenericValueException(string name, bool validValue)
        {
            m_name = name;
            m_validValue = validValue;
            s_lookup.put((object)m_name, (object)this);
        }

        public static GenericValueException get(string name)
        {
            return (GenericValueException)(object)s_lookup.@get((object)name);
        }

        /// <summary>
        /// Whether the cell still holds a number to show: a normal value or zero.
        /// </summary>
        public bool isValidValue()
        {
            return m_validValue;
        }

        public string getName()
        {
            return m_name;
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
