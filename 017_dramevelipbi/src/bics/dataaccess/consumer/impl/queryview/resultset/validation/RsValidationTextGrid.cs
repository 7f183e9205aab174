/*
 * Renders a validation result set as a plain-text report. It writes a header block with the info
 * provider, query, result set state, axis sizes, the format axis and any uniform currency unit
 * scaling, then a fixed-width grid of cell strings. setup must be called first, because the model
 * it stores supplies the column and row counts, the result set and every cell text.
 * getGrid(Writer) writes everything through a BufferedWriter and outputCell. getGrid() wraps it to
 * return the report as a string.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.util.builder.bi;
using java;
using java.io;
using java.lang;
using ikvm.@internal;
using ikvm.runtime;
using Exception = java.lang.Exception;
using String = java.lang.String;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.validation
{
	
	public class RsValidationTextGrid : java.lang.Object, IRsValidationTextGrid, IRsValidationGrid
	{
		/// <summary>
		/// Width of each data cell, including its closing "|". It starts at 30, but getGrid resets
		/// it to 20 before drawing.
		/// </summary>
		private int cellWidth;

		private IRsValidationGridModel model;

		public virtual void setCellWidth(int width)
		{
			cellWidth = width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void outputCell(BufferedWriter bw, string text, int cellWidth)
		{
			// Every cell takes exactly cellWidth characters and ends in "|". With width 20, "123"
			// gets 16 spaces and then "|", while a 25-character text is cut to its first 19
			// characters plus "|".
			int padding = (cellWidth - String.instancehelper_length(text)) - 1;
			if (padding == 0)
			{
				((Writer)bw).write(new StringBuilder(String.valueOf(text)).append("|").ToString());
			}
			else if (padding < 0)
			{
				((Writer)bw).write(new StringBuilder(String.valueOf(String.instancehelper_substring(text, 0, cellWidth - 1))).append("|").ToString());
			}
			else
			{
				((Writer)bw).write(text);
				for (int i = 0; i < padding; i++)
				{
					((Writer)bw).write(" ");
				}
				((Writer)bw).write("|");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void getGrid(Writer writer)
		{
			int columnCount = model.getColumnCount();
			int rowCount = model.getRowCount();
			// Closing this BufferedWriter at the end also closes the caller's writer, so that
			// writer cannot be written to afterwards.
			BufferedWriter bufferedWriter = new BufferedWriter(writer);
			IResultSet resultSet = model.getResultSet();
			((Writer)bufferedWriter).write(new StringBuilder("Info Provider: ").append(resultSet.getQueryView().getInfoProvider().getText()).append("(").append(resultSet.getQueryView().getInfoProvider().getName()).append(")").ToString());
			((BufferedWriter)bufferedWriter).newLine();
			((Writer)bufferedWriter).write(new StringBuilder("Query: ").append(resultSet.getQueryView().getText()).append(" (").append(((IObject)resultSet.getQueryView()).getName()).append(")").ToString());
			((BufferedWriter)bufferedWriter).newLine();
			((BufferedWriter)bufferedWriter).newLine();
			((Writer)bufferedWriter).write(new StringBuilder("Result set state: ").append(((Constant)resultSet.getState()).ToString()).ToString());
			((BufferedWriter)bufferedWriter).newLine();
			((Writer)bufferedWriter).write(new StringBuilder("Number of data columns: ").append(resultSet.getColumnsAxis().size()).ToString());
			((BufferedWriter)bufferedWriter).newLine();
			((Writer)bufferedWriter).write(new StringBuilder("Number of data rows: ").append(resultSet.getRowsAxis().size()).ToString());
			((BufferedWriter)bufferedWriter).newLine();
			IQvAxis formatAxis = resultSet.getQueryView().getFormatAxis();
			if (formatAxis != null)
			{
				((Writer)bufferedWriter).write(new StringBuilder("Format axis: ").append(((Constant)formatAxis.getAxisName()).ToString()).ToString());
				((BufferedWriter)bufferedWriter).newLine();
			}
			IRsAxisTupleDataCellDetails dataCellDetails = resultSet.getDataCellDetails();
			if (dataCellDetails != null)
			{
				// Details are validated before the scaling is read whenever isValid reports false.
				// The scaling line is written only for a non-null, non-empty value.
				if (!dataCellDetails.isValid())
				{
					dataCellDetails.validate();
				}
				string formattedUniformCurrencyUnitScaling = dataCellDetails.getFormattedUniformCurrencyUnitScaling();
				if (formattedUniformCurrencyUnitScaling != null && !String.instancehelper_equals(formattedUniformCurrencyUnitScaling, ""))
				{
					((Writer)bufferedWriter).write(new StringBuilder("Unique currency unit scaling: ").append(formattedUniformCurrencyUnitScaling).ToString());
					((BufferedWriter)bufferedWriter).newLine();
				}
			}
			((BufferedWriter)bufferedWriter).newLine();
			setCellWidth(20);
			// The header row starts with a blank 6-wide cell (five spaces and "|") above the
			// row-number column, followed by the 1-based column numbers.
			outputCell(bufferedWriter, "", 6);
			int j;
			for (j = 0; j < columnCount; j++)
			{
				outputCell(bufferedWriter, new StringBuilder().append(j + 1).ToString(), cellWidth);
			}
			((BufferedWriter)bufferedWriter).newLine();
			// Builds a run of cellWidth dashes. Passed through outputCell, it becomes 19 dashes
			// plus "|" for each column, after a plain six-dash prefix.
			BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(ClassLiteral<RsValidationTextGrid>.Value, cellWidth);
			for (int k = 0; k < cellWidth; k++)
			{
				nextAvailable.append("-");
			}
			string resolveAndRelease = nextAvailable.resolveAndRelease();
			((Writer)bufferedWriter).write("------");
			int l = 0;
			for (; l < columnCount; l++)
			{
				outputCell(bufferedWriter, resolveAndRelease, cellWidth);
			}
			((BufferedWriter)bufferedWriter).newLine();
			l = 0;
			for (; l < rowCount; l++)
			{
				outputCell(bufferedWriter, new StringBuilder().append(l + 1).ToString(), 6);
				for (int m = 0; m < columnCount; m++)
				{
					// The model is indexed column first, then row.
					string stringAt = model.getStringAt(m, l);
					outputCell(bufferedWriter, stringAt, cellWidth);
				}
				((BufferedWriter)bufferedWriter).newLine();
			}
			((Writer)bufferedWriter).flush();
			((Writer)bufferedWriter).close();
		}

        public RsValidationTextGrid()
        {
            cellWidth = 30;

        }

        public virtual void setup(IRsValidationGridModel model)
		{
			this.model = model;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getGrid()
		{
			// getGrid(Writer) already flushes and closes the StringWriter, so its content is read
			// afterwards and the second close ignores any exception.
			StringWriter stringWriter = new StringWriter();
			getGrid(stringWriter);
			((Writer)stringWriter).flush();
			string grid = stringWriter.ToString();
			try
			{
				((Writer)stringWriter).close();
			}
			catch (Exception)
			{
			}
			return grid;
		}
	}
}
