/*
 * Declares an empty class deriving from java.lang.Object, with no members.
 */
using System;
using java.lang;

namespace org.apache.log4j
{
    public class Logger : java.lang.Object
    {
    }
}
