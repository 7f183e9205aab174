/*
 * Maps string keys to measure, dimension, measure-structure and query names or texts, and chooses
 * a version-characteristic PolyAxis from a flag.
 */
using dramevel.ip.bi.bics.poly.api.util;

namespace dramevel.ip.bi.bics.poly.api.connection.resource
{
	public interface IPolyPropertiesFile
	{
		string getMeasureName(string s);
		string getDimensionName(string s);
		string getMeasureStructureName(string s);
		string getMeasureStructureText(string s);
		string getQueryName(string s);
		string getQueryText(string s);
		PolyAxis getVersionCharacteristicAxis(bool b);
	}
}
