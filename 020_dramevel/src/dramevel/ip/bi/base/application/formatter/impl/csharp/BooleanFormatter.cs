/*
 * Converts between bool and text with the framework's Boolean.TryParse and ToString. Output is
 * "True" or "False", parsing ignores case and surrounding white space, and text that is not a
 * boolean raises ParseException.
 */
namespace dramevel.ip.bi.@base.application.formatter.impl.csharp
{
    using System;

    using java;

    using dramevel.ip.bi.@base.service.formatter;

    public class BooleanFormatter : java.lang.Object, IBooleanFormatter
    {
        public string formatObject(object o)
        {
            return this.format((bool)o);
        }

        public object parseObject(string s)
        {
            bool convertedValue;

            if (!Boolean.TryParse(s, out convertedValue))
            {
                throw new ParseException();
            }

            return convertedValue;
        }

        public string format(bool b)
        {
            return b.ToString();
        }
    }
}
