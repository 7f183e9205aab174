/*
 * Restores query-view data-cell and related state from a state DOM by walking an IDomReader
 * cursor. Each parser expects the reader on a specific element, descends with firstChild, steps
 * through siblings with next, and returns with childrenCompleted, so the cursor ends at the level
 * where it started. parseDataCells finds each target cell with getDataCell and then hands the same
 * cursor to parseQvDataCell. readOrderedListObjectDetails matches list entries to DOM elements by
 * position and reports surplus entries. getHierarchy can build a missing transient hierarchy from
 * the selector's repository before resolving it.
 */
using System;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
	
	using DataCell = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell;
	using ICustomParameterContainerBase = dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase;
	using BicsProgrammErrorException = dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException;
	using IProviderTransientHierarchySupport = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchySupport;
	using ICharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic;
	using IInfoObjectMemberAccessor = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor;
	using IMdHierarchy = dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy;
	using ITransientHierarchy = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy;
	using ITransientHierarchyManager = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyManager;
	using ITransientHierarchyRepository = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyRepository;
	using IBlendedQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IBlendedQueryView;
	using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
	using IQueryViewInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal;
	using IQvAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis;
	using IQvAxisInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAxisInternal;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IQvDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell;
	using IQvStructureMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember;
	using IQvCurrencyTranslation = dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslation;
	using IQvCurrencyTranslationMode = dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslationMode;
	using IQvCurrencyTranslationSetting = dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslationSetting;
	using IQvTargetCurrency = dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvTargetCurrency;
	using IQvStructureFormula = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvStructureFormula;
	using ISelectorServiceDescriptionGeneric = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorServiceDescriptionGeneric;
	using SignPresentation = dramevel.ip.bi.@base.application.@base.SignPresentation;
	using IMessageProducer = dramevel.ip.bi.@base.application.message.IMessageProducer;
	using Level = dramevel.ip.bi.@base.application.message.Level;
	using IParameterList = dramevel.ip.bi.@base.parameter.IParameterList;
	using IDomReader = dramevel.ip.bi.@base.service.xml.IDomReader;
	using Exception = java.lang.Exception;
	using List = java.util.List;

	public partial class StateDomParser : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser
	{
		/// <summary>
		/// Returns false without moving the cursor when the current element is not
		/// CUSTOM_PARAMETERS. Otherwise it replaces every existing custom parameter and returns
		/// true, even when the element is empty.
		/// </summary>
		private bool parseCustomParameterContainer(ICustomParameterContainerBase parameterContainerBase, IDomReader reader, bool setDomChanged)
		{
			if (java.lang.String.instancehelper_equals("CUSTOM_PARAMETERS", reader.getName()))
			{
				// Clearing first means namespaces absent from the DOM do not survive from earlier
				// state.
				if (parameterContainerBase.getCustomParameters() != null)
				{
					parameterContainerBase.getCustomParameters().clear();
				}
				if (reader.hasChildren())
				{
					reader.firstChild();
					do
					{
						// Only NAMESPACE elements that have children are read. Other siblings, and
						// NAMESPACE elements without children, are skipped.
						if (reader.hasChildren() && java.lang.String.instancehelper_equals("NAMESPACE", reader.getName()))
						{
							string @namespace = reader.getAttributeString("value");
							// The parameter list is read from the first child of the NAMESPACE
							// element, so the cursor must descend before getParameterList.
							reader.firstChild();
							IParameterList paramList = reader.getParameterList();
							if (paramList != null)
							{
								parameterContainerBase.setCustomParameters(@namespace, paramList);
							}
							// Returns to the NAMESPACE level so that the enclosing next() moves on
							// to the following sibling.
							reader.childrenCompleted();
						}
					}while (reader.next());
					reader.childrenCompleted();
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// When local is true the name is looked up among the characteristic's transient
		/// hierarchies; otherwise it is looked up as a metadata hierarchy with the element's
		/// version attribute. The result can still be null when transient hierarchies are not
		/// supported.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy getHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic, IDomReader reader, bool domParser, string name, bool local)
		{
			string version = reader.getAttributeString("version");
			IMdHierarchy hierarchy;
			if (!local)
			{
				hierarchy = characteristic.getMdHierarchy(name, version);
			}
			else
			{
				hierarchy = characteristic.getTransientHierarchy(name);
			}
			// The fallback runs only if the lookup failed and the characteristic both reports and
			// implements transient-hierarchy support. If that fallback cannot find its source, the
			// method throws rather than returning null.
			if (hierarchy == null && characteristic.supportsTransientHierarchies() && characteristic is IProviderTransientHierarchySupport)
			{
				ITransientHierarchyRepository repo = ((ISelectorServiceDescriptionGeneric)characteristic.getSelector().getServiceDescription()).getTransientHierarchyRepository();
				if (repo != null)
				{
					string charNameTmp = null;
					// The characteristic attribute is optional. Without it the repository is
					// queried with a null characteristic name and only the hierarchy name.
					if (reader.hasAttribute("characteristic"))
					{
						charNameTmp = reader.getAttributeString("characteristic");
					}
					IDomReader readerRepo = repo.getTransientHierarchy(charNameTmp, name);
					if (readerRepo != null)
					{
						// The new hierarchy takes its name and text from the repository
						// definition, not from the reader's attributes, before
						// parseTransientHierarchy fills in its content.
						string hierarchyName = readerRepo.getAttributeString("name");
						string hierarchyText = readerRepo.getAttributeString("text");
						ITransientHierarchy nextTrH = characteristic.createTransientHierarchy(hierarchyName, hierarchyText);
						parseTransientHierarchy(nextTrH, readerRepo, domParser);
						((ITransientHierarchyManager)characteristic).addTransientHierarchy(nextTrH);
						((ITransientHierarchyManager)characteristic).addTransientHierarchy(nextTrH, false);
						// After registration the hierarchy is resolved again through
						// getMdHierarchy with the original name and version, even when local was
						// true.
						hierarchy = characteristic.getMdHierarchy(name, version);
					}
					else
					{
						BicsProgrammErrorException.fly();
						throw java.lang.Throwable.__unmap((System.Exception)new BicsProgrammErrorException("There is no definition for transient hierarchy in repository"));
					}
				}
				else
				{
					BicsProgrammErrorException.fly();
					throw java.lang.Throwable.__unmap((System.Exception)new BicsProgrammErrorException("There is no repository for transient hierarchies!"));
				}
			}
			return hierarchy;
		}

		/// <summary>
		/// The caller must pass a reader on an element with children, because firstChild is called
		/// without a hasChildren check. Axis names not found in getAxesExt, and axes that are not
		/// IQvAxisInternal, are skipped silently.
		/// </summary>
		private void parseAxes(IQueryViewInternal queryViewInternal, IDomReader reader, bool setDomChanged)
		{
			reader.firstChild();
			do
			{
				string axisName = reader.getAttributeString("name");
				if (axisName != null)
				{
					IQvAxis axis = (IQvAxis)queryViewInternal.getAxesExt().get(axisName);
					if (axis != null && axis is IQvAxisInternal)
					{
						parseQvAxis((IQvAxisInternal)axis, reader, setDomChanged);
					}
				}
			}while (reader.next());
			reader.childrenCompleted();
		}

		/// <summary>
		/// The previous size is recorded first, because readOrderedListObjectDetails may shrink the
		/// list in place.
		/// </summary>
		private void parseDrillOperations(IQueryViewInternal queryViewInternal, IDomReader reader, bool setDomChanged)
		{
			int size = queryViewInternal.getDrillOperations().size();
			readOrderedListObjectDetails(reader, setDomChanged, "DRILL_OPERATION", queryViewInternal.getDrillOperations());
			// A change notification is sent only when the list shrank and setDomChanged is false.
			// For example, 3 drill operations before and 1 after triggers
			// notifyChangedDrillOperations; an equal or larger count does not.
			if (!setDomChanged && queryViewInternal.getDrillOperations().size() < size)
			{
				queryViewInternal.notifyChangedDrillOperations();
			}
		}

		/// <summary>
		/// Only the first SELECTION child is parsed. The break skips any later siblings, and
		/// childrenCompleted still returns the cursor to this element.
		/// </summary>
		private void parseVisualSelectionStateForResultSet(IQueryView queryView, IDomReader reader, bool setDomChanged)
		{
			if (reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					if (java.lang.String.instancehelper_equals("SELECTION", reader.getName()))
					{
						parseSelection(queryView.getVisualSelectionStateForResultSet(), reader, setDomChanged);
						break;
					}
				}
				while (reader.next());
				reader.childrenCompleted();
			}
		}

		/// <summary>
		/// Collects the target currency and default-translation flag from the children first, then
		/// applies them to a fresh translation for the mode named by the mode attribute. Always
		/// returns true.
		/// </summary>
		private bool parseQvCurrencyTranslationSetting(IQvCurrencyTranslationSetting currTransSetting, IDomReader reader, bool setDomChanged)
		{
			IQvCurrencyTranslationMode mode = currTransSetting.getTranslationMode(reader.getAttributeString("mode"));
			string targetCurrencyName = null;
			// Stored as 1 or 0. It stays 1 when no APPLY_DEFAULT_TRANSLATION child exists, so
			// default translation is enabled unless the DOM says otherwise.
			int applyDefaultTranslation = 1;
			if (reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					string childName = reader.getName();
					if (java.lang.String.instancehelper_equals("TARGET_CURRENCY", childName))
					{
						targetCurrencyName = reader.getAttributeString("name");
					}
					else
					{
						if (java.lang.String.instancehelper_equals("APPLY_DEFAULT_TRANSLATION", childName))
						{
							applyDefaultTranslation = reader.getBoolean() ? 1 : 0;
						}
					}
				}while (reader.next());
				reader.childrenCompleted();
			}
			if (mode != null)
			{
				IQvCurrencyTranslation translation = mode.createTranslation();
				if (targetCurrencyName != null)
				{
					IQvTargetCurrency targetCurrency = currTransSetting.getCurrency(targetCurrencyName);
					// A named target currency is applied only to modes without a fixed target
					// currency. Otherwise the mode's own currency wins and the DOM value is
					// ignored.
					if (!mode.hasFixTargetCurrency())
					{
						translation.setTargetCurrency(targetCurrency);
					}
				}
				currTransSetting.setTranslation(translation);
			}
			else
			{
				// An unknown or missing mode name clears any existing translation.
				currTransSetting.setTranslation(null);
			}
			if (currTransSetting.supportsDefaultTranslation())
			{
				currTransSetting.setApplyDefaultTranslation(0 < applyDefaultTranslation);
			}
			return true;
		}

		/// <summary>
		/// Sign and zero presentation are read from attributes on the enclosing element and change
		/// only when the attribute resolves to a known value. Each DATA_CELL child that has
		/// children then updates one data cell.
		/// </summary>
		private void parseDataCells(IQueryView queryView, IDomReader reader, bool setDomChanged)
		{
			SignPresentation presentation = SignPresentation.get(reader.getAttributeString("signPresentation"));
			if (presentation != null)
			{
				queryView.setSignPresentation(presentation);
			}
			DataCell.ZeroPresentation zeroPresentation = DataCell.ZeroPresentation.get(reader.getAttributeString("zeroPresentation"));
			if (zeroPresentation != null)
			{
				// For CUSTOM_STRING the query view receives the text from
				// zeroPresentationCustomString instead of the enum value.
				if (DataCell.ZeroPresentation.CUSTOM_STRING.Equals(zeroPresentation))
				{
					queryView.setZeroPresentation(reader.getAttributeString("zeroPresentationCustomString"));
				}
				else
				{
					queryView.setZeroPresentation(zeroPresentation);
				}
			}
			if (reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					if (java.lang.String.instancehelper_equals("DATA_CELL", reader.getName()) && reader.hasChildren())
					{
						// The cursor descends into DATA_CELL before getDataCell, so getDataCell
						// and parseQvDataCell both start at its first child.
						reader.firstChild();
						IQvDataCell dataCell = getDataCell(queryView, reader);
						if (dataCell != null)
						{
							parseQvDataCell(dataCell, reader, setDomChanged);
						}
						// childrenCompleted is called here even when no cell matched; getDataCell
						// has already moved the cursor within this child level.
						reader.childrenCompleted();
					}
				}while (reader.next());
				reader.childrenCompleted();
			}
		}

		/// <summary>
		/// Sets preserve-members from a PRESERVE_MEMBERS child and ignores all other children. The
		/// returned value is always false.
		/// </summary>
		private bool parseBlendSpecification(IBlendedQueryView blendedQueryView, IDomReader reader, bool setDomChanged)
		{
			bool returnValue = false;
			if (reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					string childName = reader.getName();
					if (java.lang.String.instancehelper_equals("PRESERVE_MEMBERS", childName))
					{
						blendedQueryView.setPreserveMembers(reader.getBoolean());
					}
				}while (reader.next());
				reader.childrenCompleted();
			}
			return returnValue;
		}

		/// <summary>
		/// Matches DOM elements named domListElement to list entries by position. An existing entry
		/// at the current index is updated in place; otherwise a new instance is created. For
		/// DRILL_OPERATION every element is matched by position; for other lists an element whose
		/// name attribute is not found in the list always creates a new instance. Example: 3
		/// entries and 2 matching elements update indices 0 and 1 and report index 2 as not listed.
		/// </summary>
		private void readOrderedListObjectDetails(IDomReader reader, bool setDomChanged, string domListElement, dramevel.ip.bi.@base.application.@base.IUnmodifiableList unmodifiableList)
		{
			// The list must also implement IStateDomListExtension, or this cast throws.
			IStateDomListExtension stateDomListExtension = (IStateDomListExtension)unmodifiableList;
			int listIndex = 0;
			if (reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					if (java.lang.String.instancehelper_equals(domListElement, reader.getName()))
					{
						if (java.lang.String.instancehelper_equalsIgnoreCase(domListElement, "DRILL_OPERATION") || unmodifiableList.get(reader.getAttributeString("name")) != null)
						{
							if (unmodifiableList.size() > listIndex)
							{
								stateDomListExtension.setStateFromDom(listIndex, this, reader, setDomChanged);
							}
							else
							{
								stateDomListExtension.createInstance("", this, reader, setDomChanged);
							}
						}
						else
						{
							stateDomListExtension.createInstance("", this, reader, setDomChanged);
						}
						// The index advances for every matching element, whether it updated an
						// entry or created one.
						listIndex++;
					}
				}while (reader.next());
				reader.childrenCompleted();
			}
			// Entries at or beyond the number of matched elements are reported from the end
			// backwards, so lower indices are visited after higher ones.
			for (int i = unmodifiableList.size() - 1; i >= listIndex; i--)
			{
				stateDomListExtension.objectNotListedInDom(unmodifiableList.get(i), setDomChanged);
			}
		}

		/// <summary>
		/// Resolves the data cell addressed by the current element. The cell is identified by up to
		/// two structure members listed under MEMBERS: the first match fills member1 and each later
		/// match overwrites member2. Returns null when nothing addresses a cell.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getDataCell(IQueryView queryView, IDomReader reader)
		{
			queryView.getDataCells();
			int noOfMembers = 0;
			// This branch applies only when the cursor sits on a DATA_CELL element itself. It
			// looks for a MEMBERS child and gives up, back at the DATA_CELL level, when there is
			// none.
			if (java.lang.String.instancehelper_equals("DATA_CELL", reader.getName()) && reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					if (java.lang.String.instancehelper_equals("MEMBERS", reader.getName()))
					{
						noOfMembers = 1;
						break;
					}
				}while (reader.next());
				if (noOfMembers == 0)
				{
					reader.childrenCompleted();
					return null;
				}
			}
			IQvStructureMember member1 = null;
			IQvStructureMember member2 = null;
			// When called from parseDataCells the cursor is on the first child of DATA_CELL, so
			// this check succeeds only when MEMBERS is that first child.
			if (java.lang.String.instancehelper_equals("MEMBERS", reader.getName()) && reader.hasChildren())
			{
				reader.firstChild();
				do
				{
					if (java.lang.String.instancehelper_equals("MEMBER", reader.getName()))
					{
						string charName = reader.getAttributeString("characteristic");
						if (charName != null)
						{
							IQvCharacteristic characteristic = queryView.getCharacteristic(charName);
							// Members are taken only from characteristics that are structures;
							// MEMBER elements naming other characteristics are ignored.
							if (characteristic != null && characteristic is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure)
							{
								dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure structure = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure)characteristic;
								if (member1 == null)
								{
									member1 = structure.getMember(reader.getAttributeString("name"));
								}
								else
								{
									member2 = structure.getMember(reader.getAttributeString("name"));
								}
							}
						}
					}
				}while (reader.next());
				reader.childrenCompleted();
				// Returning to the MEMBERS level and stepping past it leaves the cursor on the
				// next property element, which parseQvDataCell then reads first.
				reader.next();
				if (0 < noOfMembers)
				{
					reader.childrenCompleted();
				}
				return queryView.getDataCell(member1, member2);
			}
			// Without MEMBERS, a cell can still be found when the view has no structures and
			// exactly one data cell; that single cell is returned.
			if (queryView.countStructures() == 0 && queryView.getDataCells().size() == 1)
			{
				return (IQvDataCell)queryView.getDataCells().get(0);
			}
			return null;
		}

		/// <summary>
		/// Applies each sibling element, starting at the current cursor position, to the data cell;
		/// unknown element names are skipped. Always returns true.
		/// </summary>
		private bool parseQvDataCell(IQvDataCell queryViewDataCell, IDomReader reader, bool setDomChanged)
		{
			bool returnValue = true;
			do
			{
				string childName = reader.getName();
				if (java.lang.String.instancehelper_equals(childName, "DECIMALS"))
				{
					queryViewDataCell.setDecimalPlaces((int)reader.getInt());
				}
				else if (java.lang.String.instancehelper_equals(childName, "SCALING_FACTOR"))
				{
					// The stored value may be either an exponent or a power of ten. Values above 9
					// are turned into the exponent of the largest power of ten they reach: 1000
					// and 2500 both become 3, and 1000000000 or more becomes 9. Values of 9 or
					// below are passed on unchanged.
					int scalingFactor = (int)reader.getInt();
					if (9 < scalingFactor)
					{
						if (1000000000 <= scalingFactor)
						{
							scalingFactor = 9;
						}
						else if (100000000 <= scalingFactor)
						{
							scalingFactor = 8;
						}
						else if (10000000 <= scalingFactor)
						{
							scalingFactor = 7;
						}
						else if (1000000 <= scalingFactor)
						{
							scalingFactor = 6;
						}
						else if (100000 <= scalingFactor)
						{
							scalingFactor = 5;
						}
						else if (10000 <= scalingFactor)
						{
							scalingFactor = 4;
						}
						else if (1000 <= scalingFactor)
						{
							scalingFactor = 3;
						}
						else if (100 <= scalingFactor)
						{
							scalingFactor = 2;
						}
						else if (10 <= scalingFactor)
						{
							scalingFactor = 1;
						}
					}
					queryViewDataCell.setScalingFactor(scalingFactor);
				}
				else if (java.lang.String.instancehelper_equals(childName, "DISAGGR_MODE"))
				{
					DataCell.DisAggregationMode disaggrMode = null;
					// Only 1 (value) and 2 (difference) are mapped; any other number leaves the
					// current disaggregation mode unchanged.
					if (reader.getInt() == 1)
					{
						disaggrMode = DataCell.DisAggregationMode.DisAggregationValue;
					}
					else if (reader.getInt() == 2)
					{
						disaggrMode = DataCell.DisAggregationMode.DisAggregationDifference;
					}
					if (disaggrMode != null)
					{
						queryViewDataCell.setDisaggregationMode(disaggrMode);
					}
				}
				else if (java.lang.String.instancehelper_equals(childName, "DISAGGR_KID") && !java.lang.String.instancehelper_isEmpty("DISAGGR_KID"))
				{
					// The value is a 1-based index into the members of the view's first structure.
					// For example, 2 selects the member at position 1, and the kid is the data
					// cell whose string form equals that member's, ignoring case. Zero or negative
					// values are ignored, and any exception during the lookup leaves the kid
					// unchanged.
					int datacellId = (int)reader.getInt();
					if (0 < datacellId)
					{
						try
						{
							IQvStructureMember mem = (IQvStructureMember)((IInfoObjectMemberAccessor)queryViewDataCell.getQueryView().getStructure(0)).getMembers().get((int)reader.getInt() - 1);
							int noOfDataCells = queryViewDataCell.getQueryView().getDataCells().size();
							for (int cellIndex = 0; cellIndex < noOfDataCells; cellIndex++)
							{
								if (java.lang.String.instancehelper_equalsIgnoreCase(queryViewDataCell.getQueryView().getDataCells().get(cellIndex).ToString(), mem.ToString()))
								{
									queryViewDataCell.setDisaggregationKid((IQvDataCell)queryViewDataCell.getQueryView().getDataCells().get(cellIndex));
								}
							}
						}
						catch (System.Exception)
						{
						}
					}
				}
				else if (java.lang.String.instancehelper_equals(childName, "EMPHASIZED"))
				{
					queryViewDataCell.setEmphasized(reader.getBoolean());
				}
				else if (java.lang.String.instancehelper_equals(childName, "APPLY_DETAIL_CALCULATION_TO_RESULTS"))
				{
					queryViewDataCell.setApplyDetailCalculationToResults(reader.getBoolean());
				}
				else if (java.lang.String.instancehelper_equals(childName, "CUMULATION"))
				{
					queryViewDataCell.setCumulation(reader.getBoolean());
				}
				else if (java.lang.String.instancehelper_equals(childName, "DETAIL_CALCULATION_DIRECTION"))
				{
					queryViewDataCell.setDetailCalculationDirection(DataCell.CalculationDirection.get(reader.getString()));
				}
				else if (java.lang.String.instancehelper_equals(childName, "RESULT_CALCULATION"))
				{
					queryViewDataCell.setResultCalculation(DataCell.ResultCalculation.get(reader.getString()));
				}
				else if (java.lang.String.instancehelper_equals(childName, "APPLY_FORMER_DETAIL_CALCULATION_TO_RESULTS"))
				{
					queryViewDataCell.setResultCalculationBasedOnCalculatedValues(reader.getBoolean());
				}
				else if (java.lang.String.instancehelper_equals(childName, "DETAIL_CALCULATION"))
				{
					queryViewDataCell.setDetailCalculation(DataCell.DetailCalculation.get(reader.getString()));
				}
				else if (java.lang.String.instancehelper_equals(childName, "SIGN_REVERSAL"))
				{
					// Converted to 1 or 0 and back, so the effect is to pass the boolean through.
					int reversal = reader.getBoolean() ? 1 : 0;
					queryViewDataCell.setSignReversal(0 < reversal);
				}
				else if (java.lang.String.instancehelper_equals(childName, "CUSTOM_PARAMETERS"))
				{
					if (queryViewDataCell is ICustomParameterContainerBase)
					{
						ICustomParameterContainerBase parameterContainerBase = (ICustomParameterContainerBase)queryViewDataCell;
						// The parameters are parsed only if a container already exists or the DOM
						// supplies children. An empty element therefore leaves a cell without a
						// container untouched, but clears one that has a container.
						if (parameterContainerBase.getCustomParameterContainer() != null || reader.hasChildren())
						{
							parseCustomParameterContainer(parameterContainerBase, reader, setDomChanged);
						}
					}
				}
				else if (java.lang.String.instancehelper_equals(childName, "EXCEPTION_AGGREGATION"))
				{
					if (queryViewDataCell.supportsExceptionAggregation())
					{
						if (reader.hasAttribute("mode"))
						{
							string amname = reader.getAttributeString("mode");
							// An empty mode attribute clears the exception aggregation mode. A
							// non-empty name is looked up among the supported modes, and if
							// nothing matches the current mode stays.
							if (java.lang.String.instancehelper_length(amname) == 0)
							{
								queryViewDataCell.setExceptionAggregationMode(null);
							}
							else
							{
								java.util.Iterator modes = queryViewDataCell.getSupportedExceptionAggregationModes().iterator();
								while (modes.hasNext())
								{
									DataCell.AggregationMode am = (DataCell.AggregationMode)modes.next();
									if (java.lang.String.instancehelper_equals(am.getName(), amname))
									{
										queryViewDataCell.setExceptionAggregationMode(am);
										break;
									}
								}
							}
						}
						if (reader.hasChildren())
						{
							reader.firstChild();
							do
							{
								if (java.lang.String.instancehelper_equals("CHARACTERISTICS", reader.getName()))
								{
									// The characteristic list is rebuilt from scratch. Each
									// CHARACTERISTIC element's text is resolved through the query
									// view and the result is added as returned.
									queryViewDataCell.getExceptionAggregationCharacteristics().clear();
									if (reader.hasChildren())
									{
										reader.firstChild();
										do
										{
											if (java.lang.String.instancehelper_equals("CHARACTERISTIC", reader.getName()))
											{
												string charName = reader.getString();
												IQvCharacteristic characteristic = queryViewDataCell.getQueryView().getCharacteristic(charName);
												queryViewDataCell.getExceptionAggregationCharacteristics().add(characteristic);
											}
										}while (reader.next());
										reader.childrenCompleted();
									}
								}
							}
							while (reader.next());
							reader.childrenCompleted();
						}
					}
					else if (queryViewDataCell.getStructureMember(0) is IQvStructureFormula)
					{
						IQvStructureFormula formula = (IQvStructureFormula)queryViewDataCell.getStructureMember(0);
						((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure)formula.getInfoObject()).getFormulaCapabilities().removeFormula(formula, true);
						((IMessageProducer)queryViewDataCell.getSelector().getMessageManagerBase()).addMessage(Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(StateDomParser).TypeHandle), "exception_aggregation_not_supported", new string[]{formula.getName()});
					}
				}
			}while (reader.next());
			return returnValue;
		}
	}
}
