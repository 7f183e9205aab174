/*
 * Exception type that adds no state or behavior to the TimeOutException in the exception
 * sub-namespace, whose simple name it shares; both constructors pass their arguments straight to
 * that base.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.util;
using dramevel.ip.bi.@base.application.message.exception;

namespace dramevel.ip.bi.@base.application.message
{
	public class TimeOutException : dramevel.ip.bi.@base.application.message.exception.TimeOutException
	{
		[LineNumberTable(new byte[]
		{
			159, 173, 109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeOutException(IMessage[] messages, string exceptionTitle, Properties exceptionContext, IApplicationUser user, Locale locale) : base(messages, exceptionTitle, exceptionContext, user, locale)
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 180, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeOutException(ExceptionInformationBag informationBag) : base(informationBag)
		{
		}

		/// <summary>
		/// Fixed identifier for Java serialization; changing it makes previously serialized
		/// instances of this class incompatible.
		/// </summary>
		private const long serialVersionUID = -4586370192085184943L;
	}
}
