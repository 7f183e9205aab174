/*
 * Holds a search result as an array of consumer nodes that is never null, because both the
 * constructor and setResult(null) use an empty array. getResult returns a shallow clone, so
 * callers can reorder or replace entries in the returned array without changing the stored one.
 */
using System;
#pragma warning disable 109
namespace dramevel.ip.bi.bics.objectservices.consumer.impl
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerSearchResult" })]
	public class OsConsumerSearchResult : java.lang.Object, IOsConsumerSearchResult
	{
		private dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode[] m_result;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 153, 232, 69, 236, 59 })]
		public OsConsumerSearchResult()
		{
			m_result = new IOsConsumerNode[0];
		}
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 166, 102, 108, 101, 135 })]
		public virtual void setResult(dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode[] result)
		{
			if (result == null)
			{
				m_result = new IOsConsumerNode[0];
			}
			else
			{
				// The caller's array is stored without copying, so later changes the caller makes
				// to it show up in this result.
				m_result = result;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(33)]
		public virtual dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode[] getResult()
		{
			return (global::dramevel.ip.bi.bics.objectservices.consumer.IOsConsumerNode[])java.lang.Object.instancehelper_clone(m_result);
		}
	}
}
#pragma warning restore 109
