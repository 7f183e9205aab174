/*
 * Adapts a Java Iterable to the .NET IEnumerator pattern: Reset fetches a new iterator from the
 * source, MoveNext pulls one element, and Current throws until MoveNext succeeds or after it
 * returns false.
 */
using System;
using System.Collections;

namespace java
{
	namespace util
	{
		public sealed class IterableEnumerator : java.lang.Object, IEnumerator
		{
			private object current;
			private Iterator iter;
			private readonly java.lang.Iterable src;
			/// <summary>
			/// Sentinel for "no current element"; a private object is used because null can be a
			/// real element.
			/// </summary>
			private static readonly object UNDEFINED = new java.lang.Object();

			public IterableEnumerator(java.lang.Iterable src)
			{
				this.src = src;
				Reset();
			}

			public bool MoveNext()
			{
				if (iter.hasNext())
				{
					current = iter.next();
					return true;
				}
			
				current = UNDEFINED;
				return false;
			}

			public void Reset()
			{
				iter = src.iterator();
				current = UNDEFINED;
			}

			public object Current
			{
				get {
					if (current == UNDEFINED) {
						ikvm.runtime.Util.throwException(new System.InvalidOperationException());
					}
					return current;
				}
			}
		}
	}
}
