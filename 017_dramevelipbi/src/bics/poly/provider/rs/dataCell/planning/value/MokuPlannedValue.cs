/*
 * Holds a value planned for one data cell of a result set, addressed by column x and row y,
 * together with a lock flag and a message list. newUpdate carries the value and the lock flag over
 * to a new result set. It first finds the row tuple the cell sat on, then the column tuple, and
 * looks for an equal tuple on the same axis of the new result set. It returns a new
 * MokuPlannedValue at the found positions with an empty message list, or null when either position
 * cannot be found.
 */
using System;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value
{
	[IKVM.Attributes.Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/IMokuPlannedValue<TT;>;"), IKVM.Attributes.Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value.IMokuPlannedValue"
	})]
	public class MokuPlannedValue : java.lang.Object, dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value.IMokuPlannedValue, dramevel.ip.bi.bics.poly.api.request.resultSet.planning.IPolyPlannedValue
	{
		// Column position; getCoordinateOnAix reads it for any axis other than ROWS.
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private int x;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private int y;
		[IKVM.Attributes.Signature("TT;")]
		private object value;
		// Not final, so setValueLock can change it after construction; newUpdate copies it as it
		// is.
		private bool valueLock;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.provider.rs.IMokuResultSet rs;
		[IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;"), IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private java.util.List messages;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] { 41, 98, 119, 153, 98, 104, 113, 130, 102, 98, 101, 103, 114, 98, 229, 61, 237, 71, 103, 130 })]
		private java.lang.Integer findNewCoordinate(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis, dramevel.ip.bi.bics.poly.provider.rs.IMokuResultSet rsNew)
		{
			dramevel.ip.bi.bics.poly.provider.rs.MokuRsAxisTuple mokuRsAxisTuple = null;
			if (this.rs.getAxis(axis).size() > 0)
			{
				mokuRsAxisTuple = this.rs.getAxis(axis).getTuple(this.getCoordinateOnAix(axis));
			}
			int coordinate = -1;
			dramevel.ip.bi.bics.poly.provider.rs.MokuRsAxis axis2 = rsNew.getAxis(axis);
			if (mokuRsAxisTuple == null && axis2.size() != 0)
			{
				return null;
			}
			if (mokuRsAxisTuple == null)
			{
				coordinate = 0;
			}
			else
			{
				// Equality here is MokuRsAxisTuple.equals, which compares element lists only.
				for (int i = 0; i < axis2.size(); i++)
				{
					if (mokuRsAxisTuple.equals(axis2.getTuple(i)))
					{
						coordinate = i;
						break;
					}
				}
			}
			if (coordinate == -1)
			{
				return null;
			}
			return new java.lang.Integer(coordinate);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/provider/rs/IMokuResultSet;TT;ZIILjava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;)V"), IKVM.Attributes.LineNumberTable(new byte[] { 159, 136, 131, 104, 104, 104, 103, 103, 103, 104 })]
		public MokuPlannedValue(dramevel.ip.bi.bics.poly.provider.rs.IMokuResultSet rs, object value, bool isValueLocked, int x, int y, java.util.List messages) : base()
		{
			this.x = x;
			this.y = y;
			this.value = value;
			this.valueLock = isValueLocked;
			this.rs = rs;
			this.messages = messages;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] { 67, 112, 135 })]
		private int getCoordinateOnAix(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis)
		{
			if (axis.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS))
			{
				return this.y;
			}
			return this.x;
		}

		public virtual int getX()
		{
			return this.x;
		}

		public virtual int getY()
		{
			return this.y;
		}

		[IKVM.Attributes.Signature("()TT;")]
		public virtual object getValue()
		{
			return this.value;
		}

		public virtual bool isValueLocked()
		{
			return this.valueLock;
		}

		// Changes only this object; a copy made earlier by newUpdate keeps its own flag.
		public virtual void setValueLock(bool @lock)
		{
			this.valueLock = @lock;
		}

		[IKVM.Attributes.Signature("(TT;)V")]
		public virtual void setValue(object value)
		{
			this.value = value;
		}

		// A null value counts as no value.
		public virtual bool hasValue()
		{
			if (this.value != null)
			{
				return true;
			}
			return false;
		}

		public virtual dramevel.ip.bi.bics.poly.provider.rs.IMokuResultSet getResultSet()
		{
			return this.rs;
		}

		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;")]
		public virtual java.util.List getMessages()
		{
			return this.messages;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/provider/rs/IMokuResultSet;)Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/MokuPlannedValue<TT;>;"), IKVM.Attributes.LineNumberTable(new byte[] { 29, 109, 102, 130, 109, 102, 130 })]
		public virtual dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value.MokuPlannedValue newUpdate(dramevel.ip.bi.bics.poly.provider.rs.IMokuResultSet newResultSet)
		{
			java.lang.Integer integer = this.findNewCoordinate(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS, newResultSet);
			if (integer == null)
			{
				return null;
			}
			java.lang.Integer integer2 = this.findNewCoordinate(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS, newResultSet);
			if (integer2 == null)
			{
				return null;
			}
			return new dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value.MokuPlannedValue(newResultSet, this.value, this.valueLock, integer2.intValue(), integer.intValue(), new java.util.ArrayList(0));
		}
	}
}
