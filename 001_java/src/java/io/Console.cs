/*
 * Answers console queries with fixed values: a fixed encoding name, echo always false whatever is
 * passed, and istty always true.
 */
using System;
using Java.runtime;

namespace java.io
{
    [PanicPoint("class more or less not correct")]
    public sealed class Console : java.lang.Object
    {
        public static string encoding()
        {
            return "IBM437";
        }

		public static bool echo(bool on)
        {
            return false;
        }

		public static bool istty()
        {
            return true;
        }

	}
}
