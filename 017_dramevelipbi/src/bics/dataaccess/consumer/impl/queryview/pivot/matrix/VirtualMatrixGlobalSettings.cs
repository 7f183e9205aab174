/*
 * Wraps another virtual matrix and applies pivot-table settings to each cell as it is read.
 * getCell takes the cell from the wrapped matrix. It works out three flags from the settings and
 * the row position: row striping, whether alert symbols are shown, and which side of the text they
 * go on. It then passes the cell to processCell, which changes the cell in place. processCell sets
 * interaction, style, visibility and alert symbols. For exception colouring it calls
 * drawExceptionColoring, and for alert symbols it calls createAlertSymbolMime. An optional content
 * processor then adds content, and the same cell object is returned.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.@base.application.display.mime;
using dramevel.ip.bi.@base.application.display.mime.impl;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.shared;
using dramevel.ip.bi.web.metadata.v070;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix
{
	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix"})]
	public class VirtualMatrixGlobalSettings : VirtualMatrix, IVirtualMatrix, IMxGridMatrix, IMxGridDimension
	{
		// Set only in the constructor. Every per-cell decision reads from it.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPivotTableSettings m_settings;
		
		// Mutates the given cell and returns nothing. Step order matters. Striping sets
		// ALTERNATING first, and exception colouring can then overwrite it. Alert symbols, text
		// and the drop area are only handled when no micro content is shown. A twin cell is
		// processed itself, then its left and right halves are processed with the same flags.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 120, 105, 145, 167, 127, 7, 203, 152, 149, 167, 107, 191, 0, 103, 137, 102, 104, 101, 232, 71, 127, 19, 231, 69, 127, 46, 231, 69, 117, 111, 143})]
		private void processCell(IPivotCell cell, bool rowStripes, bool useFreakyExceptionStuff, bool alertOnLeft)
		{
			int stripes = rowStripes ? 1 : 0;
			int exceptionSymbols = useFreakyExceptionStuff ? 1 : 0;
			int symbolLeft = alertOnLeft ? 1 : 0;
			cell.setIsInteractionAllowed(m_settings.isInteractionAllowed());
			GenericSemanticCellStyle genericSemanticCellStyle = cell.getStyleScheme();
			if (cell.getPivotCellType().isTypeOf(PivotCellType.DATA) && genericSemanticCellStyle == GenericSemanticCellStyle.STANDARD && stripes != 0)
			{
				cell.setStyleScheme(GenericSemanticCellStyle.ALTERNATING);
			}
			cell.setIsMicroContentVisible(cell.getMicroContent() != null);
			if (m_settings.getExceptionRendering() == SharedMetadataParameter.EXCEPTION_RENDERING_Value.F4_COLOR)
			{
				drawExceptionColoring(cell);
			}
			if (!cell.isMicroContentVisible())
			{
				// An alert symbol is added only when symbols are enabled and the level is not
				// NORMAL.
				int hasAlert = exceptionSymbols == 0 || cell.getAlertLevel() == QvException.AlertLevel.NORMAL ? 0 : 1;
				if (hasAlert != 0)
				{
					IMime mime = createAlertSymbolMime(cell);
					if (symbolLeft != 0)
					{
						cell.setMimeBeforeText(mime);
					}
					else
					{
						cell.setMimeAfterText(mime);
					}
				}
				// With F4_SYMBOL rendering, an alert symbol replaces the text. The text flag is
				// otherwise only ever set to true here, never cleared.
				if (!cell.isDataInputVisible() && !cell.isTupleElementInputVisible() && (hasAlert == 0 || m_settings.getExceptionRendering() != SharedMetadataParameter.EXCEPTION_RENDERING_Value.F4_SYMBOL))
				{
					cell.setIsTextVisible(true);
				}
				// Marks the cell as an empty drop target only when nothing at all is visible and
				// the cell carries a drag-and-drop object.
				if (cell.getMimeBeforeText() == null && cell.getMimeAfterText() == null && !cell.isDataInputVisible() && !cell.isTupleElementInputVisible() && !cell.isDocumentSymbolVisible() && !cell.isTextVisible() && cell.getDragDropObject() != null)
				{
					cell.setIsSpaceDropAreaVisible(true);
				}
			}
			if (cell.getPivotCellType().isTypeOf(PivotCellType.TWIN))
			{
				processCell(cell.getLeftCell(), stripes != 0, exceptionSymbols != 0, symbolLeft != 0);
				processCell(cell.getRightCell(), stripes != 0, exceptionSymbols != 0, symbolLeft != 0);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{121, 135, 107, 107, 112, 107, 112, 107, 112, 107, 112, 107, 112, 107, 112, 107, 112, 107, 112, 139})]
		private void drawExceptionColoring(IPivotCell cell)
		{
			QvException.AlertLevel alertLevel = cell.getAlertLevel();
			if (alertLevel == QvException.AlertLevel.GOOD_1)
			{
				cell.setStyleScheme(GenericSemanticCellStyle.ALERT_1_GOOD_STRONG);
			}
			else if (alertLevel == QvException.AlertLevel.GOOD_2)
			{
				cell.setStyleScheme(GenericSemanticCellStyle.ALERT_2_GOOD_MEDIUM);
			}
			else if (alertLevel == QvException.AlertLevel.GOOD_3)
			{
				cell.setStyleScheme(GenericSemanticCellStyle.ALERT_3_GOOD_LIGHT);
			}
			else if (alertLevel == QvException.AlertLevel.CRITICAL_1)
			{
				cell.setStyleScheme(GenericSemanticCellStyle.ALERT_4_CRITICAL_LIGHT);
			}
			else if (alertLevel == QvException.AlertLevel.CRITICAL_2)
			{
				cell.setStyleScheme(GenericSemanticCellStyle.ALERT_5_CRITICAL_MEDIUM);
			}
			else if (alertLevel == QvException.AlertLevel.CRITICAL_3)
			{
				cell.setStyleScheme(GenericSemanticCellStyle.ALERT_6_CRITICAL_STRONG);
			}
			else if (alertLevel == QvException.AlertLevel.BAD_1)
			{
				cell.setStyleScheme(GenericSemanticCellStyle.ALERT_7_BAD_LIGHT);
			}
			else if (alertLevel == QvException.AlertLevel.BAD_2)
			{
				cell.setStyleScheme(GenericSemanticCellStyle.ALERT_8_BAD_MEDIUM);
			}
			else if (alertLevel == QvException.AlertLevel.BAD_3)
			{
				cell.setStyleScheme(GenericSemanticCellStyle.ALERT_9_BAD_STRONG);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{92, 103, 135, 167, 117, 127, 2, 102, 127, 7, 102, 101, 134, 101, 127, 2, 102, 127, 7, 102, 101, 198, 122})]
		private IMime createAlertSymbolMime(IPivotCell cell)
		{
			QvException.AlertLevel alertLevel = cell.getAlertLevel();
			IQvThreshold alertThreshold = cell.getAlertThreshold();
			string url = alertLevel.getName();
			string icon;
			if (alertThreshold.getException().getDefaultCharacteristicContextOperator() == QvException.CharacteristicContextOperator.ANY)
			{
				if (alertLevel == QvException.AlertLevel.BAD_1 || alertLevel == QvException.AlertLevel.BAD_2 || alertLevel == QvException.AlertLevel.BAD_3)
				{
					icon = SharedMimes.TREND_DOWN;
				}
				else if (alertLevel == QvException.AlertLevel.CRITICAL_1 || alertLevel == QvException.AlertLevel.CRITICAL_2 || alertLevel == QvException.AlertLevel.CRITICAL_3)
				{
					icon = SharedMimes.TREND_CONSTANT;
				}
				else
				{
					icon = SharedMimes.TREND_UP;
				}
			}
			else if (alertLevel == QvException.AlertLevel.BAD_1 || alertLevel == QvException.AlertLevel.BAD_2 || alertLevel == QvException.AlertLevel.BAD_3)
			{
				icon = SharedMimes.ALERT_BAD;
			}
			else if (alertLevel == QvException.AlertLevel.CRITICAL_1 || alertLevel == QvException.AlertLevel.CRITICAL_2 || alertLevel == QvException.AlertLevel.CRITICAL_3)
			{
				icon = SharedMimes.ALERT_CRITICAL;
			}
			else
			{
				icon = SharedMimes.ALERT_GOOD;
			}
			// Builds the mime from a URL generated from the icon URI, the icon itself, and the
			// alert level's name.
			IMime result = Mime.create(m_settings.getMimeProcessor().generateMimeUrlFromUri(icon), icon, url);
			return result;
		}
		
		[LineNumberTable(new byte[]{159, 180, 110, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VirtualMatrixGlobalSettings(IVirtualMatrix origin, IPivotTableSettings settings) : base("Global Settings", (IMxGridMatrix)origin)
		{
			this.m_settings = settings;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 187, 179, 125, 157, 145, 141, 163, 126, 190, 171, 109, 103, 234, 81})]
		public override IMxGridCell getCell(int x, int y)
		{
			IPivotCell pivotCell = (IPivotCell)this.m_origin.getCell(x, y);
			// Symbols are shown for every rendering mode except F4_COLOR.
			int showAlertSymbol = this.m_settings.getExceptionRendering() == SharedMetadataParameter.EXCEPTION_RENDERING_Value.F4_COLOR ? 0 : 1;
			// Only F4_TEXT_SYMBOL places the symbol after the text. Every other mode places it
			// before.
			int symbolOnLeft = this.m_settings.getExceptionRendering() == SharedMetadataParameter.EXCEPTION_RENDERING_Value.F4_TEXT_SYMBOL ? 0 : 1;
			int dataEntryEnabled = this.m_settings.getQueryView().isDataEntryEnabled() ? 1 : 0;
			int fixedRowsCount = this.m_origin.getFixedRowsCount();
			int alternate = 0;
			// Striping is off while data entry is enabled, and never applies to fixed header rows.
			// With 2 fixed rows, y=2 gives (0)%2=0, so the row is not striped, and y=3 gives 1, so
			// it is striped.
			if (dataEntryEnabled == 0 && this.m_settings.hasAlternatingStyles() && y >= fixedRowsCount)
			{
				alternate = ((y - fixedRowsCount) % 2 <= 0 ? 0 : 1);
			}
			this.processCell(pivotCell, alternate != 0, showAlertSymbol != 0, symbolOnLeft != 0);
			IPivotContentProcessor contentProcessor = this.m_settings.getContentProcessor();
			// The content processor is optional. It runs after processCell, so it sees the cell's
			// final settings.
			if (contentProcessor != null)
			{
				contentProcessor.addContent(pivotCell, x, y);
			}
			return pivotCell;
		}
		
		// Explicit interface implementation that forwards to the inherited getPivotCell.
		[HideFromJava]
		object IMxGridMatrix.getPivotCell(int x, int y)
		{
			return this.getPivotCell(x, y);
		}
	}
}
