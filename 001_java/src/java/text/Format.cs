using System;
using java.lang;

namespace java.text
{
    /// <summary>
    /// Turns objects into text and text back into objects.
    /// </summary>
    [Serializable]
    public abstract class Format : java.lang.Object, java.io.Serializable, Cloneable.__Interface
    {
        public string format(object obj) => format(obj, new StringBuffer(), new FieldPosition(0)).ToString();

        public abstract StringBuffer format(object obj, StringBuffer toAppendTo, FieldPosition pos);

        public abstract object parseObject(string source, ParsePosition pos);

        /// <summary>Parses from the start of the text; ParseException when nothing could be read.</summary>
        public virtual object parseObject(string source)
        {
            ParsePosition pos = new ParsePosition(0);
            object result = parseObject(source, pos);
            if (pos.getIndex() == 0) throw new ParseException("Format.parseObject(String) failed", pos.getErrorIndex());
            return result;
        }

        public virtual object Clone() => MemberwiseClone();
    }
}
