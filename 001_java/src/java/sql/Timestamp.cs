/*
 * SQL timestamp built on java.util.Date that keeps its milliseconds in its own time field rather
 * than the base's; the long constructor sets it and getTime returns it.
 */
using System;

namespace java.sql
{
	public class Timestamp : java.util.Date, java.io.Serializable, java.lang.Comparable, IComparable
	{
		/// <summary>
		/// Holds the milliseconds the constructor received; getTime reads this field, not Date's
		/// state.
		/// </summary>
		private long time;
		[Obsolete("instead use the constructor Timestamp(long millis) ")]
		public Timestamp (int year, int month, int date, int hour, int minute, int second, int nano)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		public Timestamp (long time)
		{
			this.time = time;
		}

		public override void setTime (long time)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		public override long getTime()
		{
			return time;
		}

		public static Timestamp valueOf (string s)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		public override string ToString( )
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		public int getNanos( )
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		public void setNanos (int n)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		/// <summary>
		/// Overloads Equals for Timestamp alongside the object override; a Timestamp-typed argument
		/// picks this one at compile time.
		/// </summary>
		public bool Equals (Timestamp ts)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		public override bool Equals (object ts)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		public bool before (Timestamp ts)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		public bool after (Timestamp ts)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		/// <summary>
		/// compareTo(Timestamp) and CompareTo(Date) differ in case, so they are separate methods,
		/// not overloads.
		/// </summary>
		public int compareTo (Timestamp ts)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		public override int CompareTo (java.util.Date anotherDate)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}
	}
}
