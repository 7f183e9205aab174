/*
 * Keeps track of messages: their count, an enumeration, the highest level and a change counter,
 * with calls that mark some or all of them as processed. The two cleanup methods each take a
 * locale and return an int; one of them takes an extra int.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.message
{
	public interface IMessageManager
	{
		void allMessagesProcessed();

		[Signature("(Ljava/util/Collection<+Lcom/sap/ip/bi/base/application/message/IMessage;>;)V")]
		void processedMessages(global::java.util.Collection c);

		int size();

		MessageEnumeration getMessages();

		Level getMaxLevel();

		int getChangeCounter();

		int cleanupMasterDataMessages(global::java.util.Locale l);

		int cleanupMasterDataMessages(global::java.util.Locale l, int i);
	}
}
