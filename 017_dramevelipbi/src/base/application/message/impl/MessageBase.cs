/*
 * Adds an application handle to the empty message base, plus a logMessage step. That step maps the
 * message's level to a logging severity. When the application has logging and message debugging
 * switched on, it writes the message's ToString text through a localized template. Subclasses
 * supply the level and the text, which logMessage reads through getLevel and ToString.
 */
using System.Text;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;
using cli = System.Reflection.Emit;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.message.impl;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.@base.service.logging;
using dramevel.ip.bi.@base.service.localization;

namespace dramevel.ip.bi.@base.application.message.impl
{
	abstract 
	public class MessageBase : AbstractMessage
	{
		/// <summary>
		/// May be null. logMessage then does nothing.
		/// </summary>
		protected internal IApplication application;
		
		[LineNumberTable(new byte[]{159, 170, 104, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MessageBase(IApplication application)
			: base()
		{
			MessageBase _ = this;
			this.application = application;
		}
		
		[LineNumberTable(new byte[]{159, 178, 130, 103, 107, 102, 112, 102, 112, 102, 112, 102, 112, 166, 127, 12, 118, 123, 109, 109, 124, 127, 4, 170})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void logMessage()
		{
			// Stays null for any level not matched below, including the null that the base class
			// returns from getLevel. In that case a null severity reaches isActivated.
			Severity severity = null;
			Level level = getLevel();
			if (level == Level.ABEND)
			{
				severity = Severity.FATAL;
			}
			else if (level == Level.ERROR)
			{
				severity = Severity.ERROR;
			}
			else if (level == Level.WARNING)
			{
				severity = Severity.WARNING;
			}
			else if (level == Level.INFO)
			{
				severity = Severity.INFO;
			}
			else if (level == Level.SUCCESS)
			{
				// SUCCESS has no severity of its own and is logged at INFO, the same as INFO.
				severity = Severity.INFO;
			}
			// All three conditions must hold. getLogging is checked for null first because the two
			// calls below use it without checking.
			if (this.application != null && this.application.getLogging() != null && this.application.hasMessageDebugging())
			{
				ICategory category = this.application.getLogging().getCategory(CategoryName.CATEGORY_BASE_APPLICATION_BI);
				ILocation location = this.application.getLogging().getLocation(Util.getClassFromTypeHandle(typeof(MessageBase).TypeHandle));
				if (location.isActivated(severity, category))
				{
					ILocalization localization = this.application.getLocalization();
					// The leading newline puts the message text on its own line after the template
					// text that MessageBase_0001 wraps around it.
					string messageText = new java.lang.StringBuilder("\n").append(ToString()).ToString();
					ILocalizableText localizableText = localization.getLocalizableText(Util.getClassFromTypeHandle(typeof(MessageBase).TypeHandle), "MessageBase_0001", new object[]{messageText});
					location.log(severity, category, localizableText);
				}
			}
		}
	}
}
