/*
 * Derives an SQL date from java.util.Date and passes construction and setTime straight to the
 * base. valueOf, ToString, and the hour, minute and second getters and setters throw
 * MethodNotImplementedException on every call. Callers should therefore use only the millisecond
 * constructor, setTime and inherited members.
 */
using System;

namespace java.sql
{
	public class Date : java.util.Date, java.io.Serializable, java.lang.Comparable, IComparable
	{
		[Obsolete ("instead use the constructor Date(long date)")]
		public Date (int year, int month, int day) : base (year, month, day)
		{}

		/// <summary>
		/// The millisecond value goes to the base unchanged.
		/// </summary>
		public Date (long date) : base (date)
		{}

		/// <summary>
		/// This override only calls the base, so it behaves exactly like java.util.Date.setTime.
		/// </summary>
		public override void setTime (long date)
		{
			base.setTime (date);
		}

		public static Date valueOf (string s)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}

		/// <summary>
		/// Because ToString throws, string concatenation or logging of this Date throws too.
		/// </summary>
		public override string ToString( )
		{
			throw new Java.runtime.MethodNotImplementedException();
		}
		[Obsolete]
		public override int getHours( )
		{
			throw new Java.runtime.MethodNotImplementedException();
		}
		[Obsolete ("This method is deprecated and should not be used because SQL Date values do not have a time component.")]
		public override int getMinutes( )
		{
			throw new Java.runtime.MethodNotImplementedException();
		}
		[Obsolete ("This method is deprecated and should not be used because SQL Date values do not have a time component.")]
		public override int getSeconds( )
		{
			throw new Java.runtime.MethodNotImplementedException();
		}
		[Obsolete ("This method is deprecated and should not be used because SQL Date values do not have a time component.")]
		public override void setHours (int hours)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}
		[Obsolete ("This method is deprecated and should not be used because SQL Date values do not have a time component.")]
		public override void setMinutes (int minutes)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}
		[Obsolete ("This method is deprecated and should not be used because SQL Date values do not have a time component.")]
		public override void setSeconds (int seconds)
		{
			throw new Java.runtime.MethodNotImplementedException();
		}
	}
}
