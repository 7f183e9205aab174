/*
 * Renders a validation grid model as a standalone HTML page: a few paragraphs describing the
 * result set, then a table whose first row numbers the columns and whose first column numbers the
 * rows. setup stores the model that both getGrid overloads read. For each body cell, the text
 * comes from the model's getStringAt. The cell's td attributes come from outputFormat, which picks
 * one of the static attribute strings by the kind of object getValueAt returns. outputCell writes
 * every td element, and the string overload of getGrid sends the whole page through a
 * StringWriter.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;
using java.io;
using java.util;
using java.lang;
using java.text;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.constants;

using String = System.String;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.validation {
[Implements(new System.String[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationHtmlGrid"})]
public class RsValidationHtmlGrid : java.lang.Object, 
	IRsValidationHtmlGrid, IRsValidationGrid {
	public RsValidationHtmlGrid(){
	}

	// Each of these fields holds the attribute text placed inside a td tag. The static constructor
	// sets them once and nothing reassigns them.
	private static String colorNumbering;

	private static String colorCaption;

	private static String colorScaling;

	private static String colorCharMember;

	private static String colorAttrMember;

	private static String colorMemberAggr;

	private static String colorDataOdd;

	private static String colorDataEven;

	private static String colorDataAggr;

	static RsValidationHtmlGrid(){
		colorNumbering = "nowrap bgcolor=\"#FFFFFF\" width=50 align=\"left\" valign=\"top\"";

		colorCaption = "nowrap bgcolor=\"#DCE3EC\" align=\"left\" valign=\"top\"";

		colorScaling = "nowrap bgcolor=\"#DCE3EC\" align=\"left\" valign=\"top\"";

		colorCharMember = "nowrap bgcolor=\"#DCE3EC\" align=\"left\" valign=\"top\"";

		colorAttrMember = "nowrap bgcolor=\"#DCE3EC\" align=\"left\" valign=\"top\"";

		colorMemberAggr = "nowrap bgcolor=\"#F5FF7F\" align=\"left\" valign=\"top\"";

		// Detail data rows alternate between the odd and even attributes by row tuple index;
		// aggregated data cells use colorDataAggr instead.
		colorDataOdd = "nowrap bgcolor=\"#E9EEF4\" align=\"right\" valign=\"top\"";

		colorDataEven = "nowrap bgcolor=\"#FFFFFF\" align=\"right\" valign=\"top\"";

		colorDataAggr = "nowrap bgcolor=\"#F5FF7F\" align=\"right\" valign=\"top\"";
	}

	// Set by setup and read by getGrid, so setup must run before getGrid or the first model call
	// throws.
	private IRsValidationGridModel model;

	// Writes one td element followed by a line break. An empty value is replaced by a non-breaking
	// space, so the cell is never emitted with no content.
	private void outputCell(BufferedWriter writer, String @value, String attr){
		if (@value.Equals("")){
			@value = "&nbsp;";
		}
		writer.write(((StringBuilder)(new StringBuilder()).append("<td ")
			  .append(attr)
			  .append(">")
			  .append(@value)
			  .append("</td>")).ToString());
		writer.newLine();
		return;
	}

	// Chooses td attributes for one grid value. Non-detail data cells get the aggregate style.
	// Detail cells use the parity of their row tuple index, and a missing row tuple counts as
	// even: index 3 has low bit 1 and gets colorDataOdd, while index 4 gets colorDataEven.
	private String outputFormat(object @value){
		if (@value is IRsDataCell){
			IRsDataCell cell;
			cell = (IRsDataCell)@value;
			
			if (cell.isDetail()){
				IRsAxisTuple axisTuple;
				axisTuple = cell.getAxisTuple(Axis.ROWS);
				
				if (axisTuple == null){
					return colorDataEven;
				}
				if ((axisTuple.getAxisIndex() & 0x1) == 1){
					return colorDataOdd;
				}else{
					return colorDataEven;
				}
			}else{
				return colorDataAggr;
			}
		}
		
		if (@value is AxisObjectMember){
			String @by;
			by = colorCharMember;
			
			AxisObjectMember member;
			member = (AxisObjectMember)@value;
			
			IQvCharacteristic @char;
			@char = null;
			
			// The scaling-factor check comes first, so a scaling axis object never reaches the
			// characteristic or attribute styling below.
			if (((AxisObjectMember)@value).getAxisObject().getScalingFactor()){
				return colorScaling;
			}
			if (member.getAxisObject().getInfoObject() is IQvCharacteristic){
				@char = (IQvCharacteristic)member.getAxisObject().getInfoObject();
				@by = colorCharMember;
			}else if (member.getAxisObject().getInfoObject() != null){
				@char = (IQvCharacteristic)((IQvAttribute)member.getAxisObject().getInfoObject()).getAttributeContainer();
				@by = colorAttrMember;
			}
			// With no info object there is nothing to scan, so the default characteristic style is
			// returned.
			if (@char == null){
				return @by;
			}
			
			int i;
			i = 0;
			
			int upper;
			upper = @char.getIndex();
			
			// Scans tuple elements 0 through the characteristic's index inclusive, and any RESULT
			// member switches to the aggregate style. With index 2, for example, elements 0, 1 and
			// 2 are checked.
			for (; i <= upper; i ++){
				IQvCharacteristicMember charMember;
				charMember = member.getTuple().getElement(i).getCharacteristicMember();
				
				if ((MemberType)charMember.getType() == MemberType.RESULT){
					return colorMemberAggr;
				}
			}
			
			return @by;
		}
		
		// Captions and every other type end up with the caption style.
		if (@value is Caption){
			return colorCaption;
		}
		return colorCaption;
	}

	public virtual void setup(IRsValidationGridModel model){
		
		this.model = model;
	}

	// Writes the complete page through a BufferedWriter and closes it at the end; closing it also
	// closes the writer passed in.
	[Throws(new System.String[]{
		"java.io.IOException"})]
	public virtual void getGrid(Writer writer){
		unchecked {
			int colCount;
			colCount = model.getColumnCount();
			
			int rowCount;
			rowCount = model.getRowCount();
			
			BufferedWriter bufferedWriter;
			bufferedWriter = new BufferedWriter(writer);
			
			bufferedWriter.write("<html>");
			bufferedWriter.newLine();
			bufferedWriter.write("<body>");
			bufferedWriter.newLine();
			
			IResultSet rs;
			rs = model.getResultSet();
			
			// Info provider and query are each shown as their text followed by the technical name
			// in parentheses.
			bufferedWriter.write(((StringBuilder)(new StringBuilder()).append("<p>Info Provider: ")
				  .append(rs.getQueryView().getInfoProvider().getText())
				  .append("(")
				  .append(rs.getQueryView().getInfoProvider().getName())
				  .append(")")
				  .append("</p>")).ToString());
			bufferedWriter.newLine();
			bufferedWriter.write(((StringBuilder)(new StringBuilder()).append("<p>Query: ")
				  .append(rs.getQueryView().getText())
				  .append(" (")
				  .append(((IObject)rs.getQueryView()).getName())
				  .append(")")
				  .append("</p>")).ToString());
			bufferedWriter.newLine();
			bufferedWriter.newLine();
			
			bufferedWriter.write(((StringBuilder)(new StringBuilder()).append("<p>Result set state: ")
				  .append(rs.getState().ToString())
				  .append("</p>")).ToString());
			bufferedWriter.newLine();
			
			// These counts come from the result set axes, while the table below is sized by the
			// model's column and row counts.
			bufferedWriter.write(((StringBuilder)(new StringBuilder()).append("<p>Number of data columns: ")
				  .append(rs.getColumnsAxis().size())
				  .append("</p>")).ToString());
			bufferedWriter.newLine();
			
			bufferedWriter.write(((StringBuilder)(new StringBuilder()).append("<p>Number of data rows: ")
				  .append(rs.getRowsAxis().size())
				  .append("</p>")).ToString());
			bufferedWriter.newLine();
			
			IQvAxis formatAxis;
			formatAxis = rs.getQueryView().getFormatAxis();
			
			if (formatAxis != null){
				bufferedWriter.write(((StringBuilder)(new StringBuilder()).append("<p>Format axis: ")
					  .append(formatAxis.getAxisName().ToString())
					  .append("</p>")).ToString());
				bufferedWriter.newLine();
			}
			
			IRsAxisTupleDataCellDetails dCDetails;
			dCDetails = rs.getDataCellDetails();
			
			// Details are validated on demand before the uniform scaling text is read. The
			// paragraph is written only when that text is neither null nor empty.
			if (dCDetails.isValid() == false){
				dCDetails.validate();
			}
			
			String unitScaling;
			unitScaling = dCDetails.getFormattedUniformCurrencyUnitScaling();
			
			if (unitScaling != null && unitScaling.Equals("") == false){
				bufferedWriter.write(((StringBuilder)(new StringBuilder()).append("<p>Unique currency unit scaling: ")
					  .append(unitScaling)
					  .append("</p>")).ToString());
				bufferedWriter.newLine();
			}
			
			bufferedWriter.newLine();
			bufferedWriter.write("<table border=\"0\" cellpadding=\"2\" cellspacing=\"1\">");
			bufferedWriter.newLine();
			
			// Header row: a blank corner cell, then 1-based column numbers, so a colCount of 3
			// gives 1, 2, 3.
			bufferedWriter.write("<tr>");
			outputCell(bufferedWriter, "", colorNumbering);
			
			{
				int i;
				i = 0;
				
				for (; i < colCount; i ++){
					outputCell(bufferedWriter, ((StringBuilder)new StringBuilder()).append(i + 1)
						  .ToString(), colorNumbering);
				}
			}
			
			bufferedWriter.write("</tr>");
			bufferedWriter.newLine();
			
			{
				int i;
				i = 0;
				
				for (; i < rowCount; i ++){
					bufferedWriter.write("<tr>");
					bufferedWriter.newLine();
					outputCell(bufferedWriter, ((StringBuilder)new StringBuilder()).append(i + 1)
						  .ToString(), colorNumbering);
					
					for (int j = 0; j < colCount; j ++){
						String output;
						// Model accessors take the column first and the row second, hence j before
						// i.
						output = model.getStringAt(j, i);
						
						object element;
						element = model.getValueAt(j, i);
						
						outputCell(bufferedWriter, output, outputFormat(element));
					}
					
					bufferedWriter.write("</tr>");
					bufferedWriter.newLine();
				}
			}
			
			bufferedWriter.write("</table>");
			bufferedWriter.newLine();
			
			bufferedWriter.write("</body>");
			bufferedWriter.newLine();
			bufferedWriter.write("</html>");
			bufferedWriter.newLine();
			
			bufferedWriter.flush();
			bufferedWriter.close();
		}
	}

	[LineNumberTable(new byte[]{122, 102, 103, 
		102, 167, 127, 13, 198})]
	[Throws(new System.String[]{
		"java.io.IOException"})]
	public virtual String getGrid(){
		// Renders into an in-memory writer and returns the collected text. An exception from the
		// final close is swallowed, since the text has already been captured.
		StringWriter writer;
		writer = new StringWriter();
		getGrid((Writer)writer);
		writer.flush();
		
		String str;
		str = writer.ToString();
		try {
			writer.close();
		}catch(global::System.Exception){
		}
		
		return str;
	}
}
}
