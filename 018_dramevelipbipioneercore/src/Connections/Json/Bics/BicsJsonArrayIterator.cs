/*
 * Walks a BicsJsonArray by index for Java-style callers, reading length and items from the array
 * on every call. Any failure is logged and rethrown as BicsJsonSerializationException.
 */
using System;
using java.util;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.core.Connections.Json.Bics
{
	public class BicsJsonArrayIterator : Iterator
	{
		private readonly BicsJsonArray array;
		private int pos;

		public BicsJsonArrayIterator(BicsJsonArray iArray)
		{
			array = iArray;
		}

		public bool hasNext()
		{
			try
			{
				return (array.length() > pos);
			}
			catch (Exception e)
			{
				CoLogger.Write("nullpointer in CrBicsJsonArrayIterator", e, CoLogger.Severity.Error);
				throw new BicsJsonSerializationException("nullpointer in CrBicsJsonArrayIterator");
			}
		}

		public object next()
		{
			try
			{
				object item = array.get(pos);
				// The position advances only after get succeeds; for a two-item array, next
				// returns items 0 and 1, and hasNext then sees 2 > 2 and returns false.
				pos++;
				return item;
			}
			catch (Exception e)
			{
				CoLogger.Write("nullpointer in CrBicsJsonArrayIterator", e, CoLogger.Severity.Error);
				throw new BicsJsonSerializationException("nullpointer in CrBicsJsonArrayIterator");
			}
		}

		public void remove()
		{
			throw new BicsJsonSerializationException("not supported");
		}
	}
}
