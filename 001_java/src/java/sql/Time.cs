/*
 * SQL time value built on java.util.Date; the millisecond constructor routes through setTime,
 * which passes the value straight to Date. The year, month and day accessors are marked obsolete,
 * since a time of day has no date part.
 */
using System;

namespace java.sql
{
	public class Time : java.util.Date, java.io.Serializable, java.lang.Comparable, IComparable
	{
		[Obsolete("Use the constructor that takes a milliseconds value in place of this constructor")]
		public Time (int hour, int minute, int second)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		/// <summary>
		/// Goes through the overridable setTime rather than a base constructor, so an override in a
		/// subclass also sees the initial value.
		/// </summary>
		public Time (long time)
		{
			setTime (time);
		}

		/// <summary>
		/// Adds nothing over Date.setTime; the milliseconds are kept by the base class.
		/// </summary>
		public override void setTime (long time)
		{
			base.setTime (time);
		}
		
		public static Time valueOf (string s)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		public override string ToString( )
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		[Obsolete("This method is deprecated and should not be used because SQL TIME values do not have a year component.")]
		public override int getYear( )
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		[Obsolete("This method is deprecated and should not be used because SQL TIME values do not have a month component. ")]
		public override int getMonth( )
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		[Obsolete("This method is deprecated and should not be used because SQL TIME values do not have a date component. ")]
		public override int getDay( )
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		[Obsolete("This method is deprecated and should not be used because SQL TIME values do not have a year component. ")]
		public override void setYear (int year)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		[Obsolete("This method is deprecated and should not be used because SQL TIME values do not have a month component. ")]
		public override void setMonth (int month)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		[Obsolete("This method is deprecated and should not be used because SQL TIME values do not have a date component.")]
		public override void setDate (int date)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}
	}
}
