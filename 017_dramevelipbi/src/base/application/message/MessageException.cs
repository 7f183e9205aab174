/*
 * Adds no behaviour of its own: it passes messages, title, context, user and locale unchanged to
 * the exception of the same name in the exception namespace.
 */
using java;
using java.util;
using dramevel.ip.bi.@base.application.message.impl;

namespace dramevel.ip.bi.@base.application.message
{
	public class MessageException : dramevel.ip.bi.@base.application.message.exception.MessageException
	{
		public MessageException(IMessage[] messages, string exceptionTitle, Properties exceptionContext, IApplicationUser user, Locale locale)
			: base(messages, exceptionTitle, exceptionContext, user, locale)
		{
		}
	}
}
