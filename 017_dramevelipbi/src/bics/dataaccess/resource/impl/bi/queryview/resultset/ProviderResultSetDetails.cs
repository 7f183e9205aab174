/*
 * Builds the remote function call that reads result-set detail rows, filling its sorting flags and
 * a per-characteristic table from the detail-access context kept since construction.
 * createResultSetAccessRfc writes one table row per characteristic, with all row-axis
 * characteristics first and then all column-axis ones. Each row carries an axis marker, an index
 * within its axis, the characteristic id, focus member data, the drill level and the conditions
 * flag. A characteristic with more than one focus member stops the build with an exception.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
	using java.lang;
	using java.util;
	using dramevel.ip.bi.@base.application.service.rfcproxy;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
	using dramevel.ip.bi.bics.dataaccess.provider.selector;
	using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
	using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
	using IKVM.Attributes;
	
	[Modifiers(Modifiers.Super)]
	internal sealed class ProviderResultSetDetails : ProviderResultSet
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IProviderRsDetailAccess detailsContext;
		
		[LineNumberTable(new byte[] { 159, 131, 163, 106, 103, 103 })]
		internal ProviderResultSetDetails(ProviderQueryView queryView, ProviderRsCurrencyUnitContainer currencyUnitContainer, IProviderRsDetailAccess detailsContext, bool autoRetry)
			 : base(queryView, currencyUnitContainer)
		{
			// autoRetry is set on the inherited field, and only this constructor sets it.
			int retry = autoRetry ? 1 : 0;
			
			this.detailsContext = detailsContext;
			this.autoRetry = (retry != 0);
		}
		
		[LineNumberTable(new byte[] { 159, 177, 106, 103 })]
		internal ProviderResultSetDetails(ProviderQueryView queryView, ProviderRsCurrencyUnitContainer currencyUnitContainer, IProviderRsDetailAccess detailsContext)
			 : base(queryView, currencyUnitContainer)
		{
			this.detailsContext = detailsContext;
		}
		
		[LineNumberTable(new byte[] { 7, 118, 103, 123, 123, 103, 108, 103, 114, 114, 102, 117, 134, 104, 105, 99, 101, 110, 108, 112, 101, 144, 115, 124, 113, 108, 108, 119, 108, 116, 119, 113, 156, 101, 149, 114, 109, 146, 114, 231, 37, 236, 93, 100, 231, 31, 238, 99 })]
		protected internal override IRfcFunction createResultSetAccessRfc()
		{
			// The cast requires the query view to be a ProviderSelectionObject, whose RFC proxy
			// creates the function by name.
			IRfcFunction rfcFunction = ((ProviderSelectionObject)queryView).getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_RESULTSET_DETAIL");
			IRfcStructure funImportingParameters = rfcFunction.getImportingParameters();
			funImportingParameters.@set("I_APPLY_SORTING_ROWS", detailsContext.applySorting(Axis.ROWS));
			funImportingParameters.@set("I_APPLY_SORTING_COLUMNS", detailsContext.applySorting(Axis.COLUMNS));
			IRfcStructure funTablesParameters = rfcFunction.getTablesParameters();
			IRfcTable iRfcTable = funTablesParameters.getTable("I_T_CHAR_DETAILS");
			Axis axis = Axis.ROWS;
			List list = detailsContext.getAxisDetails(Axis.ROWS);
			List list2 = detailsContext.getAxisDetails(Axis.COLUMNS);

			((List)iRfcTable).clear();
			iRfcTable.appendRows(list.size() + list2.size());
			// The cursor starts on the first appended row, and each pass through the loop body
			// fills the current row and then moves to the next one.
			iRfcTable.firstRow();
			// There are two passes: the first uses the row details with axis ROWS, and then list
			// and axis are switched to the column details and COLUMNS.
			for (int i = 0; i < 2; i++)
			{
				Iterator iterator = list.iterator();
				// The index restarts at 1 for each axis. In the example above, the rows get Y 1, Y
				// 2, X 1, X 2 and X 3.
				int index = 1;
				while (iterator.hasNext())
				{
					IProviderRsDetailAccessCharacteristicContext providerRsDetailAccessCharacteristicContext = (IProviderRsDetailAccessCharacteristicContext)iterator.next();
					if ((object)axis == (object)Axis.ROWS)
					{
						((IRfcStructure)iRfcTable).@set("AXIS", "Y");
					}
					else
					{
						((IRfcStructure)iRfcTable).@set("AXIS", "X");
					}
					IRfcTable iRfcTable2 = iRfcTable;
					string name = "INDEX";
					// The current value is written and the counter is then advanced for the next
					// characteristic.
					int currentIndex = index;
					index++;
					((IRfcStructure)iRfcTable2).@set(name, currentIndex);
					((IRfcStructure)iRfcTable).@set("CHARACTERISTIC_ID", ((IBIProviderObject)providerRsDetailAccessCharacteristicContext.getCharacteristic()).getId());
					// With no focus member, the flag is false and the id is 0.
					if (providerRsDetailAccessCharacteristicContext.getFocusMembers().size() == 0)
					{
						((IRfcStructure)iRfcTable).@set("HAS_FOCUS_MEMBER", false);
						((IRfcStructure)iRfcTable).@set("FOCUS_MEMBER_ID", 0);
					}
					else
					{
						if (providerRsDetailAccessCharacteristicContext.getFocusMembers().size() == 1)
						{
							((IRfcStructure)iRfcTable).@set("HAS_FOCUS_MEMBER", true);
							IProviderCharacteristicMember iProviderCharacteristicMember = (IProviderCharacteristicMember)providerRsDetailAccessCharacteristicContext.getFocusMembers().@get(0);
							((IRfcStructure)iRfcTable).@set("FOCUS_MEMBER_ID", ((IBIProviderObject)iProviderCharacteristicMember).getId());
							// FOCUS_MEMBER_LEVEL is written only for node members. Otherwise this
							// row leaves it unset.
							if (iProviderCharacteristicMember.getType().isNode())
							{
								((IRfcStructure)iRfcTable).@set("FOCUS_MEMBER_LEVEL", ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode)iProviderCharacteristicMember).getLevel().getLevelNumber());
							}
						}
						else
						{
							// The rows already filled stay in the table, but the function is not
							// returned.
							throw new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Multiple focus members are not supported!");
						}
					}
					((IRfcStructure)iRfcTable).@set("OMIT_FOCUS_MEMBER", providerRsDetailAccessCharacteristicContext.omitResultAndFocusNodes());
					// A drill level of zero or below is not written.
					if (providerRsDetailAccessCharacteristicContext.getHierarchyDrillLevel() > 0)
					{
						((IRfcStructure)iRfcTable).@set("DRILL_LEVEL", providerRsDetailAccessCharacteristicContext.getHierarchyDrillLevel());
					}
					((IRfcStructure)iRfcTable).@set("APPLY_CONDITIONS", providerRsDetailAccessCharacteristicContext.applyConditions());
					iRfcTable.nextRow();
				}
				list = list2;
				axis = Axis.COLUMNS;
			}
			return rfcFunction;
		}
	}
}
