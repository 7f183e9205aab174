/*
 * Exception that carries an application user and a type string; GLOBAL and USER are the two type
 * strings declared on the class, and both stored values are read back through the getters.
 */
using java.lang;
using dramevel.ip.bi.@base.application.message.exception;
using dramevel.ip.bi.@base.exception;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.@base.application.message.exception
{
	public class MaxSessionLimitException : BIBaseRuntimeException
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IApplicationUser user;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string excType;

		private const long serialVersionUID = -4139254675934687611L;

		public const string GLOBAL = "GLOBAL";

		public const string USER = "USER";

		/// <summary>
		/// The type goes into the message, with "null" written for a null type, so USER gives "Max
		/// Sessions Limit (USER)". Neither argument is checked, so null is stored as given.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 175, 159, 8, 103, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public MaxSessionLimitException(IApplicationUser user, string excType) : base("Max Sessions Limit (" + (excType ?? "null") + ")")
		{
			this.user = user;
			this.excType = excType;
		}

		public virtual IApplicationUser getUser()
		{
			return this.user;
		}

		public virtual string getExceptionType()
		{
			return this.excType;
		}
	}
}
