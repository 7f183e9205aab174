/*
 * A message with short and long text, a level, a suppressible flag, optional context objects, an
 * id and a short string form.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.message
{
	public interface IMessage
	{
		IShortText getShortText();

		ILongText getLongText();

		Level getLevel();

		bool isSuppressible();

		void setSuppressible(bool b);

		/// <summary>
		/// Checks for context objects before getContextObjects is called; that collection's element
		/// type is a wildcard.
		/// </summary>
		bool hasContextObjects();

		[Signature("()Ljava/util/Collection<*>;")]
		global::java.util.Collection getContextObjects();

		string toShortString();

		string getId();
	}
}
