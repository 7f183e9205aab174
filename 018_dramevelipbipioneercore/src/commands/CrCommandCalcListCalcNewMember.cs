using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.core.commands
{
	/// <summary>
	/// This command implements a list calculation. The user can choose a measure and a command is created that calculates an operation to the results of this measure. For example a
	/// running sum.
	/// </summary>
	[Serializable]
	public class CrCommandCalcListCalcNewMember : CoCommandValueListBase, ICrUndoByQueryViewStateXML
	{
		#region variables

		/// <summary>
		/// Undo information and texts are NonSerialized; after deserialization they hold null until
		/// Init or a new execution sets them again.
		/// </summary>
		[NonSerialized]
		private string mTextUndoRedoListCalculation = "";
		[NonSerialized]
		private string mTextUndoRedoMeasure = "";
		[NonSerialized]
		private string mUndoRedoQueryRefKey = "";
		[NonSerialized]
		private string mUndoRedoMemberRefKey = "";
		[NonSerialized]
		private string mUndoRedoStructureName = "";
		[NonSerialized]
		private string mUndoRedoFormulaName = "";
		[NonSerialized]
		protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;
		[NonSerialized]
		private string mTextMOVING_MIN = "";
		[NonSerialized]
		private string mTextMOVING_MAX = "";
		[NonSerialized]
		private string mTextSUM = "";
		[NonSerialized]
		private string mTextSUM_ROUNDED = "";
		[NonSerialized]
		private string mTextCOUNTER = "";
		[NonSerialized]
		private string mTextCOUNTER_ONLY_NORMAL = "";
		[NonSerialized]
		private string mTextMOVING_AVERAGE = "";
		[NonSerialized]
		private string mTextMOVING_AVERAGE_ONLY_NORMAL = "";
		[NonSerialized]
		private string mTextRANK = "";
		[NonSerialized]
		private string mTextRANK_OLYMPIC = "";
		[NonSerialized]
		private string mTextNORMALIZE_GROUP_RESULT = "";

		#endregion

		#region Defaults

		protected override void Init()
		{
			// Texts must be loaded before Init, because Init calls CreateValueList, which builds
			// the menu entries from these fields; reversed, every entry would get an empty
			// caption.
			InitTexts();

			string lText = CoLanguageOptions.GetLocalizedText("cmd.CalcListCalcNewMember", "Add Dynamic Calculation");

			Init("dramevel.ip.bi.pioneer.core.command.CalcListCalcNewMember", -1, lText);
		}

		protected void InitTexts()
		{
			mTextMOVING_MIN = CoLanguageOptions.GetLocalizedText("mni.DynCalc.MOVING_MIN", "Moving Minimum Value");
			mTextMOVING_MAX = CoLanguageOptions.GetLocalizedText("mni.DynCalc.MOVING_MAX", "Moving Maximum Value");
			mTextSUM = CoLanguageOptions.GetLocalizedText("mni.DynCalc.SUM", "Accumulative Sum");
			mTextSUM_ROUNDED = CoLanguageOptions.GetLocalizedText("mni.DynCalc.SUM_ROUNDED", "Accumulative Sum of Rounded Values");
			mTextCOUNTER = CoLanguageOptions.GetLocalizedText("mni.DynCalc.COUNTER", "Accumulative Count of All Detailed Values");
			mTextCOUNTER_ONLY_NORMAL = CoLanguageOptions.GetLocalizedText("mni.DynCalc.COUNTER_ONLY_NORMAL", "Accumulative Count of All Detailed Values that are Not Zero, Null or Error");
			mTextMOVING_AVERAGE = CoLanguageOptions.GetLocalizedText("mni.DynCalc.MOVING_AVERAGE", "Moving Average");
			mTextMOVING_AVERAGE_ONLY_NORMAL = CoLanguageOptions.GetLocalizedText("mni.DynCalc.MOVING_AVG_NORMAL", "Moving Average that is Not Zero, Null or Error");
			mTextRANK = CoLanguageOptions.GetLocalizedText("mni.DynCalc.RANK", "Rank Number");
			mTextRANK_OLYMPIC = CoLanguageOptions.GetLocalizedText("mni.DynCalc.RANK_OLYMPIC", "Olympic Rank Number");
			mTextNORMALIZE_GROUP_RESULT = CoLanguageOptions.GetLocalizedText("mni.DynCalc.NORMALIZE_GRP_RSLT", "Percentage Contribution");
		}

		/// <summary>
		/// The command is initialized with the given infos and the value list is generated.
		/// </summary>
		/// <param name="iName">the unique name of this command which can be used to get it</param>
		/// <param name="iIconId">the ID of the icon for menus and toolbar buttons; if the ID is -1 there will be no icon</param>
		/// <param name="iText">the text for menus, tooltips, etc</param>
		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);
			base.Visible = true;
			this.IsUndoable = true;
			this.IsChanging = true;
			this.IsContextDependent = true;
			base.IsSyncComments = true;
			this.IsTransferringPlanValues = true;
			CreateValueList();
		}

		#endregion

		#region Construction

		/// <summary>
		/// class constructor
		/// </summary>
		/// <param name="iCommandProcessor">the command processor on which this command is registered</param>
		public CrCommandCalcListCalcNewMember(CoCommandProcessor iCommandProcessor)
			: base(iCommandProcessor)
		{
		}

		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="iCommand"></param>
		public CrCommandCalcListCalcNewMember(CoCommandBase iCommand)
			: base(iCommand)
		{
		}

		#endregion

		#region Properties
		/// <summary>
		/// Undo history for query view state.
		/// </summary>
		public CrUndoQueryViewStateChange UndoQueryViewStateChange
		{
			get { return mUndoQueryViewStateChange; }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Returns the localized text.
		/// </summary>
		public override string UndoRedoDisplayText
		{
			get
			{
				return CoLanguageOptions.GetLocalizedText("cmd.CalcListCalcNewMemberUndo", "New Dynamic Calculation {0} for {1}",
								mTextUndoRedoListCalculation, mTextUndoRedoMeasure);
			}
		}
		#endregion

		#region Protected methods

		/// <summary>
		/// Creates a formula for the selected measure with the chosen list calculation and places it after the measure.
		/// </summary>
		protected override bool ExecuteCommand()
		{
			bool result = true;
			if (CommandContext != null && CommandContext.Views != null && CommandContext.Views.Count > 0)
			{
				var crQueryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);

				if (crQueryView != null)
				{
					//***************Undo stuff Start******************
					mUndoRedoQueryRefKey = crQueryView.RefKey;

					if (crQueryView.QueryView != null)
					{
						// State is captured before any change to the query view, so Undo returns
						// to the view as it was before the formula existed. It must stay ahead of
						// CreateFormula.
						CaptureUndoState(crQueryView);

						// Index is the menu entry the user picked; each entry's Tag holds the
						// matching detail calculation.
						var lValue = Values[Index];

						if (lValue != null)
						{
							mTextUndoRedoListCalculation = lValue.Text;

							// Only entries tagged with a DataCell.DetailCalculation lead to a
							// formula; any other tag leaves the query view unchanged.
							if (lValue.Tag is DataCell.DetailCalculation)
							{
								var lListCalc = (DataCell.DetailCalculation)lValue.Tag;

								var lCrCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(CommandContext.FirstView.ModelObject);

								if (lCrCharacteristicMember != null)
								{
									mUndoRedoMemberRefKey = lCrCharacteristicMember.RefKey;

									var lMember = (IQvCharacteristicMember)lCrCharacteristicMember.CharacteristicMember;

									if (lMember != null)
									{
										mTextUndoRedoMeasure = lMember.getText();

										var lCharacteristic = lMember.getCharacteristic();

										if (lCharacteristic != null && lCharacteristic is IQvStructure)
										{
											var lStructure = (IQvStructure)lCharacteristic;

											mUndoRedoStructureName = lStructure.getName();

											var lFormula = CreateFormula(lStructure, lMember);

											if (lFormula != null)
											{
												mUndoRedoFormulaName = lFormula.getName();

												// The formula caption joins the calculation and
												// measure texts, e.g. "Moving Average" and "Revenue"
												// give "Moving Average: Revenue".
												lFormula.setText(string.Format("{0}: {1}", lValue.Text, lMember.getText()));

												// Raised as soon as the formula exists and has its
												// caption; the new structure member is then looked
												// up by the formula's name.
												crQueryView.RaiseRedisplayNecessary();

												var lStructureMember = lStructure.getMember(lFormula.getName());

												if (lStructureMember != null)
												{
													// Source and formula cells are paired by list
													// position. Every formula cell gets the detail
													// calculation, but display settings are copied only
													// where the source list has a cell at the same
													// index; extra formula cells keep their own
													// settings.
													var lListMemberDataCells = CrQueryView.GetDataCells((IQvStructureMember)lMember, crQueryView.QueryView);
													var lFormulaDataCells = CrQueryView.GetDataCells(lStructureMember, crQueryView.QueryView);

													for (int lIndex = 0; lIndex < lFormulaDataCells.Count; lIndex++)
													{
														var lFormulaDataCell = lFormulaDataCells[lIndex];

														lFormulaDataCell.setDetailCalculation(lListCalc);
														// The calculation is applied to result rows only
														// when the cell supports result calculation based on
														// calculated values.
														lFormulaDataCell.setApplyDetailCalculationToResults(lFormulaDataCell.supportsResultCalculationBasedOnCalculatedValues());

														if (lListMemberDataCells != null && lListMemberDataCells.Count > lIndex)
														{
															var lListDataCell = lListMemberDataCells[lIndex];
															// take decimal places over
															lFormulaDataCell.setDecimalPlaces(lListDataCell.getDecimalPlaces());
															// take scaling factor over
															lFormulaDataCell.setScalingFactor(lListDataCell.getScalingFactor());
															//take result calculation over
															lFormulaDataCell.setResultCalculationBasedOnCalculatedValues(lListDataCell.isResultCalculationBasedOnCalculatedValues());
															lFormulaDataCell.setResultCalculation(lListDataCell.getResultCalculation());
														}
													}

													result = true;

													// With an including filter on the structure, the new
													// member is added to the selection so the filter
													// does not hide it. Excluding filters are left
													// alone, since a new member is not among the
													// excluded ones.
													if (CrCharacteristic.IsCharacteristicFiltered(lStructure) &&
														!CrCharacteristic.IsFilteredUsingExcluding(lStructure) &&
														lStructure.supportsSelectionState())
													{
														lStructure.getSelectionState().addMember(lStructureMember);
													}

													// Placement comes last, after the cells are
													// configured; its return value is not checked, so a
													// failed paste leaves the formula at its default
													// position.
													PlaceFormulaAfterMember(lCrCharacteristicMember, lStructureMember, crQueryView);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		private void CaptureUndoState(CrQueryView iQueryView)
		{
			if (iQueryView == null)
				return;

			// The undo record is bound to the query view by reference key, and Undo and Redo later
			// resolve the view through it.
			mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(iQueryView.RefKey);
			mUndoQueryViewStateChange.CaptureState();
		}

		/// <summary>
		/// Undoes command.
		/// </summary>
		/// <returns>True if undo was successful, otherwise false.</returns>
		public override bool Undo()
		{
			// No captured state means ExecuteCommand never reached a query view, so there is
			// nothing to restore.
			if (mUndoQueryViewStateChange == null)
				return false;

			var lResult = mUndoQueryViewStateChange.Undo();

			if (lResult)
			{
				mUndoQueryViewStateChange.GetQueryView().RaiseRedisplayNecessary();
			}

			return lResult;
		}

		/// <summary>
		/// Redoes command.
		/// </summary>
		/// <returns>True if redo was successful, otherwise false.</returns>
		public override bool Redo()
		{
			if (mUndoQueryViewStateChange == null)
				return false;

			var lResult = mUndoQueryViewStateChange.Redo();

			if (lResult)
			{
				mUndoQueryViewStateChange.GetQueryView().RaiseRedisplayNecessary();
			}

			return lResult;
		}
		#endregion

		#region Menu Handling

		/// <summary>
		/// Sets enabled, visible and VisibleInContextMenu.
		/// </summary>
		/// <param name="iCommandContext">The command context.</param>
		public override void UpdateVisibleState(CoCommandContext iCommandContext)
		{
			// Everything starts hidden and disabled, so each early return below leaves the command
			// unavailable.
			Enabled = false;
			Visible = false;
			VisibleInContextMenu = false;

			if (iCommandContext == null)
				return;

			if (iCommandContext.Views == null)
				return;

			if (iCommandContext.FirstView == null)
				return;

			//Can only add list calcs to the visible views after the selection field, so this must also be valid
			if (!SupportsListCalculation(iCommandContext))
			{
				return;
			}

			var lMembers = GetMembers(iCommandContext.Views);

			if (lMembers == null)
			{
				return;
			}

			if (lMembers.Count == 0)
			{
				return;
			}

			Visible = true;
			VisibleInContextMenu = true;

			// With several members selected, the command stays visible in the context menu but
			// disabled.
			if (lMembers.Count > 1)
			{
				//Multiple context menu have also to be visible
				//Disable because multi selection of values is not supported - also don't know yet how to edit all member
				//but still show command in context menu so that the user knows that this capability exists
				return;
			}

			var lMember = lMembers[0];

			//check if ALL members of the structure have a unique member text
			//So that ParseFormula won't throw an exception in MemberInput.cs
			if (!StructureHasUniqueMemberTexts(lMember))
			{
				return;
			}

			if (!SupportedByCoreFormulaImpl(lMember))
			{
				return;
			}

			// The cells found here decide both whether the command is enabled and which menu
			// entries are enabled and checked.
			var lDataCells = CrQueryView.GetDataCells(lMember, lMember.getQueryView());

			if (lDataCells == null)
			{
				return;
			}

			//Check if one of the dataCells which will be supported by DataServices will support at least a list calculation
			if (!AtLeastOneDetailCalculationSupported(lDataCells))
			{
				return;
			}

			//If all the conditions are met we can add the list calc!
			Enabled = true;

			UpdateValueList(lDataCells);
		}

		private void UpdateValueList(List<IQvDataCell> iDataCells)
		{
			if (iDataCells == null)
				return;

			// Every cell rewrites the state of all menu entries, so when several cells exist, the
			// last non-null one decides what is enabled and checked.
			foreach (var lDataCell in iDataCells)
			{
				if (lDataCell == null)
					continue;


				//capabilities of current detailcalculations (these settings determine the filter that is active right now)
				DataCell.DetailCalculation lCurrentDetailCalc = lDataCell.getDetailCalculation();
				IUnmodifiableList lSupportedCalcOps = lDataCell.getSupportedDetailCalculationOperators();

				// A cell without an operator list ends the update before the change event is
				// raised.
				if (lSupportedCalcOps == null)
					return;

				foreach (var lValue in Values)
				{
					//disable the valuetags which have not an supported OperatorValue for a detail calculation
					lValue.Enabled = lSupportedCalcOps.contains(lValue.Tag);
					lValue.IconID = -1;
					lValue.ToggleState = false;
					// The calculation already active on the cell is shown checked and with an
					// icon; all other entries are reset first.
					if (lValue.Tag.Equals(lCurrentDetailCalc))
					{
						lValue.IconID = 100;
						lValue.ToggleState = true;
					}
				}
			}

			//Toggle state of values changed, let application know
			OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
		}

		private bool AtLeastOneDetailCalculationSupported(List<IQvDataCell> iDataCells)
		{
			if (iDataCells == null)
				return false;

			// Null cells are skipped. Every other cell must support calculations and offer at
			// least one operator, or the result is false. An empty list gives true.
			foreach (var iDataCell in iDataCells)
			{
				if (iDataCell == null)
					continue;
				//capabilities of current detailcalculations (these settings determine the filter that is active right now)
				if (!iDataCell.supportsCalculations())
					return false;

				if (iDataCell.getSupportedDetailCalculationOperators().size() == 0)
					return false;
			}

			return true;
		}

		private bool SupportedByCoreFormulaImpl(IQvStructureMember iStructureMember)
		{

			if (iStructureMember == null)
				return false;


			// Both this check and StructureHasUniqueMemberTexts cast the member to
			// IQvCharacteristicMember, so the member must implement that interface.
			var lStructure = ((IQvCharacteristicMember)iStructureMember).getCharacteristic() as IQvStructure;

			if (lStructure == null)
				return false;

			var lFormulaCapabilities = lStructure.getFormulaCapabilities();
			if (lFormulaCapabilities == null)
				return false;

			// The member must be one that a new formula may reference in this structure.
			return lFormulaCapabilities.createFormulaMember().getSupportedMembers().contains(iStructureMember);
		}

		private bool StructureHasUniqueMemberTexts(IQvStructureMember iMember)
		{
			if (iMember == null)
				return false;


			var lStructure = ((IQvCharacteristicMember)iMember).getCharacteristic() as IQvStructure;

			if (lStructure == null)
				return false;

			return CrQvStructure.HasUniqueMemberTexts(lStructure, iMember);
		}

		private bool SupportsListCalculation(CoCommandContext iCommandContext)
		{
			if (iCommandContext == null)
				return false;

			if (iCommandContext.FirstView == null)
				return false;

			var lDataProvider = CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);

			if (lDataProvider == null)
				return false;

			if (lDataProvider.DataSourceInfo == null)
				return false;

			return true;
		}

		/// <summary>
		/// A single view that fails any check makes the whole selection return null, which hides
		/// the command. A view whose formula already carries a list calculation also returns null,
		/// so a list calculation is never built on top of another one.
		/// </summary>
		private List<IQvStructureMember> GetMembers(List<ICoSelectable> iViews)
		{
			if (iViews == null)
				return null;

			var lUniqueStructureMembers = new List<IQvStructureMember>();

			foreach (var lView in iViews)
			{
				var lCrQueryView = CrTypes.Instance.TryGetCrQueryView(lView.ModelObject);
				if (lCrQueryView == null)
					return null;

				var lQvCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(lView.ModelObject);
				if (lQvCharacteristic == null)
					return null;

				var lStructure = lQvCharacteristic.Characteristic as IQvStructure;

				if (lStructure == null)
					return null;

				if (!lStructure.hasCapacityForNewStructureMembers())
					return null;

				var lFormulaCapabilities = lStructure.getFormulaCapabilities();
				if (lFormulaCapabilities == null)
					return null;

				if (!lFormulaCapabilities.supportsNewFormulas())
					return null;

				var lCrMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(lView.ModelObject);
				if (lCrMember == null)
					return null;

				var lMember = lCrMember.CharacteristicMember as IQvStructureMember;
				if (lMember == null)
					return null;

				//Check if another formula was already created out of this member
				var lFormula = CrTypes.Instance.TryGetFormula(lView.ModelObject);
				if (lFormula != null
					&& CrQvFormula.HasListCalculation(lCrQueryView, lFormula))
				{
					return null;
				}

				lUniqueStructureMembers.Add(lMember);
			}

			return lUniqueStructureMembers;
		}

		/// <summary>
		/// All calculations are added here. UpdateVisibleState later enables only those that the
		/// selected cells support.
		/// </summary>
		protected override void CreateValueList()
		{
			//Create the values for the menu. Only those will be added that are supported. Since this command is context sensitive, this will again be checked later.
			Values.Add(new CoCommandValue(mTextMOVING_MIN, DataCell.DetailCalculation.MOVING_MIN));
			Values.Add(new CoCommandValue(mTextMOVING_MAX, DataCell.DetailCalculation.MOVING_MAX));
			Values.Add(new CoCommandValue(mTextSUM, DataCell.DetailCalculation.SUM));
			Values.Add(new CoCommandValue(mTextSUM_ROUNDED, DataCell.DetailCalculation.SUM_ROUNDED));
			Values.Add(new CoCommandValue(mTextCOUNTER, DataCell.DetailCalculation.COUNTER));
			Values.Add(new CoCommandValue(mTextCOUNTER_ONLY_NORMAL, DataCell.DetailCalculation.COUNTER_ONLY_NORMAL));
			Values.Add(new CoCommandValue(mTextMOVING_AVERAGE, DataCell.DetailCalculation.MOVING_AVERAGE));
			Values.Add(new CoCommandValue(mTextMOVING_AVERAGE_ONLY_NORMAL, DataCell.DetailCalculation.MOVING_AVERAGE_ONLY_NORMAL));
			Values.Add(new CoCommandValue(mTextRANK, DataCell.DetailCalculation.RANK));
			Values.Add(new CoCommandValue(mTextRANK_OLYMPIC, DataCell.DetailCalculation.RANK_OLYMPIC));
			Values.Add(new CoCommandValue(mTextNORMALIZE_GROUP_RESULT, DataCell.DetailCalculation.NORMALIZE_GROUP_RESULT));
			
		}

		#region QueryDesigner

		private IQvFormula CreateFormula(IQvStructure iStructure, IQvCharacteristicMember iMember)
		{
			IQvFormula lFormula = null;

			if (iStructure == null || !iStructure.hasCapacityForNewStructureMembers())
				return null;

			if (iMember != null)
			{
				var lFormulaCapabilities = iStructure.getFormulaCapabilities();

				// No null check on the capabilities here; the menu state only enables the command
				// when GetMembers found capabilities supporting new formulas.
				if (!lFormulaCapabilities.supportsNewFormulas())
					return null;

                string lFormulaInputString = CrFormulaMemberHelper.GetMemberInputString(iMember);

				// The member input string is quoted for the formula parser, e.g. Revenue becomes
				// 'Revenue'.
				string lFormulaString = string.Format("'{0}'", lFormulaInputString);

				//when sign reversal, create formula of member itself
				IQvStructureMember iMemberStruct = iMember as IQvStructureMember;
				if (iMemberStruct != null)
				{
					var lQueryView = iStructure.getQueryView();

					// With one structure, a sign reversal can be folded into the formula by
					// multiplying by -1. With several structures the user is only informed, and
					// the formula string stays unchanged.
					if (lQueryView.countStructures() == 1)
					{
						if (CrCommandCalcQuickCalc.MultiplyByMinusOneIfSignReversal(lQueryView, iMemberStruct, ref lFormulaString))
						{
							CrCommandCalcQuickCalc.InformUser_ReverseSign(true);
						}
					}
					else
					{
						if (CrCommandCalcQuickCalc.HasSignReversal(iMemberStruct))
						{
							// when detail calculation is reversing sign, we should not allow to create formula in multiple 
							// structures, we don't know which formula member is sign reversal
							CrCommandCalcQuickCalc.InformUser_ReverseSign(false);					
						}
					}
				}


				var lNewFormula = lFormulaCapabilities.createFormulaMember();
				// The formula is only added to the structure when its input string parses;
				// otherwise null is returned and ExecuteCommand stops after capturing undo state.
				if (lNewFormula.setInputString(lFormulaString))
				{
					var lTemplateElement = lNewFormula.getRootElement() as IQvFormulaCharacteristicMember;
					if (lTemplateElement != null)
					{
						var lMemberObj = lTemplateElement.getMember() as IQvStructureMember;
						// Parsing resolves by text, so it may pick a different member than the
						// selected one. Comparing names re-points the root element to the selected
						// member in that case.
						if (lMemberObj != null && !lMemberObj.getName().Equals(iMember.getName()))
						{
							lTemplateElement.setMember(iMember);
							lNewFormula.setRootElement(lTemplateElement);
						}
					}

					lFormulaCapabilities.getFormulaMembers().add(lNewFormula);
					lFormula = lNewFormula;
				}
			}

			return lFormula;
		}

		private bool PlaceFormulaAfterMember(CrQvCharacteristicMember iTargetMember, IQvStructureMember iSourceFormula, CrQueryView iQuery)
		{
			var lResult = false;

			if (iTargetMember != null && iSourceFormula != null && iQuery != null)
			{
				CoPasteInfo lPasteInfo = new CoPasteInfo()
				{
					TargetContext = CreateContextWithMember(iTargetMember),
					SourceContext = CreateFormulaCommandContext(iSourceFormula, iQuery),
					PastePosition = CoePastePosition.After
				};

				string lError = "";
				// The error text from Paste is not used.
				lResult = iTargetMember.Paste(lPasteInfo, CoePastePosition.After, ref lError);
			}

			return lResult;
		}

		private static CoCommandContext CreateContextWithMember(CrQvCharacteristicMember iTargetMember)
		{
			return CoCommandContext.CreateUntraceableCommandContext(iTargetMember);
		}

		private CoCommandContext CreateFormulaCommandContext(IQvStructureMember iFormula, CrQueryView iQuery)
		{
			CoCommandContext lContext = null;

			if (iFormula != null)
			{
				var lFormulaWrapper = (CrQvCharacteristicMember)iQuery.GetBicsWrapper(iFormula);

				if (lFormulaWrapper != null)
				{
					lContext = CoCommandContext.CreateUntraceableCommandContext(lFormulaWrapper);
				}
			}

			return lContext;
		}
		#endregion

		#region Command Processor Methods
		/// <summary>
		/// Clones the command
		/// </summary>
		/// <param name="iCommandContext">The command context.</param>
		/// <returns>The command base.</returns>
		public override CoCommandBase Clone(CoCommandContext iCommandContext)
		{
			// The localized texts are NonSerialized and copied here one by one, so the clone shows
			// the same captions without reloading them.
			CrCommandCalcListCalcNewMember lNewCmd = (CrCommandCalcListCalcNewMember)(base.Clone(iCommandContext));
			lNewCmd.mTextMOVING_MIN = mTextMOVING_MIN;
			lNewCmd.mTextMOVING_MAX = mTextMOVING_MAX;
			lNewCmd.mTextSUM = mTextSUM;
			lNewCmd.mTextSUM_ROUNDED = mTextSUM_ROUNDED;
			lNewCmd.mTextCOUNTER = mTextCOUNTER;
			lNewCmd.mTextCOUNTER_ONLY_NORMAL = mTextCOUNTER_ONLY_NORMAL;
			lNewCmd.mTextMOVING_AVERAGE = mTextMOVING_AVERAGE;
			lNewCmd.mTextMOVING_AVERAGE_ONLY_NORMAL = mTextMOVING_AVERAGE_ONLY_NORMAL;
			lNewCmd.mTextRANK = mTextRANK;
			lNewCmd.mTextRANK_OLYMPIC = mTextRANK_OLYMPIC;
			lNewCmd.mTextNORMALIZE_GROUP_RESULT = mTextNORMALIZE_GROUP_RESULT;
			return lNewCmd;
		}
		#endregion
	}
	#endregion
}
