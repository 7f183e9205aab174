/*
 * Holds four string constants whose values are the key names Version, Component, Identifier and
 * ClientInfo; the class has no state or behaviour beyond them.
 */
using java.lang;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	public class InaConventionsClientInfo : Object
	{
		public const string VERSION = "Version";

		public const string COMPONENT = "Component";

		public const string IDENTIFIER = "Identifier";

		public const string CLIENTINFO = "ClientInfo";

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(3)]
		public InaConventionsClientInfo()
		{
		}
	}
}
