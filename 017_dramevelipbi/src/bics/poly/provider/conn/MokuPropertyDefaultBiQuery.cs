/*
 * Supplies fixed naming rules: a dimension name is cut to its first two comma-separated parts, and
 * the measure structure is always named "Measures".
 */
namespace dramevel.ip.bi.bics.poly.provider.conn
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    
    public class MokuPropertyDefaultBiQuery : MokuDefaultProperty
    {
	    [
	    	LineNumberTable(3), 
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
	    public MokuPropertyDefaultBiQuery()
	    {
	    }
	
	    [
	    	LineNumberTable(new byte[] { 159, 149, 98, 108 }),
	    	MethodImpl(MethodImplOptions.NoInlining)
	    ]
		public override string getDimensionName(string originalName)
		{
			string identifier = originalName;
			// For example, "A,B,C" becomes "A,B". Input with fewer than two parts makes
			// sections[1] throw an index error.
			string[] sections = java.lang.String.instancehelper_split(identifier, ",");
			return new java.lang.StringBuilder(java.lang.String.valueOf(sections[0])).append(",").append(sections[1]).ToString();
		}

		public override string getMeasureStructureName(string current)
		{
			return "Measures";
		}
    }
}
