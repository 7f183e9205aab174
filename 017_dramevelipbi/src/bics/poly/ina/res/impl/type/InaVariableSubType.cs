/*
 * A Java-style enum maps variable sub-type names found in JSON to PolyVariableSubType values. The
 * static constructor creates four constants, each with a constant name, an ordinal, a JSON name
 * and a target sub-type, and records them in declaration order in enumValues. The of method scans
 * copies of those constants for a matching JSON name and falls back to PolyVariableSubType.NONE.
 * values and valueOf follow the usual Java enum contract.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.types;
using IKVM.Attributes;

 namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaVariableSubType;>;")]
public sealed class InaVariableSubType : java.lang.Enum
{
    /// <summary>
    /// These static fields back the public constant properties and are set only in the static
    /// constructor.
    /// </summary>
    internal static InaVariableSubType hierarchy;

    internal static InaVariableSubType node;

    internal static InaVariableSubType formula;

    internal static InaVariableSubType none;

    /// <summary>
    /// The master array of constants; values() hands out copies, so callers cannot reorder or
    /// replace its entries.
    /// </summary>
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
    private static InaVariableSubType[] enumValues;

    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private string jsonName;

    [Modifiers(Modifiers.Private | Modifiers.Final)]
    private PolyVariableSubType subType;

    [LineNumberTable(new byte[] {159, 157, 106, 103, 104})]
    private InaVariableSubType(string str, int @int, string jsonName, PolyVariableSubType subType) : base(str, @int)
    {
        this.jsonName = jsonName;
        this.subType = subType;

        GC.KeepAlive(this);
    }

    public static InaVariableSubType HIERARCHY
    {
        [HideFromJava]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        get
        {
            return hierarchy;
        }
    }

    public static InaVariableSubType NODE
    {
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [HideFromJava]
        get
        {
            return node;
        }
    }

    public static InaVariableSubType FORMULA
    {
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        [HideFromJava]
        get
        {
            return formula;
        }
    }

    public static InaVariableSubType NONE
    {
        [HideFromJava]
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        get
        {
            return none;
        }
    }

    public string getJsonName()
    {
        return jsonName;
    }

    [LineNumberTable(new byte[] {159, 167, 116, 113, 7, 232, 69})]
    public static PolyVariableSubType of(string jsonName)
    {
        {
            // Entries are compared in declaration order and the first match wins. For example,
            // "FormulaVariable" yields FORMULA.
            var allValues = values();
            int count = allValues.Length;
            int index = 0;
            for (; index < count; index++)
            {
                var val = allValues[index];
                // Java string equality is case-sensitive and returns false for a null argument, so
                // a null name falls through to the fallback.
                if (java.lang.String.instancehelper_equals(((string) val.jsonName), ((object) jsonName)))
                    return val.subType;
            }
        }
        // Any name that matches no constant, such as "Unknown", maps to NONE rather than throwing.
        return PolyVariableSubType.NONE;
    }

    [LineNumberTable(1)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static InaVariableSubType[] values()
    {
        // A fresh array is copied from enumValues on every call so the shared array is never
        // exposed.
        InaVariableSubType[] tmp = InaVariableSubType.enumValues;
        InaVariableSubType[] vals = tmp;
        int start = 0;
        var length = vals.Length;
        InaVariableSubType[] newArray = new InaVariableSubType[length];
        InaVariableSubType[] array = newArray;
        java.lang.System2.arraycopy(((object) tmp), start, ((object) newArray), 0, length);
        return array;
    }

    [LineNumberTable(1)]
    public static InaVariableSubType valueOf(string s)
    {
        // This looks up by constant name such as "NODE", not by JSON name; unknown names make
        // Java's Enum.valueOf throw IllegalArgumentException.
        return (InaVariableSubType) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaVariableSubType).TypeHandle), s);
    }

    [LineNumberTable(new byte[] {159, 148, 122, 122, 122, 250, 60})]
    static InaVariableSubType()
    {
        // The creation order fixes the ordinals at 0 to 3.
        hierarchy = new InaVariableSubType("HIERARCHY", 0, "HierarchyNameVariable", PolyVariableSubType.HIERARCHY);
        node = new InaVariableSubType("NODE", 1, "HierarchyNodeVariable", PolyVariableSubType.NODE);
        formula = new InaVariableSubType("FORMULA", 2, "FormulaVariable", PolyVariableSubType.FORMULA);
        none = new InaVariableSubType("NONE", 3, "", PolyVariableSubType.NONE);
        // The properties used here return the fields assigned just above, so the assignments must
        // come first.
        enumValues = new InaVariableSubType[]
                      {HIERARCHY, NODE, FORMULA, NONE};
    }
}
}
