/*
 * Base class for RFC function-module handlers, with a hook before, during and after each call.
 * doPreProcessing starts a statistic event, tags it with a per-subtype handle number and loads
 * incoming I_T_MESSAGE rows into the service's message manager. A subclass's handleRequest does
 * the work. doPostProcessing writes the application's queued messages into E_T_MESSAGE, ends the
 * event and flushes statistics into E_T_STATISTIC_INFO. The rfcStatisticEvent field carries the
 * event from the pre step to the post step, so both must run on the same instance, in that order.
 * The handle-number map is static and shared by every instance.
 */
using System;
using ikvm.@internal;


namespace dramevel.ip.bi.@base.application.service.rfcproxy.@base
{
	[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/base/BaseService<Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcServerFunctionListener;>;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcServerFunctionListener;")]
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.application.service.rfcproxy.IRfcServerFunctionListener" })]
	public abstract class RfcFunctionModuleService : dramevel.ip.bi.@base.application.service.@base.BaseService, IRfcServerFunctionListener, IRfcFunctionListener, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		// Maps a service subtype name to its handle number. The map is created lazily on first use
		// and entries are only ever added, never removed.
		[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;")]
		private static global::java.util.Map functionHandleNumbers;

		



		// Returns a stable number per name, starting at 1 and assigned in order of first request.
		// For example, requesting "A", "B", then "A" again yields 1, 2, 1. Zero means "not
		// assigned yet", which works because stored numbers start at 1.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 37, 98, 106, 111, 101, 113, 102, 167, 102, 109, 146 })]
		private int getFunctionHandleNumber(string name)
		{
			int functionHandleNumber = 0;
			if (functionHandleNumbers == null)
			{
				// On the very first call the map is new and empty, so the lookup is skipped and
				// the name falls through to get number 1.
				functionHandleNumbers = new global::java.util.HashMap(128);
			}
			else
			{
				global::java.lang.Integer number = (global::java.lang.Integer)functionHandleNumbers.get((object)name);
				if (number != null)
				{
					functionHandleNumber = number.intValue();
				}
			}
			if (functionHandleNumber == 0)
			{
				// Since this method only adds entries, size()+1 gives consecutive numbers without
				// reusing any that were already handed out.
				functionHandleNumber = functionHandleNumbers.size() + 1;
				functionHandleNumbers.put((object)name, (object)new global::java.lang.Integer(functionHandleNumber));
			}
			return functionHandleNumber;
		}

		



		// Set in doPreProcessing and ended and cleared in doPostProcessing. It is null between
		// calls.
		private global::dramevel.ip.bi.@base.application.statistic.IStatisticEvent rfcStatisticEvent;




		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 182, 232, 59, 231, 70 })]
		public RfcFunctionModuleService()
		{
			rfcStatisticEvent = null;
		}

		



		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcServerFunctionListener;>;Lcom/sap/ip/bi/base/application/IApplicationBase;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 0, 232, 49, 231, 80, 111 })]
		public RfcFunctionModuleService(dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription, dramevel.ip.bi.@base.application.IApplicationBase application)
		{
			rfcStatisticEvent = null;
			// No resource description is passed. The service manager comes from the application
			// itself.
			setupService(serviceDescription, application.getServiceManager(), application, (dramevel.ip.bi.@base.application.service.IServiceResourceDescription)null);
		}


		



		// Throws unconditionally, so every concrete subclass has to override it to handle its
		// functions.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(59)]
		public virtual void handleRequest(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function)
		{
			dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
			throw global::java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(RfcFunctionModuleService).TypeHandle), "RfcFunctionModuleService_0001"));
		}



		public sealed override bool isApplicable()
		{
			return true;
		}



		public override void initialization()
		{
		}

		


		// Sealed, so no subclass can declare itself shareable.
		public sealed override bool isShareable()
		{
			return false;
		}

		




		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 60, 113, 125, 172, 103, 144, 108, 107, 103, 134, 119, 200 })]
		public virtual void doPreProcessing(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function)
		{
			// Kept in the field so doPostProcessing can end this same event.
			rfcStatisticEvent = startStatisticEvent(IRfcProxy.STATISTIC_EVENT_RFC_CALL);
			dramevel.ip.bi.@base.application.statistic.IStatisticHandle statisticHandle = getStatisticHandle(dramevel.ip.bi.@base.application.statistic.StatisticHandleType.RFC, getFunctionHandleNumber(getServiceDescription().getSubTypeName()));
			rfcStatisticEvent.setStatisticHandle(statisticHandle);
			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure = function.getTablesParameters();
			// I_T_MESSAGE is optional. If it is absent or empty, no messages are added.
			if (structure.hasField("I_T_MESSAGE"))
			{
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = structure.getTable("I_T_MESSAGE");
				if (!((global::java.util.List)table).isEmpty())
				{
					dramevel.ip.bi.@base.application.message.IMessageManagerBase messageManager = ((dramevel.ip.bi.@base.application.service.@base.BaseService)this).getMessageManagerBase();
					// The do-while reads the current row before advancing, so it depends on the
					// isEmpty check above to avoid reading a row that doesn't exist.
					table.firstRow();
					do
					{
						((dramevel.ip.bi.@base.application.message.IMessageProducer)messageManager).addMessage((dramevel.ip.bi.@base.application.message.IMessage)new dramevel.ip.bi.@base.application.service.impl.RfcMessage(getApplication(), table.getTableRow()));
					}
					while (table.nextRow());
				}
			}
		}

		



		// Runs in three steps. It exports messages, ends the RFC statistic event, then exports the
		// collected statistics. The event is ended even when there are no messages to export.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 87, 108, 103, 103, 103, 144, 108, 102, 103, 102, 104, 101, 105, 140, 105, 114, 114, 115, 115, 115, 115, 127, 3, 133, 121, 112, 109, 110, 112, 109, 115, 112, 117, 116, 115, 112, 117, 116, 118, 112, 117, 118, 116, 101, 112, 117, 118, 121, 247, 69, 105, 108, 112, 113, 112, 113, 112, 113, 112, 113, 208, 126, 115, 108, 183, 231, 1, 236, 160, 67, 230, 69, 108, 167, 103, 112, 109, 105, 105, 144, 180 })]
		public virtual void doPostProcessing(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function)
		{
			dramevel.ip.bi.@base.application.message.IMessageManagerBase messageManagerBase = getApplication().getMessageManagerBase();
			int numberOfMessages = messageManagerBase.size();
			// With no queued messages, E_T_MESSAGE is left untouched.
			if (numberOfMessages > 0)
			{
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure = function.getTablesParameters();
				if (structure.hasField("E_T_MESSAGE"))
				{
					dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = structure.getTable("E_T_MESSAGE");
					((global::java.util.List)table).clear();
					table.appendRows(numberOfMessages);
					table.firstRow();
					dramevel.ip.bi.@base.application.message.MessageEnumeration enume = messageManagerBase.getMessages();
					while (enume.hasMoreElements())
					{
						dramevel.ip.bi.@base.application.message.IMessage message = enume.nextElement();
						// ABAP messages carry their own class, number and four variables and are
						// copied field by field.
						if (message is dramevel.ip.bi.@base.application.message.IAbapMessage)
						{
							dramevel.ip.bi.@base.application.message.IAbapMessage abapMessage = (dramevel.ip.bi.@base.application.message.IAbapMessage)message;
							table.set("MSGID", abapMessage.getMessageClass());
							table.set("MSGNO", abapMessage.getMessageKey());
							table.set("MSGV1", abapMessage.getMessageVariable(1));
							table.set("MSGV2", abapMessage.getMessageVariable(2));
							table.set("MSGV3", abapMessage.getMessageVariable(3));
							table.set("MSGV4", abapMessage.getMessageVariable(4));
							table.set("TEXT", abapMessage.getShortText().getText(getApplication().getLocale()));
						}
						else
						{
							string messageText = message.getShortText().getText(getApplication().getLocale());
							table.set("MSGID", "RSBOLAP");
							table.set("TEXT", messageText);
							// Other messages get class RSBOLAP, and their text is cut into
							// 50-character pieces across MSGV1–MSGV4. For a 60-char text: MSGNO
							// 014, MSGV1 = chars 0–49, MSGV2 = chars 50–59. For a 120-char text:
							// MSGNO 013, MSGV1 0–49, MSGV2 50–99, MSGV3 100–119. Texts of 74–100
							// chars use only two variables, and past 150 chars MSGV4 takes the
							// whole rest.
							if (messageText.Length <= 50)
							{
								table.set("MSGNO", "014");
								table.set("MSGV1", messageText);
							}
							else if (messageText.Length <= 73)
							{
								table.set("MSGNO", "014");
								table.set("MSGV1", messageText.Substring(0, 50));
								table.set("MSGV2", messageText.Substring(50));
							}
							else if (messageText.Length <= 100)
							{
								table.set("MSGNO", "013");
								table.set("MSGV1", messageText.Substring(0, 50));
								table.set("MSGV2", messageText.Substring(50));
							}
							else if (messageText.Length <= 150)
							{
								table.set("MSGNO", "013");
								table.set("MSGV1", messageText.Substring(0, 50));
								table.set("MSGV2", messageText.Substring(50, 50));
								table.set("MSGV3", messageText.Substring(100));
							}
							else
							{
								table.set("MSGNO", "013");
								table.set("MSGV1", messageText.Substring(0, 50));
								table.set("MSGV2", messageText.Substring(50, 50));
								table.set("MSGV3", messageText.Substring(100, 50));
								table.set("MSGV4", messageText.Substring(150));
							}
						}
						// Levels outside these five leave MSGTY unset for that row.
						dramevel.ip.bi.@base.application.message.Level messageLevel = message.getLevel();
						if (messageLevel == dramevel.ip.bi.@base.application.message.Level.ABEND)
						{
							table.set("MSGTY", "A");
						}
						else if (messageLevel == dramevel.ip.bi.@base.application.message.Level.ERROR)
						{
							table.set("MSGTY", "E");
						}
						else if (messageLevel == dramevel.ip.bi.@base.application.message.Level.INFO)
						{
							table.set("MSGTY", "I");
						}
						else if (messageLevel == dramevel.ip.bi.@base.application.message.Level.SUCCESS)
						{
							table.set("MSGTY", "S");
						}
						else if (messageLevel == dramevel.ip.bi.@base.application.message.Level.WARNING)
						{
							table.set("MSGTY", "W");
						}
						// CONTEXT_ID is filled only when there is exactly one context object and
						// it is an Integer.
						if (message.hasContextObjects() && message.getContextObjects().size() == 1)
						{
							object contextInstance = message.getContextObjects().iterator().next();
							if (contextInstance is global::java.lang.Integer)
							{
								table.set("CONTEXT_ID", ((global::java.lang.Integer)contextInstance).intValue());
							}
						}
						table.nextRow();
					}
					// Reached only when E_T_MESSAGE exists. Otherwise the messages are not marked
					// as processed.
					messageManagerBase.allMessagesProcessed();
				}
			}

			// Passes whatever the field holds, which is null if doPreProcessing did not run on
			// this instance.
			endStatisticEvent(rfcStatisticEvent);
			rfcStatisticEvent = null;

			dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tablesResult = function.getTablesParameters();
			if (tablesResult.hasField("E_T_STATISTIC_INFO"))
			{
				dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase statisticManagerBase = getApplication().getStatisticManagerBase();
				dramevel.ip.bi.@base.application.statistic.IStatisticEvent[] statisticEvents = statisticManagerBase.flushEvents();
				dramevel.ip.bi.@base.application.statistic.IStatisticService statisticService = statisticManagerBase.getService();
				// Writes only when a statistic service exists and the flush returned at least one
				// event.
				if (statisticService != null && statisticEvents.Length > 0)
				{
					statisticService.writeEvents(statisticEvents, (object)tablesResult.getTable("E_T_STATISTIC_INFO"));
				}
			}
		}

		



		// Explicit IService implementation that returns the application from the base class.
		[global::IKVM.Attributes.HideFromJava]
		dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication()
		{
			return base.__n1756ead56718482edca34106();
		}
	}
}
