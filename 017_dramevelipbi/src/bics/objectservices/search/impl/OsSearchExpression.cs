/*
 * Holds one search condition as plain mutable state: the attribute searched on, an operator, a low
 * and a high value, and an integer of string search options. Each getter returns the last value
 * given to its setter. Nothing is validated or derived, so a value that was never set reads back
 * as its field default, null or 0.
 */
using System;

namespace dramevel.ip.bi.bics.objectservices.search.impl
{
	using IOsSearchExpression = dramevel.ip.bi.bics.objectservices.search.IOsSearchExpression;
	using OsAttributeType = dramevel.ip.bi.bics.objectservices.generic.OsAttributeType;
	using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;

	/// <summary>
	/// This class is not part of the public interface of the ObjectServices.
	/// </summary>
	public class OsSearchExpression : java.lang.Object, IOsSearchExpression
	{
		/// <summary>
		/// No field is checked when set, so any combination is kept exactly as given, including
		/// nulls or a low value without a high value.
		/// </summary>
		private OsAttributeType m_attributeType;
		private object m_lowValue;
		private object m_highValue;
		private IOsSearchExpression.Operator m_operator;
		private int m_options;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OsSearchExpression()
		{
		}

		public virtual OsAttributeType getAttribute()
		{
			return m_attributeType;
		}

		public virtual void setAttribute(OsAttributeType attribute)
		{
			m_attributeType = attribute;
		}

		public virtual object getLowValue()
		{
			return m_lowValue;
		}

		public virtual void setLowValue(object lowValue)
		{
			m_lowValue = lowValue;
		}

		public virtual object getHighValue()
		{
			return m_highValue;
		}

		public virtual void setHighValue(object highValue)
		{
			m_highValue = highValue;
		}

		public virtual IOsSearchExpression.Operator getOperator()
		{
			return m_operator;
		}

		public virtual void setOperator(IOsSearchExpression.Operator @operator)
		{
			m_operator = @operator;
		}

		public virtual void setStringSearchOptions(int options)
		{
			m_options = options;
		}

		public virtual int getStringSearchOptions()
		{
			return m_options;
		}
	}
}
