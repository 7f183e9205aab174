/*
 * Turns command parameter lists into changes on one query view, and builds such lists for callers.
 * processCommand offers each command to a chain of processors: the inherited base handling,
 * selection state, hierarchy, axis, sort, condition/exception and RRI command sets. The first
 * result that is not NOT_PROCESSED wins. Only when none of them handle it does the class match the
 * command type against its own local handlers, which edit data cells, presentation, currency
 * translation, data entry and reloading. The three sub-factories are created lazily on first use
 * and cached in fields. Each receives the same query view that the constructor stored. The public
 * builder methods produce commands of the same types that the private handlers consume, so the two
 * sides must agree on parameter names.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.command.IQvCommandFactory"})]
	public class QvCommandManager : dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command.CommandManager, dramevel.ip.bi.bics.dataaccess.consumer.queryview.command.IQvCommandFactory
		, dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ICommandFactory
	{
		// The query view every handler reads and changes. The constructor sets it to the same
		// object it passes to the base class, and each sub-factory is given it on creation.
		internal dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView;
		
		// Cached axis command set, null until first requested. Both getAxis and axisCommands fill
		// it, and whichever runs first decides how it is built.
		private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.QvAxisCommands axisCommandFactory;
		
		// Cached condition/exception command set, filled lazily by getConditionException or
		// conditionExceptionCommands.
		private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.QvConditionExceptionCommands conditionExceptionCommandFactory;
		
		// Cached RRI command set, filled lazily by getRRI or rriCommands.
		private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.QvRRICommands rriCommandFactory;
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			10, 105, 103})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public QvCommandManager(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView selectionObject) : base(selectionObject)
		{
			// A second reference to the selection object, typed as IQueryView, so the handlers can
			// call query-view members without casting.
			queryView = selectionObject;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(70)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.QvAxisCommands createAxesCommands()
		{
			// Virtual creation hook used by getAxis. A subclass can return its own QvAxisCommands
			// here, but only while the field is still null.
			return new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.QvAxisCommands(queryView);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(102)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.QvConditionExceptionCommands createConditionExceptionCommands()
		{
			// Creation hook used by getConditionException when its cache is still empty.
			return new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.QvConditionExceptionCommands(queryView);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(111)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.QvRRICommands createRRICommands()
		{
			// Creation hook used by getRRI when its cache is still empty.
			return new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.QvRRICommands(queryView);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			29, 107, 140})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal dramevel.ip.bi.@base.command.ICommandProcessor getAxis()
		{
			// Lazy creation through the virtual hook. If axisCommands ran first, the field is
			// already set and createAxesCommands is not called.
			if ((object)axisCommandFactory == (object)null)
			{
				// Cached so that later commands reach the same axis command set instance.
				axisCommandFactory = createAxesCommands();
			}
			return axisCommandFactory;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			70, 107, 140})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal dramevel.ip.bi.@base.command.ICommandProcessor getConditionException()
		{
			// Same lazy pattern as getAxis. If conditionExceptionCommands ran first, its directly
			// constructed instance is reused here.
			if ((object)conditionExceptionCommandFactory == (object)null)
			{
				conditionExceptionCommandFactory = createConditionExceptionCommands();
			}
			return conditionExceptionCommandFactory;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			82, 107, 140})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal dramevel.ip.bi.@base.command.ICommandProcessor getRRI()
		{
			// Same lazy pattern. A prior rriCommands call fills the field without going through
			// createRRICommands.
			if ((object)rriCommandFactory == (object)null)
			{
				rriCommandFactory = createRRICommands();
			}
			return rriCommandFactory;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			160, 145, 198, 114, 101, 108, 102, 117, 118, 134, 
			117, 118, 134, 117, 118, 230, 51, 235, 81})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.@base.command.ICommandResult setDataCellProperties(dramevel.ip.bi.@base.command.ICommandParameterList command)
		{
			// The result stays NOT_PROCESSED unless at least one property is applied to at least
			// one cell. An empty cell collection therefore yields NOT_PROCESSED.
			dramevel.ip.bi.@base.command.CommandResultType result = dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED;
			// Tools.findDataCells resolves which data cells the command targets, using the command
			// parameters and the query view. Each found cell gets the same property values.
			for (global::java.util.Iterator it = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.Tools.findDataCells(command, queryView).iterator(); it
				.hasNext(); )
			{
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dataCell = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell)it.next();
				// Null entries in the found collection are skipped rather than failing the whole
				// command.
				if ((object)dataCell != (object)null)
				{
					// Each property is optional and applied independently. A command carrying only
					// SCALING_FACTOR changes the scaling factor and leaves decimal places and
					// emphasis as they were.
					if (((dramevel.ip.bi.@base.parameter.IParameterList)command).exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DECIMAL_PLACES.getName()
						))
					{
						dataCell.setDecimalPlaces(((dramevel.ip.bi.@base.parameter.IParameterList)command).getIntValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DECIMAL_PLACES.
							getName()));
						// Marking PROCESSED here lets processCommand return this result instead of
						// treating the command as unknown.
						result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
					}
					if (((dramevel.ip.bi.@base.parameter.IParameterList)command).exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.SCALING_FACTOR.getName())
						)
					{
						dataCell.setScalingFactor(((dramevel.ip.bi.@base.parameter.IParameterList)command).getIntValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.SCALING_FACTOR.getName
							()));
						result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
					}
					if (((dramevel.ip.bi.@base.parameter.IParameterList)command).exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EMPHASIZED.getName()
						))
					{
						// Emphasis is read as a boolean, while decimal places and scaling factor
						// above are read as integers.
						dataCell.setEmphasized(((dramevel.ip.bi.@base.parameter.IParameterList)command).getBooleanValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EMPHASIZED.getName
							()));
						result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
					}
				}
			}
			return dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(result);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			161, 49, 166, 114, 101, 108, 102, 117, 118, 134, 
			117, 113, 104, 103, 104, 166, 117, 113, 104, 103, 
			104, 166, 117, 118, 134, 117, 113, 104, 103, 104, 
			166, 117, 118, 230, 27, 235, 105})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.@base.command.ICommandResult setListCalculation(dramevel.ip.bi.@base.command.ICommandParameterList command)
		{
			// The result becomes PROCESSED as soon as any single list-calculation setting is
			// applied to any found cell.
			dramevel.ip.bi.@base.command.CommandResultType result = dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED;
			// The target cells are found the same way as in setDataCellProperties, and every
			// non-null cell receives the same settings.
			for (global::java.util.Iterator it = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.Tools.findDataCells(command, queryView).iterator(); it
				.hasNext(); )
			{
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dataCell = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell)it.next();
				if ((object)dataCell != (object)null)
				{
					if (((dramevel.ip.bi.@base.parameter.IParameterList)command).exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.CUMULATION.getName()
						))
					{
						dataCell.setCumulation(((dramevel.ip.bi.@base.parameter.IParameterList)command).getBooleanValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.CUMULATION.
							getName()));
						result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
					}
					// One string variable is reused for each enum-valued parameter read below.
					global::System.String str;
					if (((dramevel.ip.bi.@base.parameter.IParameterList)command).exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DETAIL_CALCULATION.getName()
						))
					{
						str = ((dramevel.ip.bi.@base.parameter.IParameterList)command).getValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DETAIL_CALCULATION.
							getName());
						// The string is converted to a DetailCalculation constant. A name that
						// converts to null is ignored and does not mark the command processed.
						dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation detailCalculation = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation
							.get(str);
						if ((object)detailCalculation != (object)null)
						{
							dataCell.setDetailCalculation(detailCalculation);
							result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
						}
					}
					// The direction is applied separately from the detail calculation, so a
					// command may change only the direction.
					if (((dramevel.ip.bi.@base.parameter.IParameterList)command).exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DETAIL_CALCULATION_DIRECTION
						.getName()))
					{
						str = ((dramevel.ip.bi.@base.parameter.IParameterList)command).getValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DETAIL_CALCULATION_DIRECTION
							.getName());
						// Unrecognised direction names convert to null and are skipped below.
						dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.CalculationDirection direction = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.CalculationDirection
							.get(str);
						if ((object)direction != (object)null)
						{
							dataCell.setDetailCalculationDirection(direction);
							result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
						}
					}
					if (((dramevel.ip.bi.@base.parameter.IParameterList)command).exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.APPLY_DETAIL_CALC_TO_RESULTS
						.getName()))
					{
						dataCell.setApplyDetailCalculationToResults(((dramevel.ip.bi.@base.parameter.IParameterList)command).getBooleanValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.APPLY_DETAIL_CALC_TO_RESULTS
							.getName()));
						result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
					}
					// The result-calculation parameters come from the second builder overload of
					// setListCalculation. The detail parameters come from the first one. This
					// handler accepts either set, or both.
					if (((dramevel.ip.bi.@base.parameter.IParameterList)command).exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION.
						getName()))
					{
						str = ((dramevel.ip.bi.@base.parameter.IParameterList)command).getValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION.
							getName());
						// Names that convert to null leave the cell's result calculation
						// unchanged.
						dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation resultCalculation = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation
							.get(str);
						if ((object)resultCalculation != (object)null)
						{
							dataCell.setResultCalculation(resultCalculation);
							result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
						}
					}
					if (((dramevel.ip.bi.@base.parameter.IParameterList)command).exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALC_BASED_CALC_VALUES
						.getName()))
					{
						dataCell.setResultCalculationBasedOnCalculatedValues(((dramevel.ip.bi.@base.parameter.IParameterList)command).getBooleanValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALC_BASED_CALC_VALUES
							.getName()));
						result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
					}
				}
			}
			return dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(result);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			161, 174, 134, 112, 117, 125, 107, 102, 133, 127, 
			4, 107, 198})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.@base.command.ICommandResult setDataEntryMode(dramevel.ip.bi.@base.command.ICommandParameterList command)
		{
			dramevel.ip.bi.@base.command.CommandResultType result = dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED;
			// If the view does not support data entry, nothing is changed and NOT_PROCESSED is
			// returned.
			if (queryView.supportsDataEntry())
			{
				// With ACTIVE present, the flag is set explicitly. Without it, the current state
				// is inverted, so a bare command toggles data entry on each call.
				if (((dramevel.ip.bi.@base.parameter.IParameterList)command).exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ACTIVE.getName()))
				{
					// getBooleanValueWithDefault supplies false as the fallback for the ACTIVE
					// value.
					queryView.setDataEntryEnabled(((dramevel.ip.bi.@base.parameter.IParameterList)command).getBooleanValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ACTIVE
						.getName(), false));
					// The server state is synchronized after each change to the data entry flag,
					// in both the explicit and the toggle branch.
					queryView.synchronizeServerState();
					result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
				}
				else
				{
					// Toggle case: for example, enabled becomes disabled, and a second identical
					// command enables it again.
					queryView.setDataEntryEnabled(!queryView.isDataEntryEnabled());
					queryView.synchronizeServerState();
					result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
				}
			}
			return dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(result);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			161, 205, 134, 150, 102, 108, 166})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.@base.command.ICommandResult setSignPresentation(dramevel.ip.bi.@base.command.ICommandParameterList command)
		{
			dramevel.ip.bi.@base.command.CommandResultType result = dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED;
			// The parameter is read without checking that it exists. The command counts as
			// processed only if the value converts to a non-null SignPresentation.
			dramevel.ip.bi.@base.application.@base.SignPresentation signPresentation = dramevel.ip.bi.@base.application.@base.SignPresentation.get(((dramevel.ip.bi.@base.parameter.IParameterList
				)command).getValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.SIGN_PRESENTATION.getName()));
			if ((object)signPresentation != (object)null)
			{
				queryView.setSignPresentation(signPresentation);
				result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
			}
			return dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(result);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			161, 234, 134, 150, 150, 102, 108, 107, 140, 166})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.@base.command.ICommandResult setZeroPresentation(dramevel.ip.bi.@base.command.ICommandParameterList command)
		{
			dramevel.ip.bi.@base.command.CommandResultType result = dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED;
			// The zero presentation mode is converted from its parameter value. The custom string
			// is read up front and defaults to an empty string when absent.
			dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ZeroPresentation zeroPresentation = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ZeroPresentation
				.get(((dramevel.ip.bi.@base.parameter.IParameterList)command).getValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ZERO_PRESENTATION.getName()));
			global::System.String customString = ((dramevel.ip.bi.@base.parameter.IParameterList)command).getValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ZERO_PRESENTATION_STRING
				.getName(), "");
			// A value that converts to null leaves the view unchanged and the result
			// NOT_PROCESSED.
			if ((object)zeroPresentation != (object)null)
			{
				// The mode is set first. The custom text is then passed through a separate
				// overload, and only for the CUSTOM_STRING mode.
				queryView.setZeroPresentation(zeroPresentation);
				// Identity comparison against the CUSTOM_STRING constant. For any other mode, a
				// supplied custom string is ignored.
				if ((object)zeroPresentation == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ZeroPresentation.CUSTOM_STRING)
				{
					// When CUSTOM_STRING is chosen without ZERO_PRESENTATION_STRING, the empty
					// default string is what gets set.
					queryView.setZeroPresentation(customString);
				}
				result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
			}
			return dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(result);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			160, 237, 166, 112, 114, 118, 150, 109, 116, 135, 
			104, 133, 105, 108, 106, 103, 141, 137, 169, 108, 
			136, 134})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.@base.command.ICommandResult setCurrencyTranslation(dramevel.ip.bi.@base.command.ICommandParameterList command)
		{
			dramevel.ip.bi.@base.command.CommandResultType result = dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED;
			// Without currency translation support the command is left NOT_PROCESSED and no
			// setting is touched.
			if (queryView.supportsCurrencyTranslation())
			{
				// The default-translation flag is held as 1 or 0 and turned back into a bool when
				// it is applied at the end.
				int index = (((dramevel.ip.bi.@base.parameter.IParameterList)command).getBooleanValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.APPLY_DEFAULT_TRANSLATION
					.getName(), false)) ? 1 : 0;
				// Mode and target currency both default to an empty string when absent. They are
				// then used as lookup keys.
				global::System.String mode = ((dramevel.ip.bi.@base.parameter.IParameterList)command).getValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.TRANSLATION_MODE
					.getName(), "");
				global::System.String targetCurrency = ((dramevel.ip.bi.@base.parameter.IParameterList)command).getValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.TARGET_CURRENCY
					.getName(), "");
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslationSetting ctSetting = queryView.getCurrencyTranslationSetting()
					;
				// The mode string is looked up in the setting's translation modes. If no mode
				// matches the key, translation is cleared instead of changed.
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslationMode translationMode = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslationMode
					)ctSetting.getTranslationModes().get(mode);
				if ((object)translationMode == (object)null)
				{
					// Clearing the translation is still treated as a successful command further
					// down.
					ctSetting.setTranslation(null);
				}
				else
				{
					// A translation is built from the chosen mode. A mode without a fixed target
					// currency also needs the requested currency attached.
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslation translation = translationMode.createTranslation();
					if (!translationMode.hasFixTargetCurrency())
					{
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvTargetCurrency targetCurrencyObj = ctSetting.getCurrency(targetCurrency
							);
						// Unknown target currency: the method returns NOT_PROCESSED before
						// setTranslation and before the default-translation flag. The setting
						// keeps its previous translation.
						if ((object)targetCurrencyObj == (object)null)
						{
							return dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED);
						}
						translation.setTargetCurrency(targetCurrencyObj);
					}
					// The new translation is installed only after its target currency, when one is
					// required, has been resolved.
					ctSetting.setTranslation(translation);
				}
				// The default-translation flag is applied only if the setting supports it.
				// Otherwise it is silently ignored and the command is still processed.
				if (ctSetting.supportsDefaultTranslation())
				{
					ctSetting.setApplyDefaultTranslation(index != 0);
				}
				result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
			}
			return dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(result);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			160, 171, 102, 114, 178, 206, 119, 124, 102, 166})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.@base.command.ICommandResult resetDataCellValue(dramevel.ip.bi.@base.command.ICommandParameterList command)
		{
			// Row and column are 1-based in the command. The default of 0 means the parameter is
			// absent, and then nothing is reset.
			dramevel.ip.bi.@base.command.CommandResultType result = dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED;
			int row = ((dramevel.ip.bi.@base.parameter.IParameterList)command).getIntValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DATA_ROW.getName(), 
				0);
			int column = ((dramevel.ip.bi.@base.parameter.IParameterList)command).getIntValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DATA_COLUMN.
				getName(), 0);
			// Both coordinates must be positive. A command addressing a whole row or column with 0
			// is not supported here, unlike in lockDataCellValue.
			if (row > 0 && column > 0)
			{
				// Converted to 0-based indices, with the column passed first. For example,
				// DATA_ROW 2 and DATA_COLUMN 3 read getDataCell(2, 1).
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell dataCell = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple
					)queryView).getResultSet().getDataCell(column - 1, row - 1);
				// A reset happens only on an existing cell that allows data entry and actually
				// holds a new value. Otherwise the command stays NOT_PROCESSED.
				if ((object)dataCell != (object)null && dataCell.isDataEntryEnabled() && dataCell.hasNewValue())
				{
					dataCell.resetValue();
					result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
				}
			}
			return dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(result);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			160, 190, 102, 114, 178, 238, 69, 108, 240, 69, 
			103, 101, 99, 101, 99, 141, 103, 101, 99, 101, 
			99, 141, 105, 105, 108, 127, 0, 117, 119, 230, 
			59, 44, 236, 77})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.@base.command.ICommandResult lockDataCellValue(dramevel.ip.bi.@base.command.ICommandParameterList command)
		{
			// Locks or unlocks cell values over a range chosen by 1-based row and column. A value
			// of 0, the default, selects the whole axis. Negative values select nothing.
			dramevel.ip.bi.@base.command.CommandResultType result = dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED;
			int row = ((dramevel.ip.bi.@base.parameter.IParameterList)command).getIntValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DATA_ROW.getName(), 
				0);
			int column = ((dramevel.ip.bi.@base.parameter.IParameterList)command).getIntValueWithDefault(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DATA_COLUMN.
				getName(), 0);
			// Zero is accepted here, unlike in resetDataCellValue, because 0 means every row or
			// every column.
			if (row >= 0 && column >= 0)
			{
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple
					)queryView).getResultSet();
				// The result set must report data before any cell is visited.
				if (resultSet.getState().hasData())
				{
					int rowStart;
					int rowEnd;
					// A positive row selects that single row as a half-open range. For example,
					// row 3 gives rowStart 2 and rowEnd 3.
					if (row > 0)
					{
						rowStart = row - 1;
						rowEnd = row;
					}
					else
					{
						rowStart = 0;
						// Row 0 covers every row of the rows axis, for example indices 0 to 4 when
						// the axis has 5 members.
						rowEnd = resultSet.getRowsAxis().size();
					}
					int columnStart;
					int columnEnd;
					// Columns follow the same rule. For example, DATA_ROW 0 with DATA_COLUMN 2
					// visits column index 1 in every row.
					if (column > 0)
					{
						columnStart = column - 1;
						columnEnd = column;
					}
					else
					{
						columnStart = 0;
						columnEnd = resultSet.getColumnsAxis().size();
					}
					for (int r = rowStart; r < rowEnd; r++)
					{
						for (int c = columnStart; c < columnEnd; c++)
						{
							// The column index comes first, matching the getDataCell call in
							// resetDataCellValue.
							dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell dataCell = resultSet.getDataCell(c, r);
							// Each cell must exist, support value locking and allow data entry.
							// ACTIVE must also be present, and since that check is repeated for
							// every cell, a command without ACTIVE changes nothing.
							if ((object)dataCell != (object)null && dataCell.supportsValueLocking() && dataCell.isDataEntryEnabled() && ((dramevel.ip.bi.@base.parameter.IParameterList
								)command).exists(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ACTIVE.getName()))
							{
								// Every qualifying cell in the range gets the same lock state, and
								// one changed cell is enough to mark the command processed.
								dataCell.setValueLock(((dramevel.ip.bi.@base.parameter.IParameterList)command).getBooleanValue(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ACTIVE
									.getName()));
								result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
							}
						}
					}
				}
			}
			return dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(result);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			162, 13, 134, 127, 1, 107, 134})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.@base.command.ICommandResult reloadData(dramevel.ip.bi.@base.command.ICommandParameterList command)
		{
			dramevel.ip.bi.@base.command.CommandResultType result = dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED;
			// Refreshing requires both a loaded result set and refresh support. Command parameters
			// are not read.
			if (queryView.isResultSetLoaded() && queryView.supportsDataRefresh())
			{
				queryView.refreshData();
				result = dramevel.ip.bi.@base.command.ICommandResult.PROCESSED;
			}
			return dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(result);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			40, 107, 145})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.command.IQvAxisCommandFactory axisCommands()
		{
			// Public accessor that constructs QvAxisCommands directly instead of through
			// createAxesCommands. It shares the cache with getAxis.
			if ((object)axisCommandFactory == (object)null)
			{
				axisCommandFactory = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.QvAxisCommands(queryView);
			}
			return axisCommandFactory;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			93, 107, 145})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.command.IQvConditionExceptionCommandFactory conditionExceptionCommands
			()
		{
			// Shares its cache with getConditionException and, like axisCommands, does not go
			// through the creation hook.
			if ((object)conditionExceptionCommandFactory == (object)null)
			{
				conditionExceptionCommandFactory = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.QvConditionExceptionCommands(queryView
					);
			}
			return conditionExceptionCommandFactory;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(156)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command.SortCommands createSort()
		{
			// Supplies a query-view sort command set in place of the base SortCommands, bound to
			// the stored query view.
			return new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.QvSortCommands(queryView);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(164)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.command.HierarchyCommands createHierarchy()
		{
			// Supplies a query-view hierarchy command set in place of the base HierarchyCommands.
			return new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.QvHierarchyCommands(queryView);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			124, 104, 112, 194, 109, 112, 194, 109, 112, 194, 
			109, 112, 194, 109, 112, 194, 109, 112, 194, 109, 
			112, 194, 139, 103, 117, 104, 122, 104, 122, 104, 
			122, 104, 122, 104, 122, 104, 122, 104, 122, 104, 
			122, 168})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.command.ICommandResult processCommand(dramevel.ip.bi.@base.command.ICommandParameterList command
			)
		{
			// The base class handles the command first. Any result other than NOT_PROCESSED ends
			// the chain, so an earlier processor shadows later ones for the same command type.
			dramevel.ip.bi.@base.command.ICommandResult result = base.processCommand(command);
			if ((object)result.getResult() != (object)dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED)
			{
				return result;
			}
			// The chain then continues with the inherited selection state and hierarchy, then the
			// axis, sort, condition/exception and RRI command sets. Each is consulted only if all
			// before it declined.
			result = getSelectionState().processCommand(command);
			if ((object)result.getResult() != (object)dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED)
			{
				return result;
			}
			result = getHierarchy().processCommand(command);
			if ((object)result.getResult() != (object)dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED)
			{
				return result;
			}
			// getAxis and the other lazy getters create their command sets on first use, so the
			// first command that reaches them triggers construction.
			result = getAxis().processCommand(command);
			if ((object)result.getResult() != (object)dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED)
			{
				return result;
			}
			result = getSort().processCommand(command);
			if ((object)result.getResult() != (object)dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED)
			{
				return result;
			}
			result = getConditionException().processCommand(command);
			if ((object)result.getResult() != (object)dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED)
			{
				return result;
			}
			result = getRRI().processCommand(command);
			if ((object)result.getResult() != (object)dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED)
			{
				return result;
			}
			// Local fallback result. It stays NOT_PROCESSED when the command type matches none of
			// the names below.
			result = dramevel.ip.bi.@base.command.CommandFactory.createCommandResult(dramevel.ip.bi.@base.command.ICommandResult.NOT_PROCESSED);
			global::System.String commandType = command.getCommandType();
			// Command types are compared case-insensitively, so "set_data_entry_mode" and
			// "SET_DATA_ENTRY_MODE" reach the same handler. At most one branch runs.
			if (global::java.lang.String.instancehelper_equalsIgnoreCase(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SET_DATA_CELL_PROPERITES.getName(), commandType))
			{
				result = setDataCellProperties(command);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SET_LIST_CALCULATION.getName(), commandType))
			{
				result = setListCalculation(command);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SET_DATA_ENTRY_MODE.getName(), commandType))
			{
				result = setDataEntryMode(command);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SET_SIGN_PRESENTATION.getName(), commandType))
			{
				result = setSignPresentation(command);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SET_ZERO_PRESENTATION.getName(), commandType))
			{
				result = setZeroPresentation(command);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SET_CURRENCY_TRANSLATION.getName(), commandType))
			{
				result = setCurrencyTranslation(command);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.RESET_DATA_CELL_VALUE.getName(), commandType))
			{
				result = resetDataCellValue(command);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.LOCK_DATA_CELL_VALUE.getName(), commandType
				))
			{
				result = lockDataCellValue(command);
			}
			else if (global::java.lang.String.instancehelper_equalsIgnoreCase(dramevel.ip.bi.md.bics.BicsMetadataProvider.COMMAND_RELOAD_DATA.getName(), commandType))
			{
				// Reload commands are matched by a name from the metadata provider, not from the
				// shared command list used above.
				result = reloadData(command);
			}
			return result;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 80, 67, 117, 140, 114, 114, 146})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.command.ICommandParameterList setDataCellProperties(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell
			 dataCell, int decimalPlaces, int scalingFactor, bool emphasized)
		{
			// Builds a SET_DATA_CELL_PROPERITES command for one cell, consumed by the private
			// overload of the same name. All three values are always set, so that handler
			// overwrites all three properties.
			int emp = emphasized ? 1 : 0;
			dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SET_DATA_CELL_PROPERITES
				.getName());
			// The cell is identified through an element built by Tools.buildDataCellElement, which
			// the handler's Tools.findDataCells uses to locate the cells again.
			command.@set(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.Tools.buildDataCellElement(dataCell));
			command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DECIMAL_PLACES.getName(), decimalPlaces);
			command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.SCALING_FACTOR.getName(), scalingFactor);
			command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EMPHASIZED.getName(), emp != 0);
			return command;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 44, 70, 117, 140, 119, 119, 114, 146})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.command.ICommandParameterList setListCalculation(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell
			 dataCell, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation calculation, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.CalculationDirection
			 direction, bool applyDetailCalculationToResults, bool cumulation)
		{
			// Detail-calculation variant of SET_LIST_CALCULATION. It sets detail calculation,
			// direction, apply-to-results and cumulation, but no result-calculation parameters.
			int appDetToRes = applyDetailCalculationToResults ? 1 : 0;
			int cum = cumulation ? 1 : 0;
			dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SET_LIST_CALCULATION
				.getName());
			command.@set(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.Tools.buildDataCellElement(dataCell));
			// Enum values travel by name. The handler turns them back into constants, and a name
			// it cannot convert is skipped there.
			command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DETAIL_CALCULATION.getName(), calculation.getName());
			command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DETAIL_CALCULATION_DIRECTION.getName(), direction.getName()
				);
			command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.APPLY_DETAIL_CALC_TO_RESULTS.getName(), appDetToRes != 0);
			command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.CUMULATION.getName(), cum != 0);
			return command;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 40, 99, 117, 140, 119, 146})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.command.ICommandParameterList setListCalculation(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell
			 dataCell, dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ResultCalculation calculation, bool resultCalculationBasedOnCalculatedValues
			)
		{
			// Result-calculation variant of SET_LIST_CALCULATION. Because it carries only these
			// two parameters, the handler leaves the detail settings of the cell unchanged.
			int resCalc = resultCalculationBasedOnCalculatedValues ? 1 : 0;
			dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SET_LIST_CALCULATION
				.getName());
			command.@set(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.Tools.buildDataCellElement(dataCell));
			command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION.getName(), calculation.getName());
			command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALC_BASED_CALC_VALUES.getName(), resCalc != 0
				);
			return command;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 24, 134, 149, 119, 102, 183, 108, 123, 107, 
			123, 107, 123, 101, 171, 108, 103, 104, 63, 2, 204})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.command.ICommandParameterList setPresentation(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic
			 characteristic, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute attribute, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation[]
			 presentations, bool bOnMasterData, bool bOnResultSet)
		{
			// Builds a SET_PRESENTATION command for a characteristic. The attribute is optional,
			// and the two flags pick the presentation area.
			int masterData = bOnMasterData ? 1 : 0;
			int resultSet = bOnResultSet ? 1 : 0;
			dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SET_PRESENTATION
				.getName());
			command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.CHARACTERISTIC.getName(), characteristic.getName());
			if ((object)attribute != (object)null)
			{
				command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ATTRIBUTE.getName(), attribute.getName());
			}
			// Area selection: both flags give F4_PA_CHARACTERISTIC_AND_RESULT, result set alone
			// gives F4_PA_RESULT, and master data alone gives F4_PA_CHARACTERISTIC.
			if (masterData != 0 && resultSet != 0)
			{
				command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA.getName(), ((dramevel.ip.bi.web.metadata.impl.MetadataCaption
					)dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_CHARACTERISTIC_AND_RESULT).getName());
			}
			else if (resultSet != 0)
			{
				command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA.getName(), ((dramevel.ip.bi.web.metadata.impl.MetadataCaption
					)dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_RESULT).getName());
			}
			else if (masterData != 0)
			{
				command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA.getName(), ((dramevel.ip.bi.web.metadata.impl.MetadataCaption
					)dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_CHARACTERISTIC).getName());
			}
			else
			{
				// With both flags false there is no area to choose, so an IllegalArgumentException
				// is thrown and no command is returned.
				throw java.lang.Throwable.__unmap(new global::java.lang.IllegalArgumentException());
			}
			// A list parameter holds one MEMBER_PRESENTATION child per array entry.
			dramevel.ip.bi.@base.parameter.IParameter element = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.Tools.buildParameterElementWithChildList(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.MEMBER_PRESENTATION_LIST
				, true);
			command.@set(element);
			// Each presentation name is stored at its array index, keeping the caller's order. An
			// empty array produces an empty list.
			for (int n = 0; n < presentations.Length; n++)
			{
				element.getChildList().@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.MEMBER_PRESENTATION.getName(), presentations[n]
					.getName(), n);
			}
			return command;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 16, 166, 149, 119, 102, 183, 108, 123, 107, 
			123, 107, 123, 101, 171, 108, 103, 104, 63, 2, 204})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.command.ICommandParameterList setAttributes(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic
			 characteristic, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute attribute, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute[]
			 attributes, bool bOnMasterData, bool bOnResultSet)
		{
			// Same structure as setPresentation, but it builds a SET_ATTRIBUTES command whose
			// child list holds attribute names.
			int masterData = bOnMasterData ? 1 : 0;
			int resultSet = bOnResultSet ? 1 : 0;
			dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SET_ATTRIBUTES
				.getName());
			command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.CHARACTERISTIC.getName(), characteristic.getName());
			if ((object)attribute != (object)null)
			{
				command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ATTRIBUTE.getName(), attribute.getName());
			}
			// Area selection follows the same three cases as setPresentation, with the same
			// exception when both flags are false.
			if (masterData != 0 && resultSet != 0)
			{
				command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA.getName(), ((dramevel.ip.bi.web.metadata.impl.MetadataCaption
					)dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_CHARACTERISTIC_AND_RESULT).getName());
			}
			else if (resultSet != 0)
			{
				command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA.getName(), ((dramevel.ip.bi.web.metadata.impl.MetadataCaption
					)dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_RESULT).getName());
			}
			else if (masterData != 0)
			{
				command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA.getName(), ((dramevel.ip.bi.web.metadata.impl.MetadataCaption
					)dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_CHARACTERISTIC).getName());
			}
			else
			{
				throw java.lang.Throwable.__unmap(new global::java.lang.IllegalArgumentException());
			}
			dramevel.ip.bi.@base.parameter.IParameter element = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.Tools.buildParameterElementWithChildList(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ATTRIBUTE_LIST
				, true);
			command.@set(element);
			// Attribute names are stored under ATTRIBUTE at their array positions. The same
			// parameter name is also used above for the single optional attribute.
			for (int j = 0; j < attributes.Length; j++)
			{
				element.getChildList().@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ATTRIBUTE.getName(), attributes[j].getName()
					, j);
			}
			return command;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 8, 131, 117, 114})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.command.ICommandParameterList setDataEntryMode(bool active)
		{
			// The command always carries ACTIVE, so the private handler sets the state explicitly
			// instead of toggling it.
			int act = active ? 1 : 0;
			dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SET_DATA_ENTRY_MODE
				.getName());
			command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ACTIVE.getName(), act != 0);
			return command;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			161, 197, 149, 151})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.command.ICommandParameterList setSignPresentation(dramevel.ip.bi.@base.application.@base.SignPresentation
			 signPresentation)
		{
			dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SET_SIGN_PRESENTATION
				.getName());
			// The sign presentation travels by name. The handler converts it back and ignores
			// names that do not convert.
			command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.SIGN_PRESENTATION.getName(), signPresentation.getName());
			return command;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			161, 223, 149, 119, 102, 178})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.command.ICommandParameterList setZeroPresentation(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.ZeroPresentation
			 zeroPresentation, global::System.String customString)
		{
			dramevel.ip.bi.@base.command.impl.Command command = new dramevel.ip.bi.@base.command.impl.Command(dramevel.ip.bi.web.metadata.v070.SharedMetadataCommands.SET_ZERO_PRESENTATION
				.getName());
			command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ZERO_PRESENTATION.getName(), zeroPresentation.getName());
			// A null custom string leaves the parameter out. The handler then falls back to an
			// empty string if the mode is CUSTOM_STRING.
			if ((object)customString != (object)null)
			{
				command.@set(dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.ZERO_PRESENTATION_STRING.getName(), customString);
			}
			return command;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			162, 0, 107, 145})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.command.IQvRRICommandFactory rriCommands()
		{
			// Lazy accessor sharing the cache with getRRI. It constructs QvRRICommands directly
			// rather than through createRRICommands.
			if ((object)rriCommandFactory == (object)null)
			{
				rriCommandFactory = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.command.QvRRICommands(queryView);
			}
			return rriCommandFactory;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			162, 8, 112})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.@base.command.ICommandParameterList setReloadData()
		{
			// The reload command carries only its type, because reloadData reads no parameters.
			dramevel.ip.bi.@base.command.ICommandParameterList command = dramevel.ip.bi.@base.command.CommandFactory.createCommand(dramevel.ip.bi.md.bics.BicsMetadataProvider.COMMAND_RELOAD_DATA
				.getName());
			return command;
		}
	}
}
