/*
 * Defines the runtime exception used to abort an application while carrying its messages. Both
 * constructors pass the same four things to the base exception: the IApplication class as owner,
 * the code "0001", a one-element argument array and the Application_Framework category. They
 * differ only in that argument. One passes the application's message manager rendered as text, and
 * the other passes a single IMessage object unchanged.
 */
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.logging;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;

namespace dramevel.ip.bi.@base.application.exceptions
{

	public class AbortMessageRuntimeException : BIBaseRuntimeException
	{
		/// <summary>
		/// The argument is a newline followed by the message manager's ToString output, so the
		/// message list begins on its own line. A null application fails while this argument is
		/// built, before the base constructor runs.
		/// </summary>
		[LineNumberTable(new byte[]
	{
		159, 178, 127, 35
	})]
		public AbortMessageRuntimeException(IApplication application)
			: base(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IApplication).TypeHandle), "0001", new object[]
			{
				new StringBuilder("\n").append(application.getMessageManager().ToString()).ToString()
			}, CATEGORY_APPLICATION_FRAMEWORK)
		{
		}

		[LineNumberTable(new byte[]
	{
		159, 171, 127, 5
	})]
		public AbortMessageRuntimeException(IMessage message)
			: base(ikvm.runtime.Util.getClassFromTypeHandle(typeof(IApplication).TypeHandle), "0001", new object[]
			{
				message
			}, CATEGORY_APPLICATION_FRAMEWORK)
		{
		}

		/// <summary>
		/// Read by both constructors. The static constructor fills its backing field before any
		/// instance can be created.
		/// </summary>
		public static CategoryName CATEGORY_APPLICATION_FRAMEWORK
		{
			[HideFromJava]
			get
			{
				return AbortMessageRuntimeException.categoryApplicationFramework;
			}
		}

		[LineNumberTable(23)]
		static AbortMessageRuntimeException()
		{
			BIBaseRuntimeException.ne();
			// Nests the "Application_Framework" category under the base application category, so
			// this exception's messages are grouped beneath that parent.
			AbortMessageRuntimeException.categoryApplicationFramework = CategoryName.create(BIBaseRuntimeException.CATEGORY_BASE_APPLICATION_BI, "Application_Framework");
		}

		internal static CategoryName categoryApplicationFramework;

		private const long serialVersionUID = -285798559889817722L;
	}
}
