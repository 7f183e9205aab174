/*
 * Holds one shared static Level instance, OFF, made with the default constructor.
 */
using System;
using java.lang;

namespace org.apache.log4j
{
    public class Level : java.lang.Object
    {
         public static Level OFF = new Level();
    }
}
