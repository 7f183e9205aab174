/*
 * Adds setters for the ILineElement values, except the children and the folder flag, which have no
 * setter. setUiElement and setSortingObject take the string key first and the value second.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.application.display.element;
using dramevel.ip.bi.@base.command;

namespace dramevel.ip.bi.@base.application.display.list
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.display.list.ILineElement"})]
	public interface ILineElementBase : ILineElement
	{
		void setId(string s);

		void setName(string s);

		void setText(string s);

		void setDescription(string s);

		void setTypeSignature(byte b);

		void setIndex(int i);

		void setImageURL(string s);

		void setCustomObject(object o);

		void setCommandSequence(ICommandSequence ics);

		// Both arguments of these two-string setters are plain strings, so the compiler does not
		// catch swapped arguments.
		void setText(string s1, string s2);

		void setDescription(string s1, string s2);

		void setUiElement(string s, IDisplayElement ide);

		void setImageURL(string s1, string s2);

		void setSortingObject(string s, global::System.IComparable c);

		void setClientJavascriptFunction(string s);
	}
}
