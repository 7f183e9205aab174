using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

using dramevel.ip.bi.@base.application.display.dragdrop;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeDragDrop
	{
		void setDragDropDefinition(IDragDropDef iddd);

		IDragDropDef getDragDropDefinition();
	}
}
