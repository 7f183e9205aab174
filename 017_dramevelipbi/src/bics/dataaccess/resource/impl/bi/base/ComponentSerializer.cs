/*
 * Joins string components into one slash-separated string and splits such a string back. Before
 * joining, each '/' or '\' inside a component gets a backslash in front. Splitting cuts only at
 * slashes preceded by an even number of backslashes, then removes one backslash from each escaped
 * pair. A null component is written as empty text, so it comes back as "" rather than null.
 */
using java.lang;
using java.util;



namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base
{
    public class ComponentSerializer : Object
    {

        #region Public Methods

        /// <summary>
        /// For {"a/b", "c"} the result is a\/b/c. An empty array gives "", which deserialize turns
        /// into one empty component, not an empty array.
        /// </summary>
        public static string serialize(string[] components)
        {
            int length = components.Length;
            if (length == 0)
                return "";
            if (length == 1)
                return escapeComponent(components[0]);
            string str = escapeComponent(components[0]);
            for (int index = 1; index < length; ++index)
                str = String.valueOf((object)str) + "/" + escapeComponent(components[index]);
            return str;
        }

        public static string[] deserialize(string serialisation)
        {
            ArrayList arrayList = new ArrayList(3);
            int length = String.instancehelper_length(serialisation);
            // backslashes counts the backslashes right before the current character, and start is where
            // the current component starts.
            int backslashes = 0;
            int start = 0;
            for (int index = 0; index < length; ++index)
            {
                switch (String.instancehelper_charAt(serialisation, index))
                {
                    case '/':
                        // An odd count means the slash itself is escaped. An even count, as in
                        // a\\/b, means the backslashes escape each other and the slash separates.
                        if ((backslashes & 1) == 0)
                        {
                            arrayList.@add((object)unEscapeComponent(String.instancehelper_substring(serialisation, start, index)));
                            start = index + 1;
                        }
                        backslashes = 0;
                        continue;
                    case '\\':
                        ++backslashes;
                        continue;
                    default:
                        backslashes = 0;
                        continue;
                }
            }
            // The text after the last separator is added even when it is empty, so "a/" gives "a"
            // and "", and "" gives one empty component.
            if (start <= length)
                arrayList.@add((object)unEscapeComponent(String.instancehelper_substring(serialisation, start)));
            return (string[])arrayList.toArray((object[])new string[arrayList.size()]);
        }

        #endregion

        #region Private Methods

        private static string escapeComponent(string component)
        {
            if (component == null)
                return "";
            int length = String.instancehelper_length(component);
            string str = component;
            // Walking from the end means each inserted backslash only shifts characters already
            // handled, so index still points to the same character in str; "a/b" becomes a\/b.
            for (int index = length - 1; index >= 0; index += -1)
            {
                switch (String.instancehelper_charAt(component, index))
                {
                    case '/':
                        str = String.valueOf((object)String.instancehelper_substring(str, 0, index)) + "\\" + String.instancehelper_substring(str, index);
                        continue;
                    case '\\':
                        str = String.valueOf((object)String.instancehelper_substring(str, 0, index)) + "\\" + String.instancehelper_substring(str, index);
                        continue;
                    default:
                        continue;
                }
            }
            return str;
        }

        private static string unEscapeComponent(string component)
        {
            int length = String.instancehelper_length(component);
            // removed counts the characters already removed, which maps an index in component to the
            // same spot in the shorter str.
            int removed = 0;
            string str = component;
            // The loop stops one short of the end because an escape needs a following character. A
            // backslash before any other character, or at the very end, is kept.
            for (int index = 0; index < length - 1; ++index)
            {
                if ((int)String.instancehelper_charAt(component, index) == 92)
                {
                    switch (String.instancehelper_charAt(component, index + 1))
                    {
                        case '/':
                            // index - removed is where this backslash now sits in str. Dropping it
                            // and then skipping the escaped character keeps \\ from causing a
                            // second removal.
                            str = String.valueOf((object)String.instancehelper_substring(str, 0, index - removed)) + String.instancehelper_substring(str, index - removed + 1);
                            ++index;
                            ++removed;
                            continue;
                        case '\\':
                            str = String.valueOf((object)String.instancehelper_substring(str, 0, index - removed)) + String.instancehelper_substring(str, index - removed + 1);
                            ++index;
                            ++removed;
                            continue;
                        default:
                            continue;
                    }
                }
            }
            return str;
        }
        #endregion
    }

}
