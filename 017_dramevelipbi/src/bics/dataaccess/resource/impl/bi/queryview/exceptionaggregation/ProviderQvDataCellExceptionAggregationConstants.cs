/*
 * Declares named constants, each created once in the static initializer with a fixed name string
 * passed to the base Constant. A helper also turns a small numeric id into a display label. The
 * constructor is internal, so only this assembly can add further instances.
 */
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.@base.constants;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation
{
	public class ProviderQvDataCellExceptionAggregationConstants : Constant
	{
		internal static ProviderQvDataCellExceptionAggregationConstants __RFC_GROUP_NAME_ID;
		/// <summary>
		/// Each public property only reads its backing field, which the static initializer sets
		/// before any property can be read.
		/// </summary>
		public static ProviderQvDataCellExceptionAggregationConstants RFC_GROUP_NAME_ID { [HideFromJava] get {return __RFC_GROUP_NAME_ID;} }

		internal static ProviderQvDataCellExceptionAggregationConstants __RFC_MAX_REF_CHARS;
		public static ProviderQvDataCellExceptionAggregationConstants RFC_MAX_REF_CHARS { [HideFromJava] get {return __RFC_MAX_REF_CHARS;} }

		internal static ProviderQvDataCellExceptionAggregationConstants __RFC_TS_CHANMID;
		public static ProviderQvDataCellExceptionAggregationConstants RFC_TS_CHANMID { [HideFromJava] get {return __RFC_TS_CHANMID;} }

		internal static ProviderQvDataCellExceptionAggregationConstants __RFC_T_AGGRE_MODES;
		public static ProviderQvDataCellExceptionAggregationConstants RFC_T_AGGRE_MODES { [HideFromJava] get {return __RFC_T_AGGRE_MODES;} }

		internal static ProviderQvDataCellExceptionAggregationConstants __RFC_AGGRE_EXC_MODE;
		public static ProviderQvDataCellExceptionAggregationConstants RFC_AGGRE_EXC_MODE { [HideFromJava] get {return __RFC_AGGRE_EXC_MODE;} }

		internal static ProviderQvDataCellExceptionAggregationConstants __RFC_AGGRE_EXC_MODE_LIST_OF_CHNMIDS;
		public static ProviderQvDataCellExceptionAggregationConstants RFC_AGGRE_EXC_MODE_LIST_OF_CHNMIDS { [HideFromJava] get {return __RFC_AGGRE_EXC_MODE_LIST_OF_CHNMIDS;} }




		[LineNumberTable(new byte[]{159, 187, 102, 159, 2, 102, 133, 102, 133, 102, 133, 102, 133, 102, 192}), MethodImpl(MethodImplOptions.NoInlining)]
		public static string bwIdMapper(int id)
		{
			// Any id outside 1 to 5 falls through the switch and returns this empty string.
			// Example: bwIdMapper(2) returns "Averages", while bwIdMapper(0) or bwIdMapper(6)
			// returns the empty string.
			string name = "";
			switch (id)
			{
				case 1:
					name = "Linear Regressions";
					break;
				case 2:
					name = "Averages";
					break;
				case 3:
					name = "NIA (ni hier aggr)";
					break;
				case 4:
					name = "Multidimensional";
					break;
				case 5:
					name = "Others";
					break;
			}
			return name;
		}

		[LineNumberTable(new byte[]{159, 177, 135}), MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderQvDataCellExceptionAggregationConstants(string name) : base(name)
		{
		}


		[LineNumberTable(new byte[]{159, 155, 175, 175, 175, 175, 175})]
		static ProviderQvDataCellExceptionAggregationConstants()
		{
			// The stored names do not always match the field names. RFC_GROUP_NAME_ID carries
			// "ID", RFC_AGGRE_EXC_MODE carries "I_AGGRE_EXC_MODE" and
			// RFC_AGGRE_EXC_MODE_LIST_OF_CHNMIDS carries "I_AGGRE_EXC_CHANM", so code matching on
			// the name string must use these values.
			__RFC_GROUP_NAME_ID = new ProviderQvDataCellExceptionAggregationConstants("ID");
			__RFC_MAX_REF_CHARS = new ProviderQvDataCellExceptionAggregationConstants("MAX_REF_CHARS");
			__RFC_T_AGGRE_MODES = new ProviderQvDataCellExceptionAggregationConstants("T_AGGRE_MODES");
			__RFC_TS_CHANMID = new ProviderQvDataCellExceptionAggregationConstants("TS_CHANMID");
			__RFC_AGGRE_EXC_MODE = new ProviderQvDataCellExceptionAggregationConstants("I_AGGRE_EXC_MODE");
			__RFC_AGGRE_EXC_MODE_LIST_OF_CHNMIDS = new ProviderQvDataCellExceptionAggregationConstants("I_AGGRE_EXC_CHANM");
		}
	}
}
