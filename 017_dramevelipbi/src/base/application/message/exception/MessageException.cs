/*
 * Runtime exception whose reported values all come from one ExceptionInformationBag held in a
 * field: message, cause, messages, context, user id, locale and the display flags are read from
 * it. The convenience constructor builds that bag and wraps the title as a plain-text, error-level
 * Message, so getMessage and getExceptionTitle both return the title. determineRenderSnippets
 * reads request parameters and can turn on the bag's snippet-rendering flag. setRenderSnippets
 * sets that flag to either value.
 */
using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.message.impl;
using dramevel.ip.bi.@base.exception;

namespace dramevel.ip.bi.@base.application.message.exception
{
	public class MessageException : RuntimeException, INestableException
	{
		internal ExceptionInformationBag informationBag;

		private const long serialVersionUID = -8276655197461805010L;

		public MessageException(ExceptionInformationBag informationBag)
		{
			this.informationBag = informationBag;
		}

		public override string getMessage()
		{
			return informationBag.getMessage();
		}

		/// <summary>
		/// The title becomes the bag's message. The other arguments are passed as given, together
		/// with two false values, an empty string and null.
		/// </summary>
		public MessageException(IMessage[] messages, string exceptionTitle, Properties exceptionContext, IApplicationUser user, Locale locale)
			: this(new ExceptionInformationBag(new dramevel.ip.bi.@base.application.message.impl.Message(null, new PlainText(exceptionTitle), null, Level.ERROR), false, false, messages, exceptionContext, user, locale, "", null))
		{
		}

		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;)V")]
		public virtual void determineRenderSnippets(Map requestParameterMap)
		{
			// Every parameter key is scanned, but only the command-type key matters, and the loop
			// stops at the first snippet command it finds. This method only ever sets the flag to
			// true, so it never clears an earlier true.
			Set set = requestParameterMap.keySet();
			Iterator iterator = set.iterator();
			while (iterator.hasNext())
			{
				string key = (string)iterator.next();
				if (key.Equals("BI_COMMAND-BI_COMMAND_TYPE"))
				{
					string commandType = (string)requestParameterMap.get(key);
					if (commandType.Equals("GET_SNIPPET") || commandType.Equals("GET_CONTEXT_MENU_SNIPPET") || commandType.Equals("GET_ITEM_SNIPPET"))
					{
						informationBag.setRenderSnippets(true);
						break;
					}
				}
			}
		}

		public virtual string getContextRoot()
		{
			return informationBag.getContextRoot();
		}

		public virtual string getInitialBrowserString()
		{
			return informationBag.getInitialBrowserString();
		}

		public virtual bool renderSnipets()
		{
			return informationBag.renderSnippets();
		}

		public virtual bool displayStackTrace()
		{
			return informationBag.displayStackTrace();
		}

		public override System.Exception getCause()
		{
			return informationBag.getCause();
		}

		/// <summary>
		/// Both views of getCause return the same cause from the bag.
		/// </summary>
		global::java.lang.Exception INestableException.getCause()
		{
			return informationBag.getCause();
		}

		public virtual string getExceptionTitle()
		{
			return getMessage();
		}

		public virtual IMessage[] getMessages()
		{
			return informationBag.getMessages();
		}

		public virtual Properties getExceptionContext()
		{
			return informationBag.getExceptionContext();
		}

		public virtual string getUserId()
		{
			return informationBag.getUserId();
		}

		public virtual Locale getLocale()
		{
			return informationBag.getLocale();
		}

		public virtual void setRenderSnippets(bool renderSnippets)
		{
			int renderSnippets2 = (renderSnippets ? 1 : 0);
			informationBag.setRenderSnippets(renderSnippets2 != 0);
		}

		public virtual bool isAdministratorUser()
		{
			return informationBag.isAdministratorUser();
		}
	}
}
