/*
 * Defines a closed set of three named sign-presentation constants and a registry that finds them
 * by name. Each constructor call registers the new instance in a shared TreeMap under its name, so
 * the static initializer's three constructions fill the registry before get or getAllConstants can
 * be used. Lookup by name and enumeration both read that one map, so enumeration follows the map's
 * sorted key order rather than declaration order.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.constants;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.@base.application.@base
{
    public sealed class SignPresentation: Constant
    {
        internal static SignPresentation beforeNumber;
        internal static SignPresentation afterNumber;
        internal static SignPresentation brackets;
        [SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/base/SignPresentation;>;")]
        private static Map instances;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void hq() {}
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]{159, 172, 137, 106, 191, 3, 109})]
        internal SignPresentation(string name) : base(name)
        {
            if(instances == null)
            {
                object temp = new TreeMap();
                Map mapTemp = temp as Map;
                // The check throws only when the object is non-null and not a Map, so a fresh
                // TreeMap always passes.
                if (!((temp is Map) || (temp == null)))
                {
                    throw new IncompatibleClassChangeError("java.util.Map");
                }
                instances = mapTemp;
            }
            // A repeated name would replace the earlier entry, so the registry keeps one instance
            // per name.
            instances.put(name, this);
        }
        public static SignPresentation BEFORE_NUMBER
        {
            [HideFromJava]
            get
            {
                return beforeNumber;
            }
        }
        public static SignPresentation AFTER_NUMBER
        {
            [HideFromJava]
            get
            {
                return afterNumber;
            }
        }
        public static SignPresentation BRACKETS
        {
            [HideFromJava]
            get
            {
                return brackets;
            }
        }
        [LineNumberTable(new byte[]{159, 156, 175, 175, 143})]
        static SignPresentation()
        {
			{
            beforeNumber = new SignPresentation("BEFORE_NUMBER");
            afterNumber = new SignPresentation("AFTER_NUMBER");
            brackets = new SignPresentation("BRACKETS");
			}
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(46)]
        public static SignPresentation get(string name)
        {
            // A name that was never registered yields null; get("BEFORE_NUMBER") returns
            // beforeNumber.
            return (SignPresentation)instances.get(name);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(55)]
        public static SignPresentation[] getAllConstants()
        {
		// Passing a zero-length typed array lets toArray allocate a SignPresentation array of the
		// map's size, here three, in sorted key order: AFTER_NUMBER, BEFORE_NUMBER, BRACKETS.
		return (SignPresentation[]) (object[]) instances.values().toArray(new SignPresentation[0]);
        }
    }
}
