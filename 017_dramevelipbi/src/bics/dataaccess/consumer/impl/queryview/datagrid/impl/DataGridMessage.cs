/*
 * Ties a message to a data grid, and optionally to one line, header or cell of it, by index, with
 * -1 meaning unset. Constructors either take a ready message or create one through the grid's
 * query view. The getters resolve the indices against the grid on every call. getType and
 * isAssignedToContent decide only from which indices are set.
 */
using System;
using MessageType = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridMessage.MessageType;
using Class = java.lang.Class;
using Object = java.lang.Object;
using String = java.lang.String;
using StringBuilder = java.lang.StringBuilder;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl
{
	
public class DataGridMessage : Object, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridMessage
{
	/// <summary>
	/// Line index and, below, header index: every constructor starts them at -1, and the getters
	/// treat any value of -1 or lower as unset; both set together address one cell.
	/// </summary>
	internal int lineIndex;
	
	internal int headerIndex;
	
	internal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridMessage.MessageOrigin origin;
	
	internal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGrid grid;
	
	internal dramevel.ip.bi.@base.application.message.IMessage message;
	
	
	/// <param name="origin">
	/// @since 01.2011 (SCN_SP04_PAL_ONLY)
	/// </param>
	public DataGridMessage(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGrid grid, dramevel.ip.bi.@base.application.message.Level level, string messageKey, Class localizationClass, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridMessage.MessageOrigin origin, int lineIndex, int headerIndex)
	{
			// Defaults come first, so if grid or its query view is null the object keeps no grid,
			// a null message, origin Grid and both indices -1, and the origin and index arguments
			// are dropped.
			this.lineIndex = -1;
	this.headerIndex = -1;
	this.origin = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridMessage.MessageOrigin.Grid;
		if(grid != null && grid.getQueryView() != null)
	{
		this.grid = grid;
		// The query view's message manager is cast to IMessageProducer, and level,
		// localizationClass and messageKey go straight to createMessage.
		this.message = ((dramevel.ip.bi.@base.application.message.IMessageProducer) grid.getQueryView().getMessageManagerBase())
								.createMessage(level, localizationClass, messageKey);
		this.origin = origin;
		this.lineIndex = lineIndex;
		this.headerIndex = headerIndex;
		}
	}
	
	
	public DataGridMessage(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGrid grid, dramevel.ip.bi.@base.application.message.IMessage message, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridMessage.MessageOrigin origin, int lineIndex, int headerIndex)
	{
			this.lineIndex = -1;
	this.headerIndex = -1;
	this.origin = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridMessage.MessageOrigin.Grid;
		// No null check here, unlike the first constructor: grid, message and origin are stored as
		// given.
		this.grid = grid;
	this.message = message;
	this.origin = origin;
	this.lineIndex = lineIndex;
	this.headerIndex = headerIndex;
	}
	
	/// <param name="origin">
	/// @since 01.2011 (SCN_SP04_PAL_ONLY)
	/// </param>
	public DataGridMessage(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGrid grid, dramevel.ip.bi.@base.application.message.IMessage message, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridMessage.MessageOrigin origin)
	{
			// Both indices stay -1, so getType reports Grid and isAssignedToContent returns false.
			lineIndex = -1;
	headerIndex = -1;
	this.origin = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridMessage.MessageOrigin.Grid;
		this.grid = grid;
	this.message = message;
	this.origin = origin;
	}
	
	/// <param name="origin">
	/// @since 01.2011 (SCN_SP04_PAL_ONLY)
	/// </param>
	public DataGridMessage(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGrid grid, dramevel.ip.bi.@base.application.message.IMessage message, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridMessage.MessageOrigin origin, int lineIndex)
	{
			this.lineIndex = -1;
	// Only the line is set; headerIndex stays -1, so getType reports Line and getHeader and
	// getCell return null.
	headerIndex = -1;
	this.origin = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridMessage.MessageOrigin.Grid;
		this.grid = grid;
	this.message = message;
	this.origin = origin;
	this.lineIndex = lineIndex;
	}
	
	
	public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGrid getGrid()
	{
		return grid;
	}
	
	
	public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridLine getLine()
	{
		// Looked up on the grid each time, not cached; no grid or an unset index gives null.
		if(grid != null && lineIndex > - 1)
		{
			return grid.getLine(lineIndex);
		}
		return null;
	}
	
	
	public virtual int getLineIndex()
	{
		return lineIndex;
	}
	
	
	public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridHeader getHeader()
	{
		if(grid != null && headerIndex > - 1)
		{
			return grid.getHeader(headerIndex);
		}
		return null;
	}
	
	
	public virtual int getHeaderIndex()
	{
		return headerIndex;
	}
	
	
	public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridCell getCell()
	{
		if(grid != null && lineIndex > - 1 && headerIndex > - 1)
		{
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridLine line = grid.getLine(lineIndex);
			if(line != null)
			{
				return line.getCell(headerIndex);
			}
		}
		return null;
	}
	
	
	public virtual bool isAssignedToContent()
	{
		// False only when both indices are unset; a line alone or a header alone counts as
		// assigned.
		if(lineIndex <= - 1 && headerIndex <= - 1)
		{
			return false;
		}
		return true;
	}
	
	
	public virtual dramevel.ip.bi.@base.application.message.IMessage getBICSMessage()
	{
		return message;
	}
	
	
	public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridMessage.MessageOrigin getOrigin()
	{
		return origin;
	}
	
	
	public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridMessage.MessageType getType()
	{
		if(lineIndex > - 1)
		{
			if(headerIndex > - 1)
			{
				return MessageType.DataCell;
			}
			return MessageType.Line;
		}
		if(headerIndex > - 1)
		{
			return MessageType.Header;
		}
		return MessageType.Grid;
	}
	
	
	public override string ToString()
	{
		// Yields e.g. "Line:2, Header:-1, Origin:" plus the origin, then ", Message: " and the
		// short text only when a message exists.
		string strText = new StringBuilder("Line:").append(lineIndex).append(", Header:").append(headerIndex)
												.append(", Origin:").append(origin).ToString();
		if(message != null)
		{
			strText = new StringBuilder(String.valueOf(strText)).append(", Message: ")
													.append(message.getShortText()).ToString();
		}
		return strText;
	}
} 
}
