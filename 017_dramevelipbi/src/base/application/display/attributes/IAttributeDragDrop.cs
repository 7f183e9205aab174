/*
 * Attaches an IDragDropDef to an element and reads it back; a single getter and setter hold one
 * definition.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.application.display.dragdrop;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeDragDrop
	{
		void setDragDropDefinition(IDragDropDef iddd);

		IDragDropDef getDragDropDefinition();
	}
}
