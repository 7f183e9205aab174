/*
 * Keeps a formula member of a query-view structure as a tree of formula elements and mirrors it to
 * a server through remote function calls. Local edits (root element, text, name, and STATE_CHANGED
 * events from the root element) mark the formula changed and raise STATE_CHANGED again.
 * synchronizeServerState then either removes the member from the server or sends its definition
 * through notifyServer when the formula is new and complete or has changed. A batched path fills a
 * caller's request in setRfcValues and takes the reply in setFormulaValues or isSynchronized. The
 * sid, isChanged, syncInProgress and availableOnServer fields are shared by all these paths and
 * decide whether each one acts.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.restriction;
using dramevel.ip.bi.bics.dataaccess.resource.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.environment;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.formula
{


using QvFormula = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula;


public class ProviderQvFormula : EventSource, IProviderQvFormula, IProviderQvStructureMember, IBIProviderObject, IEventListener, IProviderQvFormulaSupportedMembersSupport, IProviderPresentationMemberSupport
{

	private bool isCheck = false;

	private bool checkPending = false;

	/// <summary>
	/// Owning structure; supplies the structure id, the session anchor, the query view whose data
	/// cells are updated, and the sibling members.
	/// </summary>
	private ProviderQvStructure structure;

	private IRfcProxy rfcProxy;

	/// <summary>
	/// True after a successful add or batched sync and false after removal; synchronizeServerState
	/// sends a remove call only while it is true.
	/// </summary>
	private bool availableOnServer = false;

	/// <summary>
	/// Server-assigned member id; 0 means the formula has no member on the server yet.
	/// </summary>
	private int sid;

	/// <summary>
	/// Set by local edits and root-element events so the formula is sent again even when sid is
	/// non-zero; cleared by the batched sync paths and by a failed completeness check.
	/// </summary>
	private bool isChanged = false;

	private ProviderQvFormulaElement rootElement;

	/// <summary>
	/// Guards notifyServer against reentry. setFormulaValues and isSynchronized set it to true
	/// without clearing it; while it is true notifyServer returns false, and isSynchronized returns
	/// true if nothing has changed.
	/// </summary>
	private bool syncInProgress = false;

	private string description;

	private string name;

	/// <summary>
	/// One-shot flag set by refresh so that the next isSynchronized call returns false.
	/// </summary>
	private bool syncForRefresh = false;



	/// <summary>
	/// Returns true when nothing had to be sent or the removal ran; otherwise returns the result of
	/// the add call, which also becomes availableOnServer.
	/// </summary>
	public virtual bool synchronizeServerState(bool remove)
	{
		int removing = remove ? 1 : 0;
		IRfcFunction iRfcFunction;
		IRfcStructure importingParameters;
		if (removing != 0)
		{
			// A formula that never reached the server needs no remove call, but removal still
			// reports success.
			if (availableOnServer)
			{
				iRfcFunction = rfcProxy.createFunctionWithoutGracefulFailure("BICS_PROV_REM_STRUCTURE_MEMBER");
				importingParameters = iRfcFunction.getImportingParameters();
				importingParameters.set("I_STRUCTURE_ID", ((IObjectExt)structure).getId());
				importingParameters.set("I_MEMBER_ID", (int)this.sid);
				iRfcFunction.execute();
				// Resetting sid makes a later add create a new member instead of addressing the
				// removed one.
				this.sid = 0;
				availableOnServer = false;
			}
			return true;
		}
		// The completeness check runs before the test below and can clear isChanged, so a changed
		// but incomplete formula is not sent.
		int complete = checkFormulaPartCompleteness() ? 1 : 0;
		// Reads as (sid == 0 && complete) || isChanged. Example: sid 0 and incomplete with no
		// change returns true without a call, while sid 42 with isChanged set sends again.
		if ((int)this.sid == 0 && complete != 0 || isChanged)
		{
			availableOnServer = notifyServer(false);
			return availableOnServer;
		}
		return true;
	}

	public virtual void setChanged()
	{
		isChanged = true;
	}

	/// <summary>
	/// Checks the root and, when the root is an operator, each of its direct operands; deeper
	/// levels are not visited. A null root passes, because null is not a characteristic member.
	/// </summary>
	private bool checkFormulaPartCompleteness()
	{
        if (!(this.rootElement is IProviderQvFormulaOperator))
        {
            return this.checkFormulaElementCompleteness((object)this.rootElement);
        }
        else
        {
            Iterator iterator = ((List)((ProviderQvFormulaOperator)(object)this.rootElement).getOperands()).iterator();
            while (iterator.hasNext())
            {
                object operand = iterator.next();
                if (!this.checkFormulaElementCompleteness(operand))
                {
                    return false;
                }
            }
            return true;
        }
	}

	/// <summary>
	/// Sends the whole definition to the add function. In check mode it only reads E_FORMULA_OK;
	/// otherwise it also stores the new sid, updates the data cells and sets availableOnServer.
	/// Returns false for a null root, a reentrant call, a failed execute or a formula the server
	/// rejects.
	/// </summary>
	private bool notifyServer(bool checkOnly)
	{
		int onlyCheck = checkOnly ? 1 : 0;
		if (rootElement == null || syncInProgress)
		{
			return false;
		}
		// Every return path below resets this guard.
		syncInProgress = true;
		IRfcFunction iRfcFunction = this.rfcProxy.createFunctionWithoutGracefulFailure("BICS_PROV_ADD_STRUCTURE_MEMBER");
		IRfcStructure importingParameters = iRfcFunction.getImportingParameters();
		importingParameters.set("I_STRUCTURE_ID", ((IObjectExt)this.structure).getId());
		// Check mode sends member id 0 with I_CHECK set, so the server validates the formula
		// without targeting the existing member.
		importingParameters.set("I_MEMBER_ID", onlyCheck == 0 ? this.sid : 0);
		importingParameters.set("I_CHECK", onlyCheck != 0);
		importingParameters.set("I_FORMULA_DESCRIPTION", this.description);
		// Subclasses that report an alternative name send it in place of the technical name.
		importingParameters.set("I_FORMULA_NAME", !this.hasAlternativeName() ? this.name : getAlternativeName());
		IRfcStructure tablesParameters = iRfcFunction.getTablesParameters();
		IRfcTable table = tablesParameters.getTable("I_T_DEFINITION");
		// The root element writes itself and its sub-elements as rows into the definition table.
		this.rootElement.addDefinition(table, 0);
		// A non-null result from execute is treated as failure; the flags stay as they were apart
		// from the guard.
		if (iRfcFunction.execute() != null)
		{
			this.syncInProgress = false;
			return false;
		}
		IRfcStructure exportingParameters = iRfcFunction.getExportingParameters();
		if (exportingParameters.getBoolean("E_FORMULA_OK"))
		{
			if (onlyCheck == 0)
			{
				this.sid = exportingParameters.getInt("E_MEMBER_ID");
				ProviderQueryView queryViewForFormulas = this.structure.getQueryViewForFormulas();
				List dataCells = queryViewForFormulas.getDataCells();
				// Each returned cell row updates the existing data cell with the same ID, or is
				// appended as a new data cell.
				IRfcTable table2 = tablesParameters.getTable("E_T_DATA_CELLS");
				table2.firstRow();
				int i = 0;
				int size = ((List)table2).size();
				while (i < size)
				{
					ProviderQvDataCell dataCellByKid = queryViewForFormulas.getDataCellByKid(((IRfcStructure)table2).getInt("ID"));
					if (dataCellByKid != null)
					{
						dataCellByKid.updateMetaData(table2);
					}
					else
					{
						dataCells.add(new ProviderQvDataCell(table2, queryViewForFormulas));
					}
					table2.nextRow();
					i++;
				}
				availableOnServer = true;
			}
			syncInProgress = false;
			return true;
		}
		syncInProgress = false;
		return false;
	}

	/// <summary>
	/// Only characteristic-member elements can fail: a literal member, a restriction whose id is
	/// still 0, or no member at all. Failing also clears isChanged, which stops
	/// synchronizeServerState and setRfcValues from sending the incomplete formula.
	/// </summary>
	private bool checkFormulaElementCompleteness(object element)
	{
		if (element is IProviderQvFormulaCharacteristicMember)
		{
			IProviderQvFormulaCharacteristicMember providerQvFormulaCharacteristicMember = (IProviderQvFormulaCharacteristicMember)element;
			if (providerQvFormulaCharacteristicMember.getMember() is IProviderLiteralMember)
			{
				isChanged = false;
				return false;
			}
			if (providerQvFormulaCharacteristicMember.getMember() is IProviderQvRestriction)
			{
				if (((ProviderQvRestriction)providerQvFormulaCharacteristicMember.getMember()).getId() == 0)
				{
					isChanged = false;
					return false;
				}
			}
			else if (providerQvFormulaCharacteristicMember.getMember() == null)
			{
				isChanged = false;
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// With false here, getAlternativeName is never used by these sync paths unless a subclass
	/// overrides both methods.
	/// </summary>
	public virtual bool hasAlternativeName()
	{
		return false;
	}

	public virtual string getAlternativeName()
	{
		return null;
	}

	public sealed override ISessionAnchor getSessionAnchor()
	{
		return structure.getServiceBase().getSessionAnchor();
	}

	public virtual int getId()
	{
		return (int)this.sid;
	}

	public virtual string getText()
	{
		return this.description;
	}

	/// <summary>
	/// A key presentation yields the technical name; any other presentation yields the description.
	/// </summary>
	public virtual string getValue(Presentation presentation)
	{
		if (presentation.isKeyPresentation())
		{
            return this.name;
		}
		return getText();
	}

	public virtual string getName()
	{
		return this.name;
	}

	/// <summary>
	/// The root element starts out null, so notifyServer refuses to send until setRootElement is
	/// called.
	/// </summary>
	public ProviderQvFormula(IRfcProxy rfcProxy, ProviderQvStructure structure)
	{
        this.structure = structure;
        this.rfcProxy = rfcProxy;
    }

	public virtual Date getDate()
	{
		// A formula member carries no scalar value of its own, so this and the other typed
		// accessors throw.
		throw new UnsupportedOperationException();
	}

	public virtual double getDouble()
	{
		throw new UnsupportedOperationException();
	}

	public virtual IProviderInfoObject getInfoObject()
	{
		return this.structure;
	}

	public virtual int getInt()
	{
		throw new UnsupportedOperationException();
	}

	public virtual long getLong()
	{
		throw new UnsupportedOperationException();
	}

	public virtual long getTimeSpan()
	{
		throw new UnsupportedOperationException();
	}

	public virtual bool getBoolean()
	{
		throw new UnsupportedOperationException();
	}

	public virtual MemberType getType()
	{
        return MemberType.FORMULA;
	}

	/// <summary>
	/// The new element is not attached to this formula; the caller has to put it into the tree, for
	/// example through setRootElement or an operator's operands.
	/// </summary>
	public virtual IProviderQvFormulaElement createFormulaElement(QvFormula.FormulaElementType type)
	{
		if (type.Equals(QvFormula.FormulaElementType.NUMBER))
		{
			return new ProviderQvFormulaConstant(getSessionAnchor());
		}
		if (type.Equals(QvFormula.FormulaElementType.OPERATOR))
		{
			return new ProviderQvFormulaOperator(getSessionAnchor());
		}
		if (type.Equals(QvFormula.FormulaElementType.CHARACTERISTIC_MEMBER))
		{
			return new ProviderQvFormulaStructureMember(getSessionAnchor());
		}
		// Any element type other than the three above is rejected here.
		throw new UnsupportedOperationException(new StringBuilder().append("Invalid formula element type: ").append(type.getName()).ToString());
	}

	public virtual IProviderQvFormulaElement getRootElement()
	{
		return this.rootElement;
	}

	public virtual ValueType getValueType()
	{
		return ValueType.DOUBLE;
	}

	/// <summary>
	/// Always ends in a server check-mode call. With the dynamic-formula capability, it scans a
	/// root operator's operands up to the first structure-member operand whose member is a formula.
	/// If that formula has id 0, the structure first mass-adds its formulas so the reference has a
	/// server id before the check.
	/// </summary>
	public virtual bool isValid()
	{
		int hasNewFormula = 0;
		if (this.structure.getServiceBase().getSystemDescription().getCapabilityService().isSupported(BWProviderCapability.LOCAL_DYN_FOMRULA_SYNC))
		{
			if (rootElement is ProviderQvFormulaOperator)
			{
				Iterator iterator = ((List)((ProviderQvFormulaOperator)(object)rootElement).getOperands()).iterator();
				while (iterator.hasNext())
				{
					object current = iterator.next();
					if (current is ProviderQvFormulaStructureMember)
					{
						object member = ((ProviderQvFormulaStructureMember)current).getMember();
						if (member is ProviderQvFormula)
						{
							ProviderQvFormula providerQvFormula = (ProviderQvFormula)((ProviderQvFormulaStructureMember)current).getMember();
							if (providerQvFormula.getId() == 0)
							{
								hasNewFormula = 1;
							}
							// The scan stops at the first formula operand whether or not it is
							// new.
							break;
						}
					}
				}
				if (hasNewFormula != 0)
				{
					this.structure.executeMassAddFormulas();
					return notifyServer(true);
				}
			}
			return notifyServer(true);
		}
		return notifyServer(true);
	}

	/// <summary>
	/// Sends the full definition again and makes the next isSynchronized call report false once.
	/// </summary>
	public virtual bool refresh()
	{
		syncForRefresh = true;
		return notifyServer(false);
	}

	public virtual void setRootElement(IProviderQvFormulaElement element)
	{
		// Setting the same element again is a no-op and raises no event.
		if (element != rootElement)
		{
			if (rootElement != null)
			{
				// Moving the listener from the old root to the new one means only the current
				// tree's changes reach onEvent.
				rootElement.unregisterEventListener(EventTypes.STATE_CHANGED, this);
			}
			rootElement = (ProviderQvFormulaElement)element;
			if (rootElement != null)
			{
				rootElement.registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			isChanged = true;
			raiseEvent(EventTypes.STATE_CHANGED);
		}
	}

	public virtual void setText(string description)
	{
		this.description = description;
		raiseEvent(EventTypes.STATE_CHANGED);
	}

	public virtual void setValueType(ValueType valueType)
	{
		// The value type is fixed to DOUBLE; any other type throws, and DOUBLE itself changes
		// nothing.
		if (valueType != ValueType.DOUBLE)
		{
			throw new UnsupportedOperationException(new StringBuilder().append("Invalid value type: ").append(valueType.getName()).ToString());
		}
	}

    /// <summary>
    /// Any event from the root element marks the formula changed and forwards STATE_CHANGED to this
    /// formula's own listeners.
    /// </summary>
    public virtual void onEvent(IEvent @event)
	{
		isChanged = true;
		raiseEvent(EventTypes.STATE_CHANGED);
	}

	public virtual void setName(string name)
	{
		this.name = name;
		raiseEvent(EventTypes.STATE_CHANGED);
	}

	public virtual string getValue(Presentation presentation, PresentationType presentationType)
	{
		return getValue(presentation);
	}

	public override int hashCode()
	{
		// Depends on the name, so the name must be set before the formula is hashed or placed in a
		// hashed collection.
		return getName().GetHashCode();
	}

	public override bool equals(object obj)
	{
		// Equality is identity only; two formulas with the same name are different objects.
		if (this == obj)
		{
			return true;
		}
		return false;
	}

    /// <summary>
    /// Lists the structure's members that a formula may reference, meaning formulas, members,
    /// restrictions and hierarchy nodes, as a locked list. Example: a structure holding this
    /// formula, another formula and a member of another type yields only the other formula.
    /// </summary>
    public virtual IUnmodifiableList getSupportedMembers()
	{
        List members = structure.getMembers();
		IModifiableListBase modifiableListBase = ModifiableList.createModifiableList(structure.getSessionAnchor(), members.size());
		MemberType[] supportedMemberType = new MemberType[]
		{
			MemberType.FORMULA,
			MemberType.MEMBER,
			MemberType.RESTRICTION,
			MemberType.HIERARCHY_NODE
		};
		List list2 = Arrays.asList(supportedMemberType);
		Iterator iterator = members.iterator();
		while (iterator.hasNext())
		{
			IProviderInfoObjectMember member = (IProviderInfoObjectMember)iterator.next();
			// This formula is left out so it cannot be offered as an operand of itself.
			if (!((Object)member).Equals(this))
			{
				if (list2.contains(member.getType()))
				{
                    ((IModifiableList)modifiableListBase).add((IProviderQvStructureMember)member);
				}
			}
		}
		modifiableListBase.setLocked(true);
        return modifiableListBase;
	}

	/// <summary>
	/// Reads the batched reply from the formula cell metadata table, scanning from the last row to
	/// the first. A row matches when either alternative-name column equals the name, ignoring case.
	/// Each match sets sid, the sync flags, structure membership and the data cell, and any match
	/// makes the result true.
	/// </summary>
	public virtual bool isSynchronized()
	{
		bool result = false;
		// Consumed here, so only the first call after refresh returns false.
		if (this.syncForRefresh)
		{
			this.syncForRefresh = false;
			return false;
		}
		if (this.syncInProgress && !isChanged)
		{
			return true;
		}
		IRfcTable metaDataFormulaCellTable = this.structure.getQueryViewForFormulas().getMetaDataFormulaCellTable();
		for (int i = ((List)metaDataFormulaCellTable).size(); i > 0; i--)
		{
			metaDataFormulaCellTable.setRow(i - 1);
			string fieldName;
			string fieldName2;
			// Example: a row whose STRUCTURE_MEMBER_ALT_NAME_2 equals the name takes sid from
			// STRUCTURE_MEMBER_ID_2.
			if (String.instancehelper_equalsIgnoreCase(((IRfcStructure)metaDataFormulaCellTable).getString("STRUCTURE_MEMBER_ALT_NAME_1"), getName()))
			{
				fieldName = "STRUCTURE_MEMBER_ALT_NAME_1";
				fieldName2 = "STRUCTURE_MEMBER_ID_1";
			}
			else
			{
				if (!String.instancehelper_equalsIgnoreCase(((IRfcStructure)metaDataFormulaCellTable).getString("STRUCTURE_MEMBER_ALT_NAME_2"), getName()))
				{
					continue;
				}
				fieldName = "STRUCTURE_MEMBER_ALT_NAME_2";
				fieldName2 = "STRUCTURE_MEMBER_ID_2";
			}
            if (String.instancehelper_equalsIgnoreCase(((IRfcStructure)metaDataFormulaCellTable).getString(fieldName), getName()))
			{
				IRfcTableRow tableRow = metaDataFormulaCellTable.getTableRow();
				if (tableRow.hasField(fieldName))
				{
                    this.sid = (int)((IRfcStructure)tableRow).getInt(fieldName2);
				}
				this.syncInProgress = true;
				this.availableOnServer = true;
				this.isChanged = false;
				// Prevents adding this formula to the structure's member list twice when several
				// rows match.
				if (!((ProviderStructure)this.structure).getMembers().contains(this))
				{
                    ((ProviderStructure)this.structure).getMembers().add(this);
				}
				ProviderQueryView queryViewForFormulas = this.structure.getQueryViewForFormulas();
				List dataCells = queryViewForFormulas.getDataCells();
				ProviderQvDataCell dataCellByKid = queryViewForFormulas.getDataCellByKid(((IRfcStructure)metaDataFormulaCellTable).getInt("ID"));
				if (dataCellByKid != null)
				{
					dataCellByKid.updateMetaData(metaDataFormulaCellTable.getTableRow());
				}
				else
				{
					dataCells.add(new ProviderQvDataCell(metaDataFormulaCellTable, queryViewForFormulas));
				}
				result = true;
			}
		}
		return result;
	}

	public virtual bool isAvailableOnServer()
	{
		return this.availableOnServer;
	}

	/// <summary>
	/// Fills a caller-supplied request structure for a batched add and returns true, using the same
	/// send condition as synchronizeServerState; otherwise it writes nothing and returns false. The
	/// text goes into I_TEXT and I_CHECK is always false.
	/// </summary>
	public virtual bool setRfcValues(IRfcStructure rfcStructure, bool check, string aggregationMode, IRfcTable listOfUsedCharacteristic)
	{
		int complete = checkFormulaPartCompleteness() ? 1 : 0;
		if ((int)this.sid == 0 && complete != 0 || isChanged)
		{
            rfcStructure.set("I_STRUCTURE_ID", ((IObjectExt)structure).getId());
			rfcStructure.set("I_MEMBER_ID", (int)this.sid);
			rfcStructure.set("I_CHECK", false);
			rfcStructure.set("I_FORMULA_NAME", !this.hasAlternativeName() ? this.name : this.getAlternativeName());
            rfcStructure.set("I_TEXT", this.getText());
			rfcStructure.set("I_DATA_PROVIDER_HANDLE", this.structure.getQueryViewForFormulas().getHandle());
			// When either aggregation value is given, both fields are written, even if one of them
			// is null.
			if (aggregationMode != null || listOfUsedCharacteristic != null)
			{
				rfcStructure.set(ProviderQvDataCellExceptionAggregationConstants.RFC_AGGRE_EXC_MODE.getName(), aggregationMode);
				rfcStructure.set(ProviderQvDataCellExceptionAggregationConstants.RFC_AGGRE_EXC_MODE_LIST_OF_CHNMIDS.getName(), listOfUsedCharacteristic);
			}
			IRfcTable table = rfcStructure.getTable("I_T_DEFINITION");
			this.rootElement.addDefinition(table, 0);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Applies a batched add reply: it stores the returned id, marks the formula synchronized, adds
	/// it to the structure, raises events for affected selections and then creates or updates data
	/// cells.
	/// </summary>
	public virtual void setFormulaValues(IRfcStructure rfcStructure)
	{
		if (rfcStructure.hasField("E_MEMBER_ID"))
		{
            this.sid = (int)rfcStructure.getInt("E_MEMBER_ID");
		}
		this.syncInProgress = true;
		this.availableOnServer = true;
		this.isChanged = false;
		if (!((ProviderStructure)this.structure).getMembers().contains(this))
		{
            ((ProviderStructure)this.structure).getMembers().add(this);
		}
		// STATE_CHANGED is raised once for every range in the selection whose low value is a
		// formula with this name, ignoring case.
		if (this.structure.getQueryViewForFormulas().getSelectionState() != null && this.structure.getQueryViewForFormulas().getSelectionState().getCartesianProduct().getComponents() != null)
		{
            int componentCount = this.structure.getQueryViewForFormulas().getSelectionState().getCartesianProduct().getComponents().size();
			for (int i = 0; i < componentCount; i++)
			{
                if (this.structure.getQueryViewForFormulas().getSelectionState().getCartesianProduct().getComponents().get(i) is ProviderComponentList)
				{
                    ProviderComponentList providerComponentList = (ProviderComponentList)this.structure.getQueryViewForFormulas().getSelectionState().getCartesianProduct().getComponents().get(i);
					int entryCount = providerComponentList.size();
					for (int j = 0; j < entryCount; j++)
					{
						if (providerComponentList.get(j) is ProviderRange)
						{
							ProviderRange providerRange = (ProviderRange)providerComponentList.get(j);
							if (providerRange.getLow() is ProviderQvFormula)
							{
								ProviderQvFormula providerQvFormula = (ProviderQvFormula)providerRange.getLow();
								if (String.instancehelper_equalsIgnoreCase(providerQvFormula.getName(), getName()))
								{
									raiseEvent(EventTypes.STATE_CHANGED);
								}
							}
						}
					}
				}
			}
		}
		ProviderQueryView queryViewForFormulas = this.structure.getQueryViewForFormulas();
		IRfcTable iRfcTable = rfcStructure.getTable("E_T_DATA_FORMULA_CELLS");
		List dataCells = queryViewForFormulas.getDataCells();
		// When the reply has no formula cell rows, the single E_T_DATA_CELLS structure is used
		// instead.
		if (((List)iRfcTable).size() == 0)
		{
			IRfcStructure structure = rfcStructure.getStructure("E_T_DATA_CELLS");
			ProviderQvDataCell dataCellByKid = queryViewForFormulas.getDataCellByKid(structure.getInt("ID"));
			if (dataCellByKid != null)
			{
				dataCellByKid.updateMetaData(structure);
			}
			else if (String.instancehelper_equals(structure.getString("MWKZ"), "Z"))
			{
                dataCells.add(new ProviderQvDataCellSID(structure, queryViewForFormulas));
			}
			else
			{
				dataCells.add(new ProviderQvDataCell(structure, queryViewForFormulas));
			}
		}
		else
		{
            ((IRfcTable)iRfcTable).firstRow();
			for (int j = 0; j < ((List)iRfcTable).size(); j++)
			{
				ProviderQvDataCell providerCell = queryViewForFormulas.getDataCellByKid(((IRfcStructure)iRfcTable).getInt("ID"));
                if (providerCell != null)
                {
                    providerCell.updateMetaData(iRfcTable);
                }
                else if (String.instancehelper_equals(((IRfcStructure)iRfcTable).getString("MWKZ"), "Z"))
                {
                    dataCells.add(new ProviderQvDataCellSID((IRfcStructure)iRfcTable, queryViewForFormulas));
                }
				else
				{
					dataCells.add(new ProviderQvDataCell(iRfcTable, queryViewForFormulas));
				}
				iRfcTable.nextRow();
			}
		}
	}

	/// <summary>
	/// Fills a delete request only; the local state is left unchanged until removeFormula runs.
	/// </summary>
	public virtual void setDeleteRfcValues(IRfcStructure rfcStructure)
	{
		rfcStructure.set("I_DATA_PROVIDER_HANDLE", this.structure.getQueryViewForFormulas().getHandle());
		rfcStructure.set("I_STRUCTURE_ID", this.structure.getId());
		rfcStructure.set("I_MEMBER_ID", this.getId());
	}

    /// <summary>
    /// Clears the server id and availability and drops every data cell whose member for this
    /// structure is this formula.
    /// </summary>
    public virtual void removeFormula(IRfcStructure tableRow)
	{
		this.sid = 0;
		this.availableOnServer = false;
		ProviderQueryView queryViewForFormulas = this.structure.getQueryViewForFormulas();
		Iterator iterator = queryViewForFormulas.getDataCells().iterator();
		while (iterator.hasNext())
		{
			IProviderQvDataCell providerQvDataCell = (IProviderQvDataCell)iterator.next();
			if (providerQvDataCell.getStructureMember(this.structure) == this)
			{
				// Removing through the iterator lets the data cell list shrink during the scan
				// without breaking the iteration.
				iterator.remove();
			}
		}
	}
}
}
