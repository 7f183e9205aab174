/*
 * String helpers: one copies the characters from start up to end, exclusive, into an array at an
 * offset, and one encodes chars as ASCII bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using java.lang;

namespace classesToRemove
{
    public class Runtime
    {
        public static void StringGetChars(string str, int start, int end, char[] destination, int destinationStart)
        {
            // The count is end - start; start 2 and end 5 copy three chars.
            str.CopyTo(start, destination, destinationStart, end - start);
        }

        public static byte[] StringConvertCharArrayToByteArray(char[] chararray)
        {
            return Encoding.ASCII.GetBytes(chararray);
        }
    }
}
