/*
 * A display element that hands its children to an IDisplayProcessor, carries an attached object
 * and can be given a root element.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.element
{
	public interface IDisplayElement
	{
		void iterateOverChildren(IDisplayProcessor idp);

		void setAttachedObject(object o);

		object getAttachedObject();

		void setRoot(IDisplayElement ide);
	}
}
