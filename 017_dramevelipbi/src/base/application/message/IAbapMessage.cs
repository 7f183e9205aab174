/*
 * A message with a system alias, a message class, a key and message variables read by int index,
 * all as strings.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.message
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.message.IMessage"})]
	public interface IAbapMessage : IMessage
	{
		string getSystemAlias();

		string getMessageClass();

		string getMessageKey();

		string getMessageVariable(int i);
	}
}
