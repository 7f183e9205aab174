/*
 * Read-only line entry with an id, name, text, description, type signature byte, index, image URL,
 * custom object, command sequence, client script function name, children and a folder flag. Text,
 * description and image URL also have overloads that take a string key, and the UI element and
 * sorting object are read only by key, so these values can differ from one key to another.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.application.display.element;
using dramevel.ip.bi.@base.command;

namespace dramevel.ip.bi.@base.application.display.list
{
	public interface ILineElement
	{
		string getId();

		string getName();

		string getText();

		string getDescription();

		string getDescription(string s);

		string getText(string s);

		byte getTypeSignature();

		int getIndex();

		IDisplayElement getUiElement(string s);

		global::System.IComparable getSortingObject(string s);

		string getImageURL();

		string getImageURL(string s);

		object getCustomObject();

		ICommandSequence getCommandSequence();

		string getClientJavascriptFunction();

		ILineElement[] getChildren();

		bool isFolder();
	}
}
