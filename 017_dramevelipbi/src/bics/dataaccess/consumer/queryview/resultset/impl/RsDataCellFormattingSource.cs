/*
 * Implements IRsDataCellFormattingSource with no cell data behind it: each value, format and state
 * accessor throws UnsupportedOperationException, so a caller must either not call them or use a
 * subclass that overrides them. Apart from the empty constructor, the only members that return
 * normally are resetValueCheck and setDeleteData, which do nothing, and isDeleteData, which always
 * answers false. Every method is virtual, so a subclass can replace accessors one at a time while
 * the rest keep throwing.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.impl
{
	
	/// <summary>
	/// Holds no fields, so nothing set on an instance is remembered, including the flag passed to
	/// setDeleteData.
	/// </summary>
	public class RsDataCellFormattingSource : java.lang.Object, IRsDataCellFormattingSource
	{
		[MethodImpl(MethodImplOptions.NoInlining)]public RsDataCellFormattingSource()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual string getBaseValueString()
		{
			// Thrown on every call, so a subclass that supplies a base value string must override
			// this method rather than call it through base.
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual IRsCurrencyUnit getCurrencyUnit()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual java.util.Date getDate()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		/// <summary>
		/// No default such as zero is returned here or from getScalingFactor, getTimeSpan or
		/// getLong, so a formatter that asks for decimal places gets the exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual int getDecimalPlaces()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual long getTimeSpan()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual bool getBoolean()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual long getLong()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual double getValue()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual ResultSet.ValueException getValueException()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual string getValueString()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		/// <summary>
		/// The validation queries, this list and hasInvalidValue, throw rather than report an empty
		/// result, so a caller cannot use them to learn that the cell has no problems.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;")]
		public virtual List getInvalidValueMessages()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual bool hasInvalidValue()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual bool hasNewValue()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual bool isDataEntryEnabled()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual bool getHasVirtualEntry()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual int getScalingFactor()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual double getRoundedValue()
		{
			throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
		}
		
		/// <summary>
		/// Returns without effect, so a caller may reset value checking on this object without
		/// guarding against an exception.
		/// </summary>
		public virtual	void resetValueCheck()
		{
		}
		/// <summary>
		/// The argument is discarded, and isDeleteData still answers false after
		/// setDeleteData(true).
		/// </summary>
		public virtual	void setDeleteData(bool deleteData)
		{
		}
		public virtual	bool isDeleteData()
		{
			return false;
		}
	}
}
