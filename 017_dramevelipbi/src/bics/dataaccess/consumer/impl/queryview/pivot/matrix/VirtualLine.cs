/*
 * Represents a grid line in a pivot matrix that records what kind of line it is, which typed item
 * it is bound to by id and index, and whether it is selectable. It builds on MxGridLine for the
 * rest of its line behaviour, but every text, id, name, image, sorting, command, child and folder
 * member of the display-list line contract is overridden to throw UnsupportedOperationException.
 * Callers fill it through the constructors or setters and may recycle it with reset, which clears
 * both the base state and these four fields.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix
{
	using System;
	using LineType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.LineType;
	using IVirtualLine = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualLine;
	using IAttributeIsFocused = dramevel.ip.bi.@base.application.display.attributes.IAttributeIsFocused;
	using IAttributeIsSelectable = dramevel.ip.bi.@base.application.display.attributes.IAttributeIsSelectable;
	using IAttributeIsSelected = dramevel.ip.bi.@base.application.display.attributes.IAttributeIsSelected;
	using IMxGridLine = dramevel.ip.bi.@base.application.display.matrix.IMxGridLine;
	using MxGridLine = dramevel.ip.bi.@base.application.display.matrix.impl.MxGridLine;
	using ILineElement = dramevel.ip.bi.@base.application.display.list.ILineElement;
	using ILineElementBase = dramevel.ip.bi.@base.application.display.list.ILineElementBase;
	using ICommandSequence = dramevel.ip.bi.@base.command.ICommandSequence;
	using IDisplayElement = dramevel.ip.bi.@base.application.display.element.IDisplayElement;
	using Throwable = java.lang.Throwable;
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;
	public class VirtualLine : MxGridLine, IVirtualLine, IAttributeIsSelectable, IMxGridLine, ILineElementBase, ILineElement, IAttributeIsSelected, IAttributeIsFocused
	{
		/// <summary>
		/// Calls the base reset first and then clears this class's own fields, so a recycled line
		/// keeps no type, bound id or selectable flag from its earlier use. The bound index becomes
		/// -1, whereas a line made by either constructor starts at 0 until setTypeBoundIndex is
		/// called.
		/// </summary>
		public override void reset()
		{
			base.reset();
			m_lineType = null;
			m_typeBoundId = null;
			m_isSelectable = false;
			m_typeBoundIndex = - 1;
		}
		/// <summary>
		/// Type, bound id and bound index are set independently; nothing here checks that they
		/// agree with each other.
		/// </summary>
		private LineType m_lineType;
		private string m_typeBoundId;
		private bool m_isSelectable;
		private int m_typeBoundIndex;
		public virtual void setType(LineType type)
		{
			m_lineType = type;
		}
		public virtual void setTypeBoundId(string id)
		{
			m_typeBoundId = id;
		}
		public virtual void setTypeBoundIndex(int index)
		{
			m_typeBoundIndex = index;
		}
		public VirtualLine()
		{
		}
		/// <summary>
		/// Sets only type and bound id; the selectable flag stays false and the bound index stays
		/// 0.
		/// </summary>
		public VirtualLine(LineType type, string id)
		{
			m_lineType = type;
			m_typeBoundId = id;
		}
		public virtual LineType getType()
		{
			return m_lineType;
		}
		public virtual string getTypeBoundId()
		{
			return m_typeBoundId;
		}
		public virtual bool isSelectable()
		{
			return m_isSelectable;
		}
		/// <summary>
		/// Stores the flag as given; it is read back only by isSelectable and cleared by reset.
		/// </summary>
		public virtual void setIsSelectable(bool isSelectable)
		{
			int i = isSelectable ? 1 : 0;
			m_isSelectable = i != 0;
		}
		public virtual int getTypeBoundIndex()
		{
			return m_typeBoundIndex;
		}
		/// <summary>
		/// From here to the end, each overridden member throws UnsupportedOperationException
		/// without touching state, so code that treats this object as a general list or display
		/// line must not call setters such as setText, setId or setCommandSequence on it.
		/// </summary>
		public override void setClientJavascriptFunction(string functionName)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override void setCommandSequence(ICommandSequence sequence)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override void setDescription(string text)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override void setId(string id)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override void setImageURL(string imageUrl)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override void setImageURL(string columnName, string imageUrl)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override void setName(string name)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override void setSortingObject(string columnName, System.IComparable sortingObject)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override void setDescription(string columnName, string text)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		/// <summary>
		/// The getters throw as well, including the per-column overloads, so a virtual line cannot
		/// be read for text, descriptions, images, ids or sorting values.
		/// </summary>
		public override string getDescription(string columnName)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override void setText(string text)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override void setText(string columnName, string text)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override void setUiElement(string columnName, IDisplayElement uiElement)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		/// <summary>
		/// getChildren and isFolder also throw, so tree-walking code cannot ask a virtual line for
		/// its children or whether it is a folder.
		/// </summary>
		public override ILineElement[] getChildren()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override string getClientJavascriptFunction()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override ICommandSequence getCommandSequence()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override string getDescription()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override string getId()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override string getImageURL()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override string getImageURL(string columnName)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override string getName()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override System.IComparable getSortingObject(string columnName)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override string getText()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override string getText(string columnName)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override IDisplayElement getUiElement(string columnName)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		public override bool isFolder()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
	}
}
