/*
 * Holds a fixed set of user details that are given at construction and returns them through the
 * overridden getters. No field can change after the constructor has run.
 */
using java.util;
using dramevel.ip.bi.@base.application.impl;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.@base.application.user
{
	public class DefaultApplicationUser : ApplicationUser
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string displayName;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Locale locale;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TimeZone timeZone;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string userName;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool administrator;

		/// <summary>
		/// getRuntimeEnvironmentUserObject returns this unchanged, and its type is never checked
		/// here.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private object runtimeUserObject;

		/// <summary>
		/// Each argument is stored as it is given, so a null value is kept and is later returned by
		/// the matching getter.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 131, 163, 104, 103, 103, 104, 103, 103, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DefaultApplicationUser(string userName, string displayName, Locale locale, TimeZone timeZone, bool isAdministrator, object runtimeUserObject)
		{
			this.displayName = displayName;
			this.locale = locale;
			this.timeZone = timeZone;
			this.userName = userName;
			this.administrator = isAdministrator;
			this.runtimeUserObject = runtimeUserObject;
		}

		/// <summary>
		/// This shorter form marks the user as an administrator and leaves the runtime user object
		/// null, so getRuntimeEnvironmentUserObject returns null.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 176, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DefaultApplicationUser(string userName, string displayName, Locale locale, TimeZone timeZone)
			: this(userName, displayName, locale, timeZone, true, null)
		{
		}

		public override string getUserName()
		{
			return this.userName;
		}

		public override string getDisplayName()
		{
			return this.displayName;
		}

		public override Locale getLocale()
		{
			return this.locale;
		}

		public override TimeZone getTimeZone()
		{
			return this.timeZone;
		}

		public override object getRuntimeEnvironmentUserObject()
		{
			return this.runtimeUserObject;
		}

		public override bool isAdministrator()
		{
			return this.administrator;
		}
	}
}
