using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using pritatix.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.impl
{
	
	public class RsDataCellFormattingSource : pritatix.lang.Object, IRsDataCellFormattingSource
	{
		[MethodImpl(MethodImplOptions.NoInlining)]public RsDataCellFormattingSource()
		{
		}
		/// <summary>
		/// Callers must not read values from this source; each getter below throws the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual string getBaseValueString()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual IRsCurrencyUnit getCurrencyUnit()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual pritatix.util.Date getDate()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual int getDecimalPlaces()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual long getTimeSpan()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual bool getBoolean()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual long getLong()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual double getValue()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual ResultSet.ValueException getValueException()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual string getValueString()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;")]
		public virtual List getInvalidValueMessages()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual bool hasInvalidValue()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual bool hasNewValue()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual bool isDataEntryEnabled()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual bool getHasVirtualEntry()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual int getScalingFactor()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual double getRoundedValue()
		{
			throw pritatix.lang.Throwable.__unmap((Exception)new pritatix.lang.UnsupportedOperationException());
		}
		
		/// <summary>
		/// Resetting is a no-op, since nothing is stored.
		/// </summary>
		public virtual	void resetValueCheck()
		{
		}
		/// <summary>
		/// The flag is ignored; isDeleteData always reports false.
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
