/*
 * Defines the leaf node type of natural tuple elements as a one-value enum that extends
 * java.lang.Enum, named "Leaf" and reporting isLeaf true. The static constructor creates the
 * single INSTANCE before building the one-element array that values copies, and valueOf looks
 * constants up by name.
 */
using System;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural
{
	public sealed class TdTupleElementNaturalNodeTypeLeaf : java.lang.Enum, ITdTupleElementNaturalNodeType
	{
		[Serializable]
		public enum __Enum
		{
			INSTANCE = 0,
		}

		public static TdTupleElementNaturalNodeTypeLeaf INSTANCE
		{
			get
			{
				return instance;
			}
		}

		private TdTupleElementNaturalNodeTypeLeaf(string A_1, int A_2)
			: base(A_1, A_2)
		{
			GC.KeepAlive(this);
		}

		public static TdTupleElementNaturalNodeTypeLeaf[] values()
		{
			// Returns a copy, so callers cannot replace the shared INSTANCE entry.
			TdTupleElementNaturalNodeTypeLeaf[] result = (TdTupleElementNaturalNodeTypeLeaf[]) allValues.Clone();
			return result;
		}

		public static TdTupleElementNaturalNodeTypeLeaf valueOf(string s)
		{
			return (TdTupleElementNaturalNodeTypeLeaf) (object) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdTupleElementNaturalNodeTypeLeaf).TypeHandle), s);
		}

		public string getNodeTypeName()
		{
			return "Leaf";
		}

		public bool isLeaf()
		{
			return true;
		}

		static TdTupleElementNaturalNodeTypeLeaf()
		{
			TdTupleElementNaturalNodeTypeLeaf.instance = new TdTupleElementNaturalNodeTypeLeaf("INSTANCE", 0);
			// This must follow the instance assignment, because the INSTANCE getter reads that
			// field and would put null into the array otherwise.
			TdTupleElementNaturalNodeTypeLeaf.allValues = new TdTupleElementNaturalNodeTypeLeaf[1]
			{
				INSTANCE
			};
		}

		internal static TdTupleElementNaturalNodeTypeLeaf instance;

		private static TdTupleElementNaturalNodeTypeLeaf[] allValues;
	}
}
