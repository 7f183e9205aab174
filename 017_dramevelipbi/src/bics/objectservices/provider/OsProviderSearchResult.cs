/*
 * Holds the nodes found by an object-services provider search and keeps the array non-null, so
 * callers can iterate without a null check.
 */
using System;
using System.Runtime.CompilerServices;

using dramevel.ip.bi.bics.objectservices.provider;
using java;
using java.lang;


namespace dramevel.ip.bi.bics.objectservices.provider
{
	public class OsProviderSearchResult : java.lang.Object, IOsProviderSearchResult
	{
		private IOsProviderNode[] result;

		public OsProviderSearchResult()
		{
			result = new IOsProviderNode[0];
		}

		public virtual void setResult(IOsProviderNode[] result)
		{
			// Null becomes an empty array. A non-null array is stored by reference, not copied.
			if (result == null)
			{
				this.result = new IOsProviderNode[0];
			}
			else
			{
				this.result = result;
			}
		}

		public virtual IOsProviderNode[] getResult()
		{
			return result;
		}
	}
}
