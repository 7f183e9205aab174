/*
 * Defines a holder of public string constants and nothing else: five with the values "0001"
 * through "0005" and five named ones such as "InvalidState" and "MissingVariant".
 */
using ikvm.@internal;
using java;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application {

    public class Localization : Object {  

        /// <summary>
        /// Because these are C# const fields, their values are copied into every calling assembly
        /// at build time, so a changed value only reaches callers after they are rebuilt.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public const string _0001 = "0001";

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public const string _0002 = "0002";

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public const string _0003 = "0003";

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public const string _0004 = "0004";

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public const string _0005 = "0005";

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public const string _INVALIDSTATE = "InvalidState";

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public const string _INVALIDSTATEHINT = "InvalidStateHint";

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public const string _INVALIDSTATISTICCONTAINER = "InvalidStatisticContainer";

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public const string _MISSINGVALUEVARIABLE = "MissingValueVariable";

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public const string _MISSINGVARIANT = "MissingVariant";

        /// <summary>
        /// The constructor does nothing; every member is static, so an instance carries no data.
        /// </summary>
        [LineNumberTable(7)]
        public Localization() {
        }
    }
}
