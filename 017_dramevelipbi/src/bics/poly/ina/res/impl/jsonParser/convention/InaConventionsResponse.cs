/*
 * Holds the JSON member names read from a response document, such as grids, axes, tuples, cells
 * and messages, as string constants. `getJsonName` gives the name of the enclosing response
 * object.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention {
public class InaConventionsResponse : java.lang.Object {
    /// <summary>
    /// These are C# const fields, so their values are compiled into each assembly that references
    /// them; changing one requires rebuilding those callers.
    /// </summary>
    public const String GRIDS = "Grids";
    public const String DIMENSIONS = "Dimensions";
    public const String CELL_ARRAY_SIZES = "CellArraySizes";
    public const String VALUES = "Values";
    public const String NAME = "Name";
    public const String VALUES_ROUNDED = "ValuesRounded";
    public const String UNITS = "Units";
    public const String UNIT_DESCRIPTIONS = "UnitDescriptions";
    public const String UNIT_TYPES = "UnitTypes";
    public const String RESULT_SET_STATE = "ResultSetState";
    public const String AXES = "Axes";
    public const String FLAG = "Flag";
    public const String VALUES_EXCEPTION = "ValuesException";
    public const String MEMBER_TYPES = "MemberTypes";
    public const String TUPLES = "Tuples";
    public const String TUPLE_COUNT = "TupleCount";
    public const String MEMBER_INDEXES = "MemberIndexes";
    public const String PARENT_INDEXES = "ParentIndexes";
    public const String LEVEL = "Level";
    public const String DISPLAY_LEVEL = "DisplayLevel";
    public const String DRILL_STATE = "DrillState";
    public const String TUPLE_ELEMENT_IDS = "TupleElementIds";
    public const String INPUT_READINESS_STATES = "InputReadinessStates";
    /// <summary>
    /// The value is the upper-case "ROWS", unlike the mixed-case names around it; the stored text
    /// is what gets compared, not the constant's name.
    /// </summary>
    public const String ROWS = "ROWS";
    public const String MESSAGES = "Messages";
    public const String CELLS = "Cells";
    public const String QUERY_DATA_CELL_REFERENCES = "QueryDataCellReferences";
    public const String SIZE = "Size";

/// <summary>
/// The class carries only constants and one static method, so this constructor sets up no state.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[LineNumberTable(3)]
public InaConventionsResponse () {
}

	/// <summary>
	/// Returned from a method rather than a const field, so callers read the value at run time
	/// instead of baking it in.
	/// </summary>
	public static String getJsonName() { return "Response"; }
}
}
