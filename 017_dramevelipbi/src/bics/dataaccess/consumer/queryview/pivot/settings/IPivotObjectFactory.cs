using System;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.dragdrop;
using dramevel.ip.bi.@base.application.display.image;
using dramevel.ip.bi.@base.application.display.layout;
using dramevel.ip.bi.@base.application.display.list;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.@base.application.display.mime;
using dramevel.ip.bi.@base.application.display.text;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.bics.dataaccess.consumer.km;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings
{
	/**
	 * The IPivotObjectFactory interface is a basic object factory interface.
	 * It is implemented by the factory that is passed in as part of an
	 * IPivotTableSettings object.
	 */
	public interface IPivotObjectFactory
	{

		/**
		 * This message will be sent whenever we need a ui id from the server.
		 * @return String
		 */
		String createUiId();

		/// <summary>
		/// Client type the matrix is built for; the same type that ITableInterface.getMatrix
		/// receives.
		/// </summary>
		GenericClientType getMatrixClient();

		/// <summary>
		/// Each create method returns a new control for the pivot core to fill.
		/// </summary>
		ITextCtrl createTextControl();

		IImageCtrl createImageControl();

		ILayoutCtrl createLayoutControl();

		/// <summary>
		/// Grid cell for the converted matrix, as opposed to the pivot cells created by
		/// IPivotCellFactory.
		/// </summary>
		IMxGridCell createCell();

		/// <summary>
		/// Wraps a single command; the next overload wraps a whole sequence.
		/// </summary>
		ICommandAction createCommandAction(ICommand ic);

		ICommandAction createCommandAction(ICommandSequence ics);

		IDragDropDef createDragDropDef();

		/// <summary>
		/// Action that opens the document list for master data or metadata documents.
		/// </summary>
		IAction createOpenDocumentListDialogAction(IDocumentsEnabled ide);

		/// <summary>
		/// Builds a mime path from the given string.
		/// </summary>
		string createURMimePath(string s);

		/// <summary>
		/// Turns a mime URI into a URL for the client.
		/// </summary>
		String createMimeUrlFromUri(String s);
	}
}
