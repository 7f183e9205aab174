/*
 * Long text of a message, looked up for a given java.util.Locale.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.message
{
	public interface ILongText
	{
		string getText(global::java.util.Locale l);
	}
}
