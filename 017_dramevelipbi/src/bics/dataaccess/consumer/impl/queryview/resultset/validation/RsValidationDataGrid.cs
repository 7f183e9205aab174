/*
 * Dumps a result set as a validation report into an IValidationDataWriter: first a header block
 * with the info provider, query, state, axis sizes and optional format axis and currency scaling
 * rows, then a numbered grid of every model cell. setup stores the grid model and must run before
 * fillGrid, which reads counts, the result set and each cell's value and text from that model. For
 * each cell, fillGrid hands off to writeObject. writeObject chooses a plain, node or leaf writer
 * call and passes along the category number that getType computes for the cell object. Both
 * getGrid overloads throw UnsupportedOperationException.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.validation
{
	using IKVM.Attributes;
	using System;
	using System.Runtime.CompilerServices;
	using java;
	using java.io;
	using dramevel.ip.bi.@base.application.service;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation;
	public class RsValidationDataGrid : global::java.lang.Object, IRsValidationDataGrid, IRsValidationGrid
	{
		/// <summary>
		/// Supplies the column and row counts, the result set and every cell value and text; it is
		/// null until setup runs.
		/// </summary>
		private IRsValidationGridModel model;
		/// <summary>
		/// Data cells are written with their maximum alert priority. Members of a scaling-factor
		/// axis and attribute members are written without a priority. Characteristic members with a
		/// tuple carry their tuple's alert priority, and on the axis object at presentation
		/// position 0 they also carry hierarchy shape. Any other object becomes a plain element.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			92, 107, 103, 121, 112, 135, 149, 110,
			159, 6, 145, 112, 124, 103, 131, 107,
			104, 168, 120, 119, 113, 119, 109, 118,
			101, 143, 133, 143, 133, 142, 101, 142
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void writeObject(IValidationDataWriter writer, object o, string itemValue)
		{
			if (o is IRsDataCell)
			{
				IRsDataCell rsDataCell = (IRsDataCell)o;
				writer.addElement(itemValue, this.getType(o), ((IRsAlertContext)rsDataCell).getMaxAlertLevel().getAbsolutePriority());
			}
			else
			{
				if (o is AxisObjectMember)
				{
					AxisObjectMember axisObjectMember = (AxisObjectMember)o;
					bool scalingFactor = ((AxisObjectMember)o).getAxisObject().getScalingFactor();
					if (scalingFactor)
					{
						writer.addElement(itemValue, this.getType(o));
					}
					else
					{
						// Only characteristic members that have a tuple get a priority; attribute
						// members and members without a tuple fall through to the plain element
						// below.
						if (((AxisObjectMember)o).getAxisObject().getInfoObject() is IQvCharacteristic && axisObjectMember.getTuple() != null)
						{
							int absolutePriority = ((IRsAlertContext)axisObjectMember.getTuple()).getMaxAlertLevel().getAbsolutePriority();
							// Hierarchy nodes and leaves are emitted only for the axis object at
							// presentation position 0; other positions get a plain element with
							// priority.
							if (axisObjectMember.getAxisObject().getPresentationPosition() == 0)
							{
								IRsAxisTupleElement element = axisObjectMember.getTuple().getElement((IQvCharacteristic)axisObjectMember.getAxisObject().getInfoObject());
								// These defaults stay in place when the element is data-entry
								// enabled, so LEAF with level 0 ends at the plain addElement call.
								Hierarchy.DrillState drillState = Hierarchy.DrillState.LEAF;
								int displayLevel = 0;
								if (!element.isDataEntryEnabled())
								{
									drillState = element.getDrillState();
									displayLevel = element.getDisplayLevel();
								}
								if (drillState == Hierarchy.DrillState.EXPANDED || drillState == Hierarchy.DrillState.DRILL_DOWN)
								{
									// Node and leaf elements get trimmed text and receive the
									// level separately, while the plain element calls keep
									// itemValue untrimmed.
									writer.addNodeElement(global::java.lang.String.instancehelper_trim(itemValue), displayLevel, true, this.getType(o), absolutePriority);
								}
								else
								{
									if (drillState == Hierarchy.DrillState.COLLAPSED)
									{
										writer.addNodeElement(global::java.lang.String.instancehelper_trim(itemValue), displayLevel, false, this.getType(o), absolutePriority);
									}
									else
									{
										// For example, a LEAF element at display level 2 becomes a
										// leaf element, and a LEAF at level 0 becomes a plain
										// element.
										if (displayLevel > 0)
										{
											writer.addLeafElement(global::java.lang.String.instancehelper_trim(itemValue), displayLevel, this.getType(o), absolutePriority);
										}
										else
										{
											writer.addElement(itemValue, this.getType(o), absolutePriority);
										}
									}
								}
							}
							else
							{
								writer.addElement(itemValue, this.getType(o), absolutePriority);
							}
						}
						else
						{
							writer.addElement(itemValue, this.getType(o));
						}
					}
				}
				else
				{
					writer.addElement(itemValue, this.getType(o));
				}
			}
		}

		/// <summary>
		/// Maps a cell object to a category: 1 for a data-entry cell, 2 for a detail cell, 3 for
		/// another cell, 4 for a scaling-factor member, 5 for a characteristic member, 6 for an
		/// attribute member, 7 for a member on a result row, 8 for a Caption, and 0 otherwise.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 76, 107, 135, 107, 162, 107, 162,
			130, 139, 167, 117, 162, 117, 113, 98,
			101, 112, 162, 123, 162, 112, 107, 133,
			148, 120, 226, 57, 236, 75, 98, 107,
			162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int getType(object o)
		{
			int result;
			if (o is IRsDataCell)
			{
				IRsDataCell rsDataCell = (IRsDataCell)o;
				// Data entry is tested before isDetail, so an input-enabled detail cell gets 1,
				// not 2.
				if (((IRsDataEntry)rsDataCell).isDataEntryEnabled())
				{
					result = 1;
				}
				else
				{
					if (rsDataCell.isDetail())
					{
						result = 2;
					}
					else
					{
						result = 3;
					}
				}
			}
			else
			{
				if (o is AxisObjectMember)
				{
					AxisObjectMember axisObjectMember = (AxisObjectMember)o;
					bool scalingFactor = ((AxisObjectMember)o).getAxisObject().getScalingFactor();
					if (scalingFactor)
					{
						result = 4;
					}
					else
					{
						IQvCharacteristic qvCharacteristic;
						int type;
						if (((AxisObjectMember)o).getAxisObject().getInfoObject() is IQvCharacteristic)
						{
							qvCharacteristic = (IQvCharacteristic)((AxisObjectMember)o).getAxisObject().getInfoObject();
							type = 5;
						}
						else
						{
							// An axis object with no info object gets 0. Otherwise the info object
							// is treated as an attribute, and its container characteristic drives
							// the result scan below.
							if (((AxisObjectMember)o).getAxisObject().getInfoObject() == null)
							{
								result = 0;
								return result;
							}
							qvCharacteristic = (IQvCharacteristic)((IQvAttribute)((AxisObjectMember)o).getAxisObject().getInfoObject()).getAttributeContainer();
							type = 6;
						}
						// Tuple elements 0 through the characteristic's index inclusive are
						// scanned. For example, with index 2, a RESULT member in element 1 returns
						// 7 instead of 5 or 6. A null tuple stops the scan and keeps 5 or 6.
						int i = 0;
						int index = qvCharacteristic.getIndex();
						while (i <= index)
						{
							if (axisObjectMember.getTuple() == null)
							{
								break;
							}
							IQvCharacteristicMember characteristicMember = axisObjectMember.getTuple().getElement(i).getCharacteristicMember();
							if (characteristicMember != null && characteristicMember.getType() == MemberType.RESULT)
							{
								result = 7;
								return result;
							}
							i++;
						}
						result = type;
					}
				}
				else
				{
					if (o is Caption)
					{
						result = 8;
					}
					else
					{
						result = 0;
					}
				}
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			159, 175, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RsValidationDataGrid()
		{
		}

		/// <summary>
		/// Must be called before fillGrid, which dereferences the model.
		/// </summary>
		public virtual void setup(IRsValidationGridModel model)
		{
			this.model = model;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(47)]
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException"
		})]
		public virtual string getGrid()
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}

		[LineNumberTable(52)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]
		{
			"java.io.IOException"
		})]
		public virtual void getGrid(Writer writer)
		{
			throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
		}

		/// <summary>
		/// Writes label and value pairs, each closed by startNewRow; two startNewRow calls in a row
		/// leave a blank line. Example: 2 columns and 1 row give the header "", 1, 2, then a row 1
		/// with cells (0,0) and (1,0).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			12, 108, 172, 108, 107, 118, 118, 102,
			107, 113, 113, 102, 166, 107, 113, 102,
			107, 127, 1, 102, 107, 127, 1, 102,
			166, 140, 102, 107, 113, 166, 136, 103,
			108, 167, 137, 120, 107, 104, 198, 166,
			139, 104, 57, 235, 69, 104, 134, 185,
			104, 145, 113, 235, 60, 235, 58, 235,
			78
		})]
		public virtual void fillGrid(IValidationDataWriter writer)
		{
			int columnCount = this.model.getColumnCount();
			int rowCount = this.model.getRowCount();
			IResultSet resultSet = this.model.getResultSet();
			writer.addElement("Info Provider");
			writer.addElement(resultSet.getQueryView().getInfoProvider().getText());
			writer.addElement(resultSet.getQueryView().getInfoProvider().getName());
			writer.startNewRow();
			writer.addElement("Query");
			writer.addElement(resultSet.getQueryView().getText());
			writer.addElement(((global::dramevel.ip.bi.@base.application.@base.IObject)resultSet.getQueryView()).getName());
			writer.startNewRow();
			writer.startNewRow();
			writer.addElement("Result set state");
			writer.addElement(resultSet.getState().getName());
			writer.startNewRow();
			writer.addElement("Data columns");
			writer.addElement(new global::java.lang.StringBuilder(global::java.lang.String.valueOf(resultSet.getColumnsAxis().size())).ToString());
			writer.startNewRow();
			writer.addElement("Data rows");
			writer.addElement(new global::java.lang.StringBuilder(global::java.lang.String.valueOf(resultSet.getRowsAxis().size())).ToString());
			writer.startNewRow();
			writer.startNewRow();
			IQvAxis formatAxis = resultSet.getQueryView().getFormatAxis();
			// The format axis row appears only when the query view has a format axis.
			if (formatAxis != null)
			{
				writer.addElement("Format axis");
				writer.addElement(formatAxis.getAxisName().getName());
				writer.startNewRow();
			}
			IRsAxisTupleDataCellDetails dataCellDetails = resultSet.getDataCellDetails();
			if (dataCellDetails != null)
			{
				// The details are validated first when not valid, before the scaling text is read.
				if (!dataCellDetails.isValid())
				{
					dataCellDetails.validate();
				}
				string formattedUniformCurrencyUnitScaling = dataCellDetails.getFormattedUniformCurrencyUnitScaling();
				// The scaling row is skipped when the text is null or empty.
				if (formattedUniformCurrencyUnitScaling != null && !formattedUniformCurrencyUnitScaling.Equals(""))
				{
					writer.addElement("Unique currency unit scaling");
					writer.addElement(formattedUniformCurrencyUnitScaling);
					writer.startNewRow();
				}
			}
			// A blank line separates the header block from the grid, which starts with an empty
			// corner cell before the 1-based column numbers.
			writer.startNewRow();
			writer.addElement("");
			int num = 0;
			while (num < columnCount)
			{
				writer.addElement(new global::java.lang.StringBuilder(global::java.lang.String.valueOf(num + 1)).ToString());
				num++;
			}
			num = 0;
			// Each data row opens with startNewRow, so the first row closes the column header row.
			// Nothing is written after the last row.
			while (num < rowCount)
			{
				writer.startNewRow();
				writer.addElement(new global::java.lang.StringBuilder(global::java.lang.String.valueOf(num + 1)).ToString());
				int column = 0;
				while (column < columnCount)
				{
					// The model is indexed column first, then row.
					object valueAt = this.model.getValueAt(column, num);
					string stringAt = this.model.getStringAt(column, num);
					this.writeObject(writer, valueAt, stringAt);
					column++;
				}
				num++;
			}
		}
	}
}
