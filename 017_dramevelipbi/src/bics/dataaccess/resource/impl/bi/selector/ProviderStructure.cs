/*
 * Models a structure info object whose members come from the "STRUCTURE_MEMBERS" metadata table;
 * the constructor builds them into a member list and, when members sit on deeper levels, a
 * hierarchy. Member queries work by name, id, count limit, or selection ranges that compare names,
 * identity, texts or wildcard patterns. Formulas, restrictions and key figure candidates are added
 * or removed in batches through remote function calls. The last add call's export table is kept in
 * exportTable, where postRestrictionMassCallChangeDataCell and fillMappingTable read it to update
 * query view data cells and the member-to-cell id map. Key figure candidates are built lazily from
 * metaDataKeyFigures, and a running counter keeps their generated names distinct.
 */
using java.lang;
using java.util;
using java.util.regex;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.restriction;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy;
using dramevel.ip.bi.bundle.conv.dac.res.bi;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;


namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	public class ProviderStructure : ProviderInfoObject, IProviderStructure, IProviderNodeType, IProviderSelectionStateSupport, IProviderHierarchySupport
	{
		/// <summary>
		/// Same table name that executeMassAddRestrictions reads, as a literal, to reload
		/// metaDataKeyFigures after a key figure has been added.
		/// </summary>
		public const string rfcKeyfigureCandidates = "E_T_BW_OBJ";

        /// <summary>
        /// Shared by every instance; the static constructor creates it with false, while
        /// selectionStateCapabilities gets true.
        /// </summary>
        private static IProviderSelectionCapabilities memberAccessSelectionCapabilities;

        private static IProviderSelectionCapabilities selectionStateCapabilities;
		
		/// <summary>
		/// Assigned only by setupMembers, and only when some member has a level above zero;
		/// setHierarchy ignores its argument, so this stays null for flat structures.
		/// </summary>
		protected internal IProviderHierarchy hierarchy;

		/// <summary>
		/// Set during executeMassAddRestrictions when an export row is not a restriction, and reset
		/// at the end of that method once the candidates are refreshed.
		/// </summary>
		protected internal bool addKeyFigureScenario;

		/// <summary>
		/// When true, postRestrictionMassCallChangeDataCell returns at once; this class only reads
		/// the flag.
		/// </summary>
		protected internal bool restrictionDataCellsSetup;

		protected internal IModifiableList addedMembers;

		/// <summary>
		/// Key figure rows that candidates are built from; a non-null value is the whole test
		/// behind supportAddKeyfigure.
		/// </summary>
		protected internal IRfcTable metaDataKeyFigures;

		/// <summary>
		/// Goes into generated candidate names and candidate ids, and only ever increases, so each
		/// new candidate name gets a fresh number.
		/// </summary>
		private int addKeyfigureCounter;
	
		/// <summary>
		/// Formulas known to exist on the server; executeMassAddFormulas adds to it and
		/// executeMassFormulaDeletion removes from it.
		/// </summary>
		protected internal Set serverFormulaElements;
	
		/// <summary>
		/// Filled once by setupMembers; lookups by name go through the list's name-keyed get.
		/// </summary>
		private IObjectListBase members;
	
		/// <summary>
		/// Built lazily by getKeyfiguereCandidates; set back to null after an add-keyfigure call so
		/// the next request rebuilds it from the reloaded table.
		/// </summary>
		private List providerKeyFigureCandidates;

		/// <summary>
		/// Assigned outside this class; executeMassAddFormulas sends from it, and
		/// executeMassFormulaDeletion deletes only formulas that are not in it.
		/// </summary>
		protected internal IModifiableList activeFormulas;

		/// <summary>
		/// Maps an Integer member id to a List of Integer data cell ids; created by the first
		/// fillMappingTable call.
		/// </summary>
		private HashMap mappingTable;
	
		/// <summary>
		/// Export table of the last mass add call; it is cursor based, so readers must set the row
		/// before reading fields.
		/// </summary>
		protected internal IRfcTable exportTable;
	
		/// <summary>
		/// Restrictions for this structure; unsynchronized ones are sent in
		/// executeMassAddRestrictions and found again by the formula name in the export.
		/// </summary>
		protected internal IModifiableList qvKeyFigureRestrictions;

		/// <summary>
		/// Members queued to be added; executeMassAddRestrictions sends them and consumes one for
		/// each non-restriction export row.
		/// </summary>
		protected internal List addedMembersWorkingList;

		public static void bgy()
		{
		}
	
	
		/// <summary>
		/// Assigning a non-null table turns on supportAddKeyfigure; a candidate list that has
		/// already been built is not rebuilt here.
		/// </summary>
		protected internal virtual void setMetaDataExtKeyfigures(IRfcTable metaDataKeyFigures)
		{
			this.metaDataKeyFigures = metaDataKeyFigures;

		}



		
		public override IProviderInfoObjectMember getMember(string name)
		{

			return (IProviderInfoObjectMember)((IUnmodifiableList)this.members).get(name);
		}
		
		
		/// <summary>
		/// Returns the live list rather than a copy; updateMembers and
		/// postRestrictionMassCallChangeDataCell change it through this getter.
		/// </summary>
		public override List getMembers()
		{

			return this.members;
		}

		public virtual bool supportAddKeyfigure()
		{

			return this.hasAddKeyfigureRfcStructure();
		}
		
		
		/// <summary>
		/// The hierarchy is reset before setupMembers runs, because setupMembers may assign it and
		/// a later reset would discard that; serverFormulaElements also exists before any member is
		/// created.
		/// </summary>
		public ProviderStructure(ISystemService service, IRfcStructure metaData, IRfcStructure state, int abapVersion) : base(service, metaData, state, abapVersion)
		{

			this.hierarchy = null;

			this.metaDataKeyFigures = null;
			this.addKeyfigureCounter = 0;
			this.serverFormulaElements = new HashSet();
			this.setupMembers();
		}
		
		
		/// <summary>
		/// Tries the base lookup first and then scans members linearly by id; the result is null
		/// when neither finds the sid.
		/// </summary>
		public override IProviderInfoObjectMember getMember(int sid)
		{

			IProviderInfoObjectMember providerInfoObjectMember = base.getMember(sid);
			if (providerInfoObjectMember == null && this.members != null)
			{

				Iterator iterator = ((List)this.members).iterator();
				while (iterator.hasNext())
				{

					providerInfoObjectMember = (IProviderInfoObjectMember)iterator.next();
					if (((IBIProviderObject)providerInfoObjectMember).getId() == sid)
					{

						return providerInfoObjectMember;
					}
				}
				return null;
			}
			return providerInfoObjectMember;
		}
		
	
		public virtual IProviderHierarchy getHierarchy()
		{

			return this.hierarchy;
		}
		
	
		/// <summary>
		/// Formulas that are already synchronized or have no root element are not sent; all other
		/// active formulas get one import row, carrying exception aggregation data when a matching
		/// data cell has a mode.
		/// </summary>
		public virtual void executeMassAddFormulas()
		{

			IRfcFunction rfcFunction = this.getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_MASS_ADD_STRU_MEMBER");
			IRfcTable importTable = rfcFunction.getImportTableParameter("I_T_IMPORT");

			Iterator iterator = ((List)this.activeFormulas).iterator();
			
			while (iterator.hasNext())
			{
				ProviderQvFormula formula = (ProviderQvFormula)iterator.next();

				
				if (formula.isSynchronized() || formula.getRootElement() == null)
				{
	
					IRfcTable metaDataFormulaCellTable = ((ProviderQueryView)this.service).getMetaDataFormulaCellTable();

					// A synchronized formula is recorded as a server element only if it has a
					// root, the query view has a formula cell table, and the formula is one of
					// this structure's members.
					if (formula.getRootElement() != null && metaDataFormulaCellTable != null && this.getMembers().contains(formula) && this.serverFormulaElements != null && this.serverFormulaElements.contains(formula) != true)
					{

						this.serverFormulaElements.add(formula);
					}
				}

				else
				{
					IRfcStructure rfcStructure = importTable.createNewStructureOfTableRowType();
					IRfcTable aggregationCharacteristics = null;
					string aggregationModeName = null;

					// When the formula id has no data cell of its own, the mapped cell ids from
					// earlier calls are tried in order and the first cell with an exception
					// aggregation mode wins; for example, with 7 mapped to [12, 13], where only 13
					// has a mode, cell 13 is used.
					ProviderQvDataCell providerQvDataCell = ((ProviderQueryView)this.service).getDataCellByKid(formula.getId());
					
					if (providerQvDataCell == null && this.mappingTable != null && this.mappingTable.containsKey(Integer.valueOf((formula.getId()))))
					{

						List mappedCellIds = (List)this.mappingTable.get((Integer.valueOf((formula.getId()))));
	
						for (int i = 0; i < mappedCellIds.size(); i++)
						{

							Integer cellId = (Integer)mappedCellIds.get(i);

							DataCell.AggregationMode exceptionAggregationMode = ((ProviderQueryView)this.service).getDataCellByKid(cellId.intValue()).getExceptionAggregationMode();
							if (exceptionAggregationMode != null)
							{

								providerQvDataCell = ((ProviderQueryView)this.service).getDataCellByKid(cellId.intValue());
								break;
							}
						}
					}

					// One characteristic row is written per exception aggregation characteristic,
					// and the mode name is translated by AggregationMapper; without a mode, both
					// values stay null when passed to setRfcValues.
					if (providerQvDataCell != null && providerQvDataCell.getExceptionAggregationMode() != null)
					{

						aggregationCharacteristics = rfcStructure.getTable(ProviderQvDataCellExceptionAggregationConstants.RFC_AGGRE_EXC_MODE_LIST_OF_CHNMIDS.getName());
						aggregationModeName = AggregationMapper.modeToRsbolapModeName(providerQvDataCell.getExceptionAggregationMode().getName());

						for (int i = 0; i < providerQvDataCell.getExceptionAggregationCharacteristics().size(); i++)
						{

							IRfcStructure characteristicRow = aggregationCharacteristics.createNewStructureOfTableRowType();
							characteristicRow.set("", ((ProviderQvCharacteristic)providerQvDataCell.getExceptionAggregationCharacteristics().get(i)).getName());
							aggregationCharacteristics.appendRow(characteristicRow);
						}
					}
	
					// A row made by createNewStructureOfTableRowType is not yet part of the table,
					// so a formula whose setRfcValues returns false adds nothing.
					bool valuesSet = formula.setRfcValues(rfcStructure, false, aggregationModeName, aggregationCharacteristics);
					if (valuesSet)
					{

						importTable.appendRow(rfcStructure);
					}
				}
			}
			// With no rows the remote call is skipped, and exportTable keeps whatever the previous
			// call left in it.
			if (((List)importTable).size() > 0)
			{

				// A non-null return from execute signals a remote error, which is turned into a
				// BicsProgrammErrorException.
				string error = rfcFunction.execute();
				if (error != null)
				{

					string[] args = new string[]
					{
						"Adding formulas recevied an error on rfc call."
					};
					BicsProgrammErrorException.fly();
					throw new BicsProgrammErrorException(args);
				}
				
				this.exportTable = rfcFunction.getExportTableParameter("E_T_EXPORT");
				this.exportTable.firstRow();
	
				// Each confirmed export row is matched to active formulas by name, ignoring case.
				// The mapping table gets an entry from each confirmed row, keyed by member id.
				for (int row = 0; row < ((List)this.exportTable).size(); row++)
				{

					this.exportTable.setRow(row);

					// Only rows flagged E_FORMULA_OK update formulas.
					if (((IRfcStructure)this.exportTable).getBoolean("E_FORMULA_OK"))
					{

						Iterator formulaIterator = ((List)this.activeFormulas).iterator();
						
						while (formulaIterator.hasNext())
						{
							ProviderQvFormula activeFormula = (ProviderQvFormula)formulaIterator.next();
							
							if (String.instancehelper_equalsIgnoreCase(activeFormula.getName(), ((IRfcStructure)this.exportTable.getTableRow()).getString("E_FORMULA_NAME")))
							{

								activeFormula.setFormulaValues(this.exportTable.getTableRow());
								if (this.serverFormulaElements != null)
								{

									this.serverFormulaElements.add(activeFormula);
									// fillMappingTable reads the export table's current row, so it
									// must run while setRow still points at the row just matched.
									this.fillMappingTable();
								}
							}
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// Does nothing once members exist. The first pass creates a member for each table row,
		/// except rows whose NAME contains "Restriction" (case-sensitive), and registers each with
		/// addMember. The second pass links children to parents and finds the deepest level; for
		/// example, levels 0, 1 and 2 give a hierarchy with maxLevel 2, while an all-zero or empty
		/// table gives none.
		/// </summary>
		protected internal virtual void setupMembers()
		{

			if (this.members == null)
			{

				IRfcTable table = this.metaData.getTable("STRUCTURE_MEMBERS");

				this.members = ObjectList.createObjectList(this.getApplication(), ((List)table).size());
				table.firstRow();
				
				Iterator iterator = ((List)table).iterator();
				while (iterator.hasNext())
				{

					// The iterator only counts rows; field values come from the table cursor, so
					// every path has to call nextRow, including the skip path.
					iterator.next();
					IRfcTableRow tableRow = table.getTableRow();
					string name = ((IRfcStructure)tableRow).getString("NAME");
					if (name != null)
					{

						CharSequence pattern;
						pattern.__ref = "Restriction";
						if (String.instancehelper_contains(name, pattern))
						{

							table.nextRow();
							continue;
						}
					}

					ProviderStructureMember providerStructureMember = this.createMember((IRfcStructure)tableRow);
					((IModifiableList)this.members).add(providerStructureMember);
					this.addMember(providerStructureMember);
					table.nextRow();
				}
				int maxLevel = -1;
				Iterator memberIterator = ((List)this.members).iterator();			
				
				while (memberIterator.hasNext())
				{

					ProviderStructureMember providerStructureMember = (ProviderStructureMember)memberIterator.next();

					// Linking happens in a second pass, after every member has been created and
					// added to the list.
					ProviderStructureMember parent = (ProviderStructureMember)providerStructureMember.getParent();
					if (parent != null)
					{

						parent.addChild(providerStructureMember);
					}

					if (providerStructureMember.getLevelNumber() > maxLevel)
					{

						maxLevel = providerStructureMember.getLevelNumber();
					}
				}

				if (maxLevel > 0)
				{

					this.hierarchy = this.createHierarchy(maxLevel);
				}
			}
		}
		
		
		protected internal virtual ProviderStructureMember createMember(IRfcStructure metaData)
		{

			return new ProviderStructureMember(metaData, this);
		}
	
		
		/// <summary>
		/// Registers this structure as the hierarchy's STATE_CHANGED listener.
		/// </summary>
		protected internal virtual IProviderHierarchy createHierarchy(int maxLevel)
		{

			    ProviderStructureHierarchy providerStructureHierarchy = new ProviderStructureHierarchy(this, this.metaData, this.state, maxLevel);

			    providerStructureHierarchy.registerEventListener(EventTypes.STATE_CHANGED, this);
			    return providerStructureHierarchy;

		}

		/// <summary>
		/// A component list is used as is; a single component is wrapped in a new list, and a null
		/// selection yields an empty list, which returns every member up to maxMembers.
		/// </summary>
		public override List getMembers(IProviderComponent selection, int maxMembers)
		{

			if (selection is IProviderComponentList)
			{

				return this.getMembers((IProviderComponentList)selection, maxMembers);
			}

			IProviderComponentList providerComponentList = createSelectionComponentList();
			if (selection != null)
			{

				providerComponentList.getComponents().add(selection);
			}
			return this.getMembers(providerComponentList, maxMembers);
		}
		
		

		/// <summary>
		/// A maxMembers of 0 means no limit; otherwise a subList view of the first entries is
		/// returned, for example the first 3 of 10 members.
		/// </summary>
		public override List getMembers(int maxMembers)
		{

			if (maxMembers != 0 && ((List)this.members).size() > maxMembers)
			{

				return ((List)this.members).subList(0, maxMembers);
			}
			return this.members;
		}
		
		
		/// <summary>
		/// Filters members by range components. Each member starts from includeByDefault, an
		/// including match sets it to include, and an excluding match removes it and stops checking
		/// that member. For example, with only exclude ranges such as "not A", every member except
		/// A is returned.
		/// </summary>
		private List getMembers(IProviderComponentList restrictionOrSelection, int maxMembers)
		{
			// When this property is on, member texts containing line breaks are searched with the
			// splitting searcher.
			bool ignoreTextLineBreaks = this.getServiceBase().getApplication().getProperties().getBooleanValue(Registrator.PROPERTY_BICS_STRUCTURE_MEMBER_TEXT_PATTERN_SEARCH, false);
	
			if (restrictionOrSelection == null)
			{

				return this.getMembers(maxMembers);
			}


			object[] components = new object[0];
			bool includeByDefault = true;
			if (restrictionOrSelection.getComponents().size() > 0)
			{
		
				components = restrictionOrSelection.getComponents().toArray();

				
				for (int i = 0; i < components.Length && includeByDefault; i++)
				{

					// The default stays inclusive only if every component is an excluding range; a
					// single including range or non-range component switches it to exclusive.
					if (!(components[i] is IProviderRange) || ((IProviderRange)components[i]).getSign() == Selection.RangeSign.INCLUDING)
					{

						includeByDefault = false;
					}
				}
			}

			int size = ((List)this.members).size();
			IObjectListBase objectListBase = ObjectList.createObjectList(this.getApplication(), size);
			int count = 0;
			
			for (int index = 0; index < size; index++)
			{

				if (components.Length == 0)
				{

					count++;
					((List)objectListBase).add(((List)this.members).get(index));
				}
				else
				{

					IProviderStructureMember providerStructureMember = (IProviderStructureMember)((List)this.members).get(index);
					bool include = includeByDefault;

					for (int j = 0; j < components.Length; j++)
					{

						IProviderRange providerRange = (IProviderRange)components[j];
						Selection.RangeOperator @operator = providerRange.getOperator();
						
						bool matches = false;
						
						if (Selection.RangeOperator.EQUAL == @operator)
						{

							IProviderInfoObjectMember low = providerRange.getLow();
							
							// Literal members match by exact name or by the alternative name;
							// other members match only when they are the same object.
							if (low.getType() == MemberType.LITERAL_MEMBER)
							{

								matches = String.instancehelper_equals(providerStructureMember.getName(), low.getName());

								if (!matches && providerStructureMember.hasAlternativeName())
								{

									matches = String.instancehelper_equals(providerStructureMember.getAlternativeName(), low.getName());
								}
							}
							
							else
							{

								matches = (providerRange.getLow() == providerStructureMember);
							}
						}

						else
						{

							// The remaining operators compare the member text with the range
							// texts, ignoring case; BETWEEN includes both ends, so "B" matches the
							// range "a" to "c".
							string memberText = providerStructureMember.getText();
							string lowText = ((IProviderPresentationMemberSupport)providerRange.getLow()).getValue(Presentation.TEXT);
							if (Selection.RangeOperator.BETWEEN == @operator)
							{

								string highText = ((IProviderPresentationMemberSupport)providerRange.getHigh()).getValue(Presentation.TEXT);
								matches = (String.instancehelper_compareToIgnoreCase(memberText, lowText) >= 0 && String.instancehelper_compareToIgnoreCase(memberText, highText) <= 0);
							}

							else if (Selection.RangeOperator.GREATER_EQUAL == @operator)
							{

								matches = (String.instancehelper_compareToIgnoreCase(memberText, lowText) >= 0);
							}

							else if (Selection.RangeOperator.GREATER_THAN == @operator)
							{

								matches = (String.instancehelper_compareToIgnoreCase(memberText, lowText) > 0);
							}

							else if (Selection.RangeOperator.LESS_EQUAL == @operator)
							{

								matches = (String.instancehelper_compareToIgnoreCase(memberText, lowText) <= 0);
							}

							else if (Selection.RangeOperator.LESS_THAN == @operator)
							{

								matches = (String.instancehelper_compareToIgnoreCase(memberText, lowText) < 0);
							}

							else if (Selection.RangeOperator.CONTAINS_PATTERN == @operator && lowText != null)
							{

								// Each '*' becomes '.*', and then every character except letters,
								// digits, '.' and '*' is escaped with a backslash; for example,
								// "Net*Sales (EUR)" becomes "Net.*Sales\ \(EUR\)".
								string wildcardPattern = String.instancehelper_replaceAll(lowText, "\\*", ".*");

								CharSequence input;
								input.__ref = wildcardPattern;

								string searchPattern = Pattern.compile("[^A-Za-z0-9.*]").matcher(input).replaceAll("\\\\$0");

								object structureMemberTextSearcher;
								if (ignoreTextLineBreaks	&& ProviderStructureMemberTextSearch.hasLineFeedCarriageReturn(memberText))
								{

									structureMemberTextSearcher = new ProviderStructureMemberTextSearchSplit();
								}

								else
								{

									structureMemberTextSearcher = new ProviderStructureMemberTextSearchNoSplit();
								}

								// Any exception from the searcher counts as no match, so a bad
								// pattern simply excludes nothing.
								try
								{

									matches = ((IProviderStructureMemberTextSearch)structureMemberTextSearcher).searchText(searchPattern, memberText);
								}

								catch (Exception)
								{

									matches = false;
								}
							}
						}
						if (matches)
						{

							if (providerRange.getSign() == Selection.RangeSign.INCLUDING)
							{

								include = true;
							}

							else
							{

								include = false;
								break;
							}
						}
					}

					if (include)
					{

						count++;
						((List)objectListBase).add(providerStructureMember);
					}
				}

				// Stops as soon as maxMembers members are collected; a value of 0 or less collects
				// everything.
				if (maxMembers > 0 && maxMembers <= count)
				{

					return objectListBase;
				}
			}
			return objectListBase;
		}
		
		

		/// <summary>
		/// Matches only the single structure hierarchy, by exact name; otherwise the result is
		/// null.
		/// </summary>
		public virtual IProviderMdHierarchy getMdHierarchy(string name)
		{

			IProviderHierarchy providerHierarchy = this.getHierarchy();
			if (providerHierarchy != null && String.instancehelper_equals((providerHierarchy.getName()), name))
			{

				return providerHierarchy;
			}
			return null;
		}
		
		
		private bool hasAddKeyfigureRfcStructure()
		{

			if (this.metaDataKeyFigures != null)
			{

				return true;
			}

			return false;
		}
		
		
		/// <summary>
		/// Fills a new member row: ID 0, TEXT and ELTUID from the key figure row, and NAME "MEMBER"
		/// plus counter, '_' and QELM_ID, cut to 25 characters; with counter 3 and a 30-character
		/// QELM_ID, the name is "MEMBER3_" followed by the first 17 characters of that id.
		/// </summary>
		private void createAddKeyfigureCandidate(IRfcStructure payload, IRfcTableRow keyfigure, int index)
		{

			payload.set("ID", 0);
			
			payload.set("NAME", String.instancehelper_substring(new StringBuilder("MEMBER").append(this.addKeyfigureCounter).append("_").append(((IRfcStructure)keyfigure).getString("QELM_ID")).ToString(), 0, 25));
			payload.set("TEXT", ((IRfcStructure)keyfigure).getString("DESCRIPTION"));
			payload.set("ELTUID", ((IRfcStructure)keyfigure).getString("QELM_ID"));

			ProviderQvStructureMemberCandidate candidate;
			
			// A non-empty INFOOBJECT selects the basis key figure candidate, which is given
			// TECHNAME; otherwise the restricted/calculated candidate is created with null.
			if (((IRfcStructure)keyfigure).getString("INFOOBJECT") != null && String.instancehelper_length(((IRfcStructure)keyfigure).getString("INFOOBJECT")) > 0)
			{

				candidate = new ProviderQvStructureMemberCandidateBasisKeyFigure(payload, this, this.addKeyfigureCounter, ((IRfcStructure)keyfigure).getString("TECHNAME"));
			}
			
			else
			{

				candidate = new ProviderQvStructureMemberCandidateRestrCalcKeyFigure(payload, this, this.addKeyfigureCounter, null);
			}

			// An index of -1 appends; any other index inserts at that position, which lets
			// createKeyfiguereCandidate keep a replacement in the old slot.
			if (index > -1)
			{

				this.providerKeyFigureCandidates.add(index, candidate);
			}

			else
			{

				this.providerKeyFigureCandidates.add(candidate);
			}
		}
		
	
		/// <summary>
		/// Reads the export table's current row. If its formula cell table has more than one row,
		/// all of those IDs are stored for E_MEMBER_ID; otherwise only the E_T_DATA_CELLS ID is
		/// stored. For example, member 40 with formula cells 101 and 102 maps to [101, 102]. Any
		/// earlier entry for that member is replaced.
		/// </summary>
		private void fillMappingTable()
		{

			IRfcStructure structure = ((IRfcStructure)this.exportTable).getStructure("E_T_DATA_CELLS");
			IRfcTable table = ((IRfcStructure)this.exportTable).getTable("E_T_DATA_FORMULA_CELLS");
			int memberId = ((IRfcStructure)this.exportTable).getInt("E_MEMBER_ID");
			if (this.mappingTable == null)
			{
				this.mappingTable = new HashMap();
			}
			ArrayList arrayList = new ArrayList();

			if (((List)table).size() > 1)
			{

				table.firstRow();
				for (int i = 0; i < ((List)table).size(); i++)
				{

					arrayList.add(Integer.valueOf((((IRfcStructure)table).getInt("ID"))));
					table.nextRow();
				}
				this.mappingTable.put(Integer.valueOf((memberId)), arrayList);
			}
			
			else
			{

				arrayList.add(Integer.valueOf((structure.getInt("ID"))));
				this.mappingTable.put(Integer.valueOf((memberId)), arrayList);
			}
		}

		
		/// <summary>
		/// Fills one deletion import row with the provider handle and structure id; only
		/// restrictions and candidates get an I_MEMBER_ID.
		/// </summary>
		private void setRfcValues(IProviderQvStructureMember qvMember, IRfcStructure rfcFormula)
		{

			rfcFormula.set("I_DATA_PROVIDER_HANDLE", ((ProviderSelectionObject)this.getServiceBase()).getHandle());
			rfcFormula.set("I_STRUCTURE_ID", this.getId());

			if (qvMember is IProviderQvRestriction)
			{

				rfcFormula.set("I_MEMBER_ID", ((ProviderQvRestriction)qvMember).getId());
			}
			
			else if (qvMember is IProviderQvStructureMemberCandidate)
			{

				rfcFormula.set("I_MEMBER_ID", ((ProviderQvStructureMemberCandidate)qvMember).getId());
			}
		}
	

		/// <summary>
		/// With a deleted object, drops its export rows and removes it from members. With null,
		/// walks every export row and merges its data cells into the query view: the formula cell
		/// table when it has rows, otherwise the single E_T_DATA_CELLS structure.
		/// </summary>
		public virtual void postRestrictionMassCallChangeDataCell(IBIProviderObject deletedObject)
		{

			if (this.exportTable == null || this.restrictionDataCellsSetup)
			{

				return;
			}

			this.exportTable.beforeFirstRow();
			int i;

			if (deletedObject != null)
			{

				this.exportTable.beforeFirstRow();
				
				for (i = 0; i < ((List)this.exportTable).size(); i++)
				{

					this.exportTable.setRow(i);

					if (((IRfcStructure)this.exportTable).getInt("E_MEMBER_ID") == deletedObject.getId())
					{

						this.exportTable.removeRow(i);
					}
				}
				this.getMembers().remove(deletedObject);
				return;
			}
			
			for (i = 0; i < ((List)this.exportTable).size(); i++)
			{


				this.exportTable.setRow(i);

				if (((IRfcStructure)this.exportTable).hasField("E_T_DATA_FORMULA_CELLS") && ((List)((IRfcStructure)this.exportTable).getTable("E_T_DATA_FORMULA_CELLS")).size() > 0)
				{

					IRfcTable table = ((IRfcStructure)this.exportTable).getTable("E_T_DATA_FORMULA_CELLS");
					table.beforeFirstRow();
					
					for (int j = 0; j < ((List)table).size(); j++)
					{

						table.setRow(j);

						this.providerQvDataCellMapping((IRfcStructure)table.getTableRow(), ((IProviderQueryView)this.service).getDataCells());
					}
				}
				else
				{
					
					this.providerQvDataCellMapping(((IRfcStructure)this.exportTable).getStructure("E_T_DATA_CELLS"), ((IProviderQueryView)this.service).getDataCells());
				}
			}
		}
		
	
		/// <summary>
		/// Adds only members not already present, and registers each newly added one through
		/// addMember.
		/// </summary>
		protected internal virtual void updateMembers(IProviderQvStructureMember providerMember)
		{

			if (this.getMembers().contains(providerMember) == false)
			{

				this.getMembers().add(providerMember);
				this.addMember((IProviderInfoObjectMember)providerMember);
			}
		}
		

		/// <summary>
		/// Updates the first data cell whose id equals STRUCTURE_MEMBER_ID_1 and stops there; when
		/// none matches, a new cell is appended to the given list, using the SID variant when MWKZ
		/// equals "Z".
		/// </summary>
		protected internal virtual void providerQvDataCellMapping(IRfcStructure metaDataCells, List dataCells)
		{

			Iterator iterator = dataCells.iterator();
			
			while (iterator.hasNext())
			{

				IProviderQvDataCell providerQvDataCell = (IProviderQvDataCell)iterator.next();
				if (((ProviderQvDataCell)providerQvDataCell).getId() == metaDataCells.getInt("STRUCTURE_MEMBER_ID_1"))
				{

					((ProviderQvDataCell)providerQvDataCell).updateMetaData(metaDataCells);
					return;
				}
			}
			if (String.instancehelper_equals(metaDataCells.getString("MWKZ"), "Z"))
			{

				dataCells.add(new ProviderQvDataCellSID(metaDataCells, (ProviderQueryView)this.service));
			}

			else
			{

				dataCells.add(new ProviderQvDataCell(metaDataCells, (ProviderQueryView)this.service));
			}
		}

		/// <summary>
		/// Builds the list once, with one candidate per key figure row and the counter bumped after
		/// each. For example, 3 rows starting at 0 use counters 0, 1 and 2, and the counter ends at
		/// 4 after the extra increment. The result stays null while metaDataKeyFigures is null.
		/// </summary>
		public virtual List getKeyfiguereCandidates()
		{

			if (this.hasAddKeyfigureRfcStructure() == true && this.providerKeyFigureCandidates == null)
			{

				this.providerKeyFigureCandidates = new ArrayList();
				
				for (int i = 0; i < ((List)this.metaDataKeyFigures).size(); i++)
				{

					this.createAddKeyfigureCandidate(this.metaData.getTable("STRUCTURE_MEMBERS").createNewStructureOfTableRowType(), this.metaDataKeyFigures.getTableRow(i), -1);
					this.addKeyfigureCounter++;
				}

				this.addKeyfigureCounter++;
			}

			return this.providerKeyFigureCandidates;
		}
		
		/// <summary>
		/// Creates the two shared capability objects once per type.
		/// </summary>
		static ProviderStructure()
		{

			ProviderStructureSelectionCapabilities.fdl();
			ProviderStructure.memberAccessSelectionCapabilities = new ProviderStructureSelectionCapabilities(false);
			ProviderStructureSelectionCapabilities.fdl();
			ProviderStructure.selectionStateCapabilities = new ProviderStructureSelectionCapabilities(true);
		}

		/// <summary>
		/// Keeps the order of the names given; unknown names are skipped, and a repeated name
		/// yields the member again.
		/// </summary>
		public override List getMembers(List names)
		{

			ArrayList arrayList = new ArrayList(names.size());
			for (int i = 0, size = names.size(); i < size; i++)
			{

				string name = (string)names.get(i);
				IProviderInfoObjectMember providerInfoObjectMember = (IProviderInfoObjectMember)((IUnmodifiableList)this.members).get(name);
				if (providerInfoObjectMember != null)
				{

					arrayList.add(providerInfoObjectMember);
				}
			}
			return arrayList;
		}
		
	
		/// <summary>
		/// Takes the first cartesian product component that belongs to this structure. If a search
		/// selection is also given, only search results that are in the restricted list are kept,
		/// and the result is then limited to maxMembers. When no component belongs here, the search
		/// selection alone decides.
		/// </summary>
		public override List getMembers(IProviderSelection spaceRestriction, IProviderComponent searchSelection, int maxMembers)
		{

			if (spaceRestriction != null)
			{

				Iterator iterator = spaceRestriction.getCartesianProduct().getComponents().iterator();
				List list = null;
				while (iterator.hasNext())
				{

					IProviderComponent providerComponent = (IProviderComponent)iterator.next();
					if (providerComponent.getInfoObject() == this)
					{

						list = this.getMembers(providerComponent);
						break;
					}
				}
				if (searchSelection != null && list != null)
				{

					List members = this.getMembers(searchSelection);
					iterator = members.iterator();
					while (iterator.hasNext())
					{

						if (list.contains(iterator.next()) == false)
						{

							iterator.remove();
						}
					}
					if (maxMembers != 0 && members.size() > maxMembers)
					{

						return members.subList(0, maxMembers);
					}
					return members;
				}

				else
				{

					if (maxMembers != 0 && list != null && list.size() > maxMembers)
					{

						return list.subList(0, maxMembers);
					}
					if (list != null)
					{

						return list;
					}
				}
			}

			return getMembers(searchSelection, maxMembers);
		}
		

		/// <summary>
		/// Version and due date are ignored; lookup is by name only.
		/// </summary>
		public virtual IProviderMdHierarchy getMdHierarchy(string name, string version, Date dueDate)
		{

			return this.getMdHierarchy(name);
		}

		/// <summary>
		/// A structure has at most one hierarchy, so the result holds zero or one entries.
		/// </summary>
		public virtual List getMdHierarchies()
		{

			if (this.hierarchy == null)
			{

				return Collections.emptyList();
			}

			ArrayList arrayList = new ArrayList(1);
			arrayList.add(this.getHierarchy());
			return arrayList;
		}

		public virtual bool containsKeyfigures()
		{

			return this.metaData.getBoolean("CONTAINS_KEYFIGURES");
		}

		/// <summary>
		/// The structure serves as its own base characteristic.
		/// </summary>
		public virtual IProviderMdCharacteristic getBaseMdCharacteristic()
		{

			return this;
		}

		public override IProviderSorting getMemberAccessSorting()
		{

			return null;
		}

		public virtual bool isHierarchyAssigned()
		{

			if (this.hierarchy != null)
			{

				return true;
			}
			return false;
		}

		/// <summary>
		/// Ignores its argument; the hierarchy is set only by setupMembers.
		/// </summary>
		public virtual void setHierarchy(IProviderMdHierarchy hierarchy)
		{

		}

		public override IProviderSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			
			return ProviderStructure.memberAccessSelectionCapabilities;
		}

		public override IProviderLiteralMember createPresentationLiteralMember()
		{

			return new ProviderLiteralMember(this);
		}

		public virtual IProviderSelectionCapabilities getSelectionStateCapabilities()
		{

			return ProviderStructure.selectionStateCapabilities;
		}

		public virtual bool isSharedCharacteristic()
		{

			return false;
		}

		public virtual bool isTechnicalNodeType()
		{

			return false;
		}

		public override ValueType getMemberValueType()
		{

			return ValueType.STRING;
		}

		/// <summary>
		/// Hierarchy nodes reuse the existing member with that sid instead of creating one; the
		/// other arguments are ignored, and an unknown sid yields null.
		/// </summary>
		protected internal override IProviderInfoObjectMember createMember(ProviderHierarchy hierarchy, int sid, int parentId, int nodeTypeId, int level)
		{

			return this.getMember(sid);
		}

		public override string getBaseInfoObjectName()
		{

			return this.getName();
		}

		public override Presentation getMemberPresentationForSelection(Selection.ComponentType componentType)
		{

			return Presentation.KEY;
		}

		/// <summary>
		/// True exactly when setupMembers created a hierarchy, the same test used by
		/// isHierarchyAssigned.
		/// </summary>
		public virtual bool isActiveHierarchyMandatory()
		{

			if (this.hierarchy != null)
			{

				return true;
			}
			return false;
		}

		public virtual bool supportsSelectionState()
		{
			return true;
		}



		public override void retrievePresentations(Collection Presentations)
		{

		}


		public override void retrievePresentations(Collection Presentations, Collection members)
		{

		}

		/// <summary>
		/// Presentations are not fetched for structures; both retrievePresentations overloads do
		/// nothing instead.
		/// </summary>
		protected internal override void configureGetMemberPresentations(IRfcFunction function)
		{
			
			throw new UnsupportedOperationException();
		}

		public virtual Date getHierarchyDueDate()
		{

			return null;
		}

		public virtual void setHierarchyDueDate(Date dueDate)
		{

		}

		public override bool synchronizeServerStateForMembersAccess()
		{

			return true;
		}


		/// <summary>
		/// Replaces a used candidate with a fresh one in the same list position. The key figure row
		/// is matched by QELM_ID ignoring case, and the counter is raised first so the new name
		/// differs. When the candidate was not listed, the index is -1 and the new one is appended;
		/// when no row matches, the candidate is only removed.
		/// </summary>
		public virtual void createKeyfiguereCandidate(IProviderStructureMember providerCandidate)
		{

			int index = this.providerKeyFigureCandidates.lastIndexOf(providerCandidate);
			this.providerKeyFigureCandidates.remove(providerCandidate);
	
			for (int i = 0; i < ((List)this.metaDataKeyFigures).size(); i++)
			{

				IRfcTableRow tableRow = this.metaDataKeyFigures.getTableRow(i);
				if (String.instancehelper_equalsIgnoreCase(((IRfcStructure)tableRow).getString("QELM_ID"), ((ProviderQvStructureMemberCandidate)providerCandidate).getIdentifier()))
				{

					this.addKeyfigureCounter++;
					this.createAddKeyfigureCandidate(this.metaData.getTable("STRUCTURE_MEMBERS").createNewStructureOfTableRowType(), this.metaDataKeyFigures.getTableRow(i), index);
					return;
				}
			}
		}
		
		
		/// <summary>
		/// Sends one import row per member to remove, runs the call even when the list is empty,
		/// passes each export row to the service's restriction initialization, and then cleans up
		/// export rows and member entries for each deleted member.
		/// </summary>
		protected internal virtual void executeMassDeletion(List deleteList)
		{

			IRfcFunction rfcFunction = this.getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_MASS_REM_STRU_MEMBER");
			IRfcTable table = rfcFunction.getImportingParameters().getTable("I_T_IMPORT");

			int row = 0;
			Iterator iterator = deleteList.iterator();
			
			while (iterator.hasNext())
			{
				IProviderQvStructureMember providerQvStructureMember = (IProviderQvStructureMember)iterator.next();
				
				table.appendRow();
				// The table is passed as a structure to setRfcValues, so the cursor must be on the
				// newly appended row before values are written.
				table.setRow(row);

				this.setRfcValues(providerQvStructureMember, table);
				row++;
			}


			string error = rfcFunction.execute();
			string[] args;
			if (error != null)
			{

				args = new string[]
				{
					"Deleting dynamic restrictions received an rfc error."
				};
				BicsProgrammErrorException.fly();
				throw new BicsProgrammErrorException(args);
			}

			IRfcTable exportRows = rfcFunction.getExportingParameters().getTable("E_T_EXPORT");
			exportRows.firstRow();
			Iterator exportIterator = ((List)exportRows).iterator();
			
			while (exportIterator.hasNext())
			{

				exportIterator.next();
				IRfcTableRow tableRow = exportRows.getTableRow();
				((ProviderSelectionObject)this.service).initializeProviderRestrictions(tableRow, true);
				exportRows.nextRow();
			}
			Iterator deletedIterator = deleteList.iterator();
			
			while (deletedIterator.hasNext())
			{

				IProviderQvStructureMember deletedMember = (IProviderQvStructureMember)deletedIterator.next();
				this.postRestrictionMassCallChangeDataCell((IBIProviderObject)deletedMember);
			}
		}

		/// <summary>
		/// Sends unsynchronized restrictions and queued members in one call, which runs even with
		/// no rows. Restriction rows in the export update their restriction; other rows are paired
		/// with queued members. The add-keyfigure state is then reset, and data cells are merged
		/// through postRestrictionMassCallChangeDataCell(null).
		/// </summary>
		protected internal virtual void executeMassAddRestrictions()
		{

			IRfcFunction rfcFunction = this.getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_MASS_ADD_STRU_MEMBER");
			IRfcTable table = rfcFunction.getImportTableParameter("I_T_IMPORT");

			Iterator iterator = ((List)this.qvKeyFigureRestrictions).iterator();
			
			while (iterator.hasNext())
			{
				IProviderQvRestriction providerQvRestriction = (IProviderQvRestriction)iterator.next();

				if (!((ProviderQvRestriction)providerQvRestriction).isSynchronized())
				{

					IRfcStructure rfcStructure = table.createNewStructureOfTableRowType();
					((ProviderQvRestriction)providerQvRestriction).setRfcValues(rfcStructure);
					table.appendRow(rfcStructure);
				}
			}
			if (this.addedMembersWorkingList.size() > 0)
			{

				iterator = this.addedMembersWorkingList.iterator();
				while (iterator.hasNext())
				{

					IProviderQvStructureMember providerQvStructureMember = (IProviderQvStructureMember)iterator.next();
					bool includeQvMember = false;
					IRfcStructure memberStructure = table.createNewStructureOfTableRowType();
					((ProviderQvStructureMember)providerQvStructureMember).setRfcValues(memberStructure, true, includeQvMember);
					table.appendRow(memberStructure);
				}
			}
		


			string error = rfcFunction.execute();
			string[] args;

			if (error != null)
			{

				args = new string[]
				{
					"Adding dynamic selections recevied an error on rfc call. " + error
				};
				BicsProgrammErrorException.fly();
				throw new BicsProgrammErrorException(args);
			}

			this.exportTable = rfcFunction.getExportTableParameter("E_T_EXPORT");
			this.exportTable.firstRow();
			
			for (int row = 0; row < ((List)this.exportTable).size(); row++)
			{

				this.exportTable.setRow(row);

				string formulaName = ((IRfcStructure)this.exportTable).getString("E_FORMULA_NAME");
				CharSequence restrictionPattern;
				restrictionPattern.__ref = "Restriction";
				CharSequence upperRestrictionPattern;
				upperRestrictionPattern.__ref = "RESTRICTION";
				// Only the exact spellings "Restriction" and "RESTRICTION" are recognised; a name
				// containing "restriction" goes to the queued-member branch.
				if (String.instancehelper_contains(formulaName, restrictionPattern) || String.instancehelper_contains(formulaName, upperRestrictionPattern))
				{

					ProviderQvRestriction restriction = (ProviderQvRestriction)((IUnmodifiableList)this.qvKeyFigureRestrictions).get((((IRfcStructure)this.exportTable).getString("E_FORMULA_NAME")));
					restriction.setRestrictionValues(this.exportTable.getTableRow());

					this.addMember((IProviderInfoObjectMember)restriction);
				}
				else
				{

					this.addKeyFigureScenario = true;

					IProviderQvStructureMember addedMember = null;
					Iterator workingIterator = this.addedMembersWorkingList.iterator();
					
					// Each non-restriction export row takes the first queued member and then
					// removes it, so export rows and the queue are paired in order.
					if (workingIterator.hasNext())
					{

						IProviderQvStructureMember providerQvStructureMember = (IProviderQvStructureMember)workingIterator.next();
						((ProviderStructureMember)providerQvStructureMember).setRfcValues(this.exportTable);
						this.addMember((IProviderInfoObjectMember)providerQvStructureMember);
						this.updateMembers(providerQvStructureMember);

						addedMember = providerQvStructureMember;
						((ProviderSelectionObject)this.service).initializeProviderRestrictions(this.exportTable, false);
					}

					this.addedMembersWorkingList.remove(addedMember);
				}
			}

			// The key figure table is reloaded from the export table's current row, which is the
			// last row set in the loop, and the candidate list is cleared so the next request
			// rebuilds it.
			if (this.addKeyFigureScenario)
			{

				this.addedMembersWorkingList.clear();
				this.providerKeyFigureCandidates = null;
				this.metaDataKeyFigures = ((IRfcStructure)this.exportTable).getTable("E_T_BW_OBJ");
				this.addKeyFigureScenario = false;
			}

			this.postRestrictionMassCallChangeDataCell(null);
		}
		
	
		/// <summary>
		/// Only formulas that are no longer active and exist on the server get a deletion row, and
		/// the call runs only when at least one row was written. Each export row carrying E_ELTUID
		/// removes the first server formula with that name, ignoring case.
		/// </summary>
		protected internal virtual void executeMassFormulaDeletion(Iterator deleteList)
		{

			IRfcFunction rfcFunction = this.getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_MASS_REM_STRU_MEMBER");
			IRfcTable table = rfcFunction.getImportingParameters().getTable("I_T_IMPORT");

			int row = 0;
			Iterator deleteIterator = deleteList;
			
			while (deleteIterator.hasNext())
			{

				ProviderQvFormula providerQvFormula = (ProviderQvFormula)deleteIterator.next();
				
				if (!((List)this.activeFormulas).contains(providerQvFormula) && providerQvFormula.isAvailableOnServer())
				{

					// appendRow alone does not move the cursor, so setRow selects the new row
					// before setDeleteRfcValues writes into it.
					table.appendRow();
					table.setRow(row);

					providerQvFormula.setDeleteRfcValues(table.getTableRow());
					row++;
				}
			}
			
			if (row > 0)
			{

				string error = rfcFunction.execute();
				string[] args;
				
				if (error != null)
				{

					args = new string[]
					{
						"Deleting dynamic restrictions received an rfc error."
					};
					BicsProgrammErrorException.fly();
					throw new BicsProgrammErrorException(args);
				}

				IRfcTable exportRows = rfcFunction.getExportingParameters().getTable("E_T_EXPORT");
				exportRows.firstRow();
				
				Iterator iterator = ((List)exportRows).iterator();
				while (iterator.hasNext())
				{

					iterator.next();
					IRfcTableRow tableRow = exportRows.getTableRow();

					if (!this.serverFormulaElements.isEmpty())
					{

						Iterator formulaIterator = this.serverFormulaElements.iterator();
						while (formulaIterator.hasNext())
						{

							ProviderQvFormula serverFormula = (ProviderQvFormula)formulaIterator.next();
							if (tableRow.hasField("E_ELTUID") && String.instancehelper_equalsIgnoreCase(serverFormula.getName(), ((IRfcStructure)tableRow).getString("E_ELTUID")))
							{

								serverFormula.removeFormula(tableRow);
								formulaIterator.remove();
								break;
							}
						}
					}
					exportRows.nextRow();
				}
			}
		}

		/// <summary>
		/// May build the candidate list first, then removes every entry that is this same object.
		/// </summary>
		protected internal virtual void updateKeyfigureCandidates(IProviderQvStructureMemberCandidate providerCandidate)
		{

			List keyfiguereCandidates = this.getKeyfiguereCandidates();
			Iterator iterator = keyfiguereCandidates.iterator();
			while (iterator.hasNext())
			{

				IProviderQvStructureMember providerQvStructureMember = (IProviderQvStructureMember)iterator.next();

				if (providerQvStructureMember == providerCandidate)
				{

					iterator.remove();
				}
			}
		}
	}
}
