/*
 * Defines three named constants for result set axis initialization as instances of a Constant
 * subtype. The static constructor creates all three before any property can return them, and each
 * property exposes its field's instance.
 */
using dramevel.ip.bi.@base.constants;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix
{
	public class RsAxisInitConstant : Constant
	{
		internal static RsAxisInitConstant init0SizeTuples;

		

		internal static RsAxisInitConstant init1SizeData;

		

		internal static RsAxisInitConstant init2Data;

		/// <summary>
		/// Protected, so only this type and its subclasses can create further values.
		/// </summary>
		protected internal RsAxisInitConstant(string constant)
			: base(constant)
		{}

		public static RsAxisInitConstant INIT_0_SIZE_TUPLES
		{ 
			get
			{
				return init0SizeTuples;
			}
		}

		

		public static RsAxisInitConstant INIT_1_SIZE_DATA
		{ 
			get
			{
				return init1SizeData;
			}
		}

		

		public static RsAxisInitConstant INIT_2_DATA
		{ 
			get
			{
				return init2Data;
			}
		}

		static RsAxisInitConstant()
		{
			init0SizeTuples = new RsAxisInitConstant("Init0SizeTuples");
			init1SizeData = new RsAxisInitConstant("Init1SizeData");
			init2Data = new RsAxisInitConstant("Init2Data");
		}
	}
}
