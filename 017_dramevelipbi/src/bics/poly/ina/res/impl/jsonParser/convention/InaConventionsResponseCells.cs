/*
 * Supplies the key strings for a JSON section named "Cells": getJsonName returns the section name,
 * and the constants hold its field names.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention
{
	public class InaConventionsResponseCells : java.lang.Object
	{
		public const string UNITS = "Units";
		
		public const string INPUT_READINESS_INDEX = "InputReadinessIndex";
		
		public const string UNIT_TYPES = "UnitTypes";
		
		public const string EXCEPTIONS = "Exceptions";
		
		public static string getJsonName()
		{
			return "Cells";
		}
	}
}
