using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer
{
	
	public class TdLineRangeFromTuple : dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.AbstractTdLineRange
	{
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement tupleElement;
		
		/// <summary>
		/// Added to both ends of the range, so it moves the range without changing its size.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private short offset;

		public override int getLastLine()
		{ TdLineRangeFromTuple temp_this = this;
			return temp_this.tupleElement.getLastTuple().getAxisIndex() + temp_this.offset;
		}

		public override int getFirstLine()
		{ TdLineRangeFromTuple temp_this = this;
			return temp_this.tupleElement.getFirstTuple().getAxisIndex() + temp_this.offset;
		}

		/// <summary>
		/// The axis is looked up by name each time, so the tuple element's axis name must be one
		/// that TdAxis.getAxis recognises.
		/// </summary>
		public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis()
		{ TdLineRangeFromTuple temp_this = this;
			return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.getAxis(temp_this.tupleElement.getAxis().getAxis().getAxisName());
		}

		/// <summary>
		/// Inclusive count: first and last equal gives 1.
		/// </summary>
		public override int size()
		{ TdLineRangeFromTuple temp_this = this;
			return temp_this.getLastLine() - temp_this.getFirstLine() + 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdLineRangeFromTuple(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement tupleElement, short offset)
		{
			// The offset is widened to int and cast back to short, so its value is stored
			// unchanged.
			int par_1_offset = offset;
			this.tupleElement = tupleElement;
			this.offset = (short) par_1_offset;
		}
	}
}
