/*
 * Adds local formulas, dynamic key-figure restrictions and added key-figure candidates to a
 * provider structure, keeping each in a local list and reconciling it with the server. List-change
 * events reach onEvent, which rebuilds the member list for formulas, flags unsynchronized
 * restrictions and queues new candidates. synchronizeServerState then pushes the differences in a
 * fixed order: formula deletions and additions, restriction deletions and additions, then
 * candidate removals and additions. Each step takes a mass RFC function when the proxy can create
 * it, and otherwise calls each member on its own. Shared state links the two phases:
 * serverFormulaElements and serverRestrictionList mirror what the server holds, and the
 * restrictionsListChanged and restrictionSyncRunning flags mark pending and running work. Data
 * cells of the owning query view are removed or remapped to match, and a nested helper renumbers
 * formulas whose names collide.
 */
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy;
using dramevel.ip.bi.@base.application.environment;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.hierarchy;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.resource.bi.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.restriction;
using java.util;
using dramevel.ip.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;

using FormulaOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator;


namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{
    /// <summary>
    /// Enriches the provider structure with the methods to handle formulas, restrictions and added key figures.
    /// Initializes a list with available formulas and provides access to this.
    /// </summary>
    public class ProviderQvStructure : ProviderStructure,
        IProviderQvStructure,
        IProviderQvCharacteristicBase,
        IProviderQvNodeType,
        IProviderQvPresentationSupport,
        IProviderQvFormulaSupport,
        IProviderQvRestrictionSupport,
        IProviderQvStructureAddKeyfigure,
        IProviderMemberAccessSupport
    {
        // Runs the static initializer of this class.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void bgz()
        {
        }


        /// <summary>
        /// getMember(string) maps this name, compared case-sensitively, to getMember(0), so it
        /// yields the same shared result member as identifier 0.
        /// </summary>
        internal static string RESULT_NAME = "SUMME";

        #region Formula operators and value types

        /// <summary>
        /// Base set of 40 operators that getFormulaOperators always returns first. That method
        /// copies this array before extending it, so the static array itself is never written to.
        /// </summary>
        private static FormulaOperator[] formulaOperators = new FormulaOperator[] {
                FormulaOperator.SUMMATION,
                FormulaOperator.DIVISION,
                FormulaOperator.MULTIPLICATION,
                FormulaOperator.SUBTRACTION,
                FormulaOperator.EXP,
                FormulaOperator.LOG,
                FormulaOperator.MOD,
                FormulaOperator.NODIM,
                FormulaOperator.SQRT,
                FormulaOperator.SIN,
                FormulaOperator.COS,
                FormulaOperator.TAN,
                FormulaOperator.ASIN,
                FormulaOperator.ACOS,
                FormulaOperator.ATAN,
                FormulaOperator.SINH,
                FormulaOperator.COSH,
                FormulaOperator.TANH,
                FormulaOperator.LOG10,
                FormulaOperator.ABS,
                FormulaOperator.CEIL,
                FormulaOperator.DIV,
                FormulaOperator.FLOOR,
                FormulaOperator.FRAC,
                FormulaOperator.MAX,
                FormulaOperator.MAX1,
                FormulaOperator.MIN,
                FormulaOperator.MIN1,
                FormulaOperator.TRUNC,
                FormulaOperator.POWER,
                FormulaOperator.DATE,
                FormulaOperator.TIME,
                FormulaOperator.NOERR,
                FormulaOperator.NDIV0,
                FormulaOperator.PERCENT,
                FormulaOperator.PERCENT_A,				
                FormulaOperator.AND,
                FormulaOperator.OR,
                FormulaOperator.XOR,
                FormulaOperator.NOT
        };

        /// <summary>
        /// Single shared list holding only DOUBLE, returned as is by getFormulaValueTypes;
        /// Arrays.asList makes it fixed-size, so callers cannot add or remove entries.
        /// </summary>
        private static List formulaValueTypes = Arrays.asList(new object[] { ValueType.DOUBLE });

        #endregion Formula Operators and value types

        /// <summary>
        /// Created lazily by getMember(int) on the first request for identifier 0 or 2000000599 and
        /// then reused, so every later request returns the same instance.
        /// </summary>
        private IProviderInfoObjectMember resultMember;
        /// <summary>
        /// Created lazily by getResultSetPresentations, which also registers this structure as its
        /// LIST_CHANGED listener.
        /// </summary>
        protected internal IRequestedPresentationListBase requestedResultSetPresentations;
        /// <summary>
        /// Restrictions this structure treats as present on the server. onEvent fills it, and
        /// synchronizeServerState removes entries after deleting them. It is created only together
        /// with qvKeyFigureRestrictions, and as a HashSet it holds each restriction once.
        /// </summary>
        private Set serverRestrictionList;
        /// <summary>
        /// Marks restrictions that still need adding on the server. onEvent sets it for a
        /// restriction that is not yet a member, setRestrictionDefinitionChanged sets it directly,
        /// and synchronizeServerState clears it after the add step.
        /// </summary>
        private bool restrictionsListChanged;
        /// <summary>
        /// Set while synchronizeServerState adds restrictions and while onEvent handles added
        /// candidates. While it is true, the restriction add block is not re-entered and the final
        /// working-list add in synchronizeServerState is skipped.
        /// </summary>
        private bool restrictionSyncRunning;
        /// <summary>
        /// Cached on first use by getSelectionCapabilities; the same instance is returned for every
        /// info object.
        /// </summary>
        private IProviderSelectionCapabilities providerRestrictionCapabilites;


        /// <summary>
        /// 	Fires if the restriction list has been changed and its content has not synchronized with the server
        /// </summary>
        /// <returns>true if changed and not synchronized with Server</returns>
        public virtual bool checkNotSynchedRestrictions()
        {
            // Reports only the flag; it does not inspect the restriction lists themselves.
            return restrictionsListChanged;
        }

        /// <summary>
        /// Checks whether any one of the active formulas is new.
        /// </summary>
        /// <returns>true if one of the active formulas is new, false in all other cases</returns>
        public virtual bool checkNotSynchedFormulas()
        {
            // A formula whose id is still 0 counts as not yet on the server. For example, ids [12,
            // 0, 7] give true at the second entry, while a null or empty list gives false.
            if (activeFormulas != null && activeFormulas.size() > 0)
            {
                Iterator memberIterator = activeFormulas.iterator();
                while (memberIterator.hasNext())
                {
                    ProviderQvFormula member = (ProviderQvFormula)memberIterator.next();
                    ProviderQvFormula qvFormula = member;
                    if (qvFormula.getId() == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #region hooks deltaQueryServić

        /// <summary>
        /// Fires the mass calls to patch the differences between the local and server definitions of the 
        /// formule instances. 
        /// </summary>
        /// <returns>true, if formulas are synchronized</returns>
        public virtual bool synchronizeServerState()
        {
            // Formulas are handled first: deletions, then additions. Restrictions and key-figure
            // candidates follow. The method returns true on every path that completes.
            if (activeFormulas != null)
            {
                // serverFormulaElements holds formulas already sent to the server; any of them
                // missing from activeFormulas must be deleted there.
                if (!serverFormulaElements.isEmpty())
                {
                    Iterator memberIterator = serverFormulaElements.iterator();
                    // The mass path needs two things: the proxy must create the mass-add function
                    // (a non-null result), and the capability service must exist and report
                    // LOCAL_DYN_FOMRULA_SYNC. The null check comes before isSupported so that
                    // isSupported is never called on null. The iterator over serverFormulaElements
                    // is handed to executeMassFormulaDeletion.
                    if ((getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_MASS_ADD_STRU_MEMBER") != null) &&
                         getServiceBase().getSystemDescription().getCapabilityService() != null &&
                         getServiceBase().getSystemDescription().getCapabilityService().isSupported(BWProviderCapability.LOCAL_DYN_FOMRULA_SYNC))
                    {
                        executeMassFormulaDeletion(memberIterator);
                    }
                    else
                    {
                        // Fallback path: each stale formula is synchronized on its own, and its
                        // data cells are dropped locally.
                        while (memberIterator.hasNext())
                        {
                            ProviderQvFormula member = (ProviderQvFormula)memberIterator.next();
                            if (!activeFormulas.contains(member))
                            {
                                // true is passed on this removal path; the add path below passes
                                // false.
                                member.synchronizeServerState(true);
                                // Removing through the iterator keeps the ongoing iteration over
                                // serverFormulaElements valid.
                                memberIterator.remove();
                                //delete the associated data cells in the 
                                //local query view result set.
                                ProviderQueryView qView = getQueryViewForFormulas();
                                // Data cells whose structure member for this structure is this
                                // exact formula instance are removed from the query view's cell
                                // list through the iterator.
                                Iterator dCellIterator = qView.getDataCells().iterator();
                                while (dCellIterator.hasNext())
                                {
                                    IProviderQvDataCell dCell = (IProviderQvDataCell)dCellIterator.next();
                                    if (dCell.getStructureMember(this) == member) //we have a match...
                                    {
                                        dCellIterator.remove();
                                    }
                                }
                            }
                        }

                    }
                }
                // Same capability test as the deletion step, plus at least one active formula.
                // With no active formulas, the per-formula loop below runs over an empty list.
                if (getFormulaMembers().size() > 0 &&
                    (getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_MASS_ADD_STRU_MEMBER") != null) &&
                    getServiceBase().getSystemDescription().getCapabilityService() != null &&
                    getServiceBase().getSystemDescription().getCapabilityService().isSupported(BWProviderCapability.LOCAL_DYN_FOMRULA_SYNC))
                {
                    executeMassAddFormulas();
                }
                else
                {
                    // Each active formula is synchronized on its own. Those for which
                    // synchronizeServerState(false) returns true are recorded in
                    // serverFormulaElements, so a later call can detect their deletion.
                    Iterator iterator = activeFormulas.iterator();
                    while (iterator.hasNext())
                    {
                        ProviderQvFormula member = (ProviderQvFormula)iterator.next();
                        ProviderQvFormula newMemberDef = member;
                        if (newMemberDef.synchronizeServerState(false))
                        {
                            serverFormulaElements.add(newMemberDef);
                        }
                    }
                }
            }
            // Created before the null check so that the local cleanup loop below runs over an
            // empty list when there is no serverRestrictionList.
            ArrayList deletedMembers = new ArrayList();
            // Collects restrictions the server holds but the current restriction list no longer
            // contains.
            if (serverRestrictionList != null && serverRestrictionList.size() > 0)
            {
                Iterator memberIterator = serverRestrictionList.iterator();
                while (memberIterator.hasNext())
                {
                    ProviderQvRestriction member = (ProviderQvRestriction)memberIterator.next();
                    if (!getRestrictions().contains(member))
                    {
                        deletedMembers.add(member);
                    }
                }
                if (deletedMembers.size() > 0)
                {
                    // Uses the mass removal function when the proxy can create it; otherwise each
                    // restriction removes itself through removeRestriction.
                    if ((getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_MASS_REM_STRU_MEMBER") != null))
                    {
                        executeMassDeletion(deletedMembers);
                    }
                    else
                    {
                        Iterator iterator = deletedMembers.iterator();
                        while (iterator.hasNext())
                        {
                            IProviderQvStructureMember member = (IProviderQvStructureMember)iterator.next();
                            ((ProviderQvRestriction)member).removeRestriction();
                        }
                    }
                }
            }
            // Local cleanup after the server step: each deleted restriction leaves the member list
            // and serverRestrictionList, and its data cells are dropped. deletedMembers only has
            // entries when serverRestrictionList was non-null.
            Iterator memberIteratorDeletion = deletedMembers.iterator();
            while (memberIteratorDeletion.hasNext())
            {
                IProviderQvStructureMember member = (IProviderQvStructureMember)memberIteratorDeletion.next();
                ProviderQvRestriction restrictionMember = (ProviderQvRestriction)member;
                removeMember(restrictionMember);
                serverRestrictionList.remove(restrictionMember);
                changeQueryViewStructureDatacells(restrictionMember);
            }

            // Adds restrictions only when the list was flagged as changed and no restriction sync
            // is already running; the guard flag stays set for the whole block.
            if (restrictionsListChanged && !restrictionSyncRunning)
            {
                restrictionSyncRunning = true;
                // Before adding, restrictions that already have a server id replace any same-named
                // structure member.
                prepareRestrictions();
                if ((getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_MASS_ADD_STRU_MEMBER") != null))
                {
                    executeMassAddRestrictions();
                }
                else
                {
                    // Fallback: each restriction in the list calls addRestriction(false) on its
                    // own.
                    Iterator iterator = getRestrictions().iterator();
                    while (iterator.hasNext())
                    {
                        IProviderQvRestriction member = (IProviderQvRestriction)iterator.next();
                        ((ProviderQvRestriction)member).addRestriction(false);
                    }
                }
                // Both flags are cleared only after the add step, so a later change must set
                // restrictionsListChanged again to trigger another add.
                restrictionsListChanged = false;
                restrictionSyncRunning = false;
            }

            // Candidate cleanup runs only once addedMembers exists, that is, after
            // getStructureMemberList has been called.
            ArrayList memberDeletion = new ArrayList();
            if (addedMembers != null)
            {
                List currentMembers = getMembers();
                Iterator iterator = currentMembers.iterator();
                while (iterator.hasNext())
                {
                    IProviderQvStructureMember member = (IProviderQvStructureMember)iterator.next();
                    // Members that are key-figure candidates but are no longer in addedMembers are
                    // collected for removal.
                    if (member is IProviderQvStructureMemberCandidate)
                    {
                        if (!addedMembers.contains(member))
                        {
                            memberDeletion.add(member);
                        }
                    }
                }

                if (memberDeletion.size() > 0)
                {
                    // Server removal happens only through the mass function. There is no
                    // per-member fallback, but the local removal below runs either way.
                    if ((getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_MASS_REM_STRU_MEMBER") != null))
                    {
                        executeMassDeletion(memberDeletion);
                    }
                }
                // Each collected candidate is cast to ProviderQvStructureMemberCandidate, removed
                // from the members and stripped of its data cells.
                iterator = memberDeletion.iterator();
                while (iterator.hasNext())
                {
                    IProviderQvStructureMember member = (IProviderQvStructureMember)iterator.next();
                    ProviderQvStructureMemberCandidate keyfigureCandidate = (ProviderQvStructureMemberCandidate)member;
                    removeMember(keyfigureCandidate);
                    changeQueryViewStructureDatacells(keyfigureCandidate);
                }
            }
            // Candidates queued by onEvent in addedMembersWorkingList are sent through
            // executeMassAddRestrictions, the same routine used for restrictions, unless a
            // restriction sync is still marked as running.
            if (!restrictionSyncRunning && addedMembersWorkingList.size() > 0)
            {
                executeMassAddRestrictions();
            }
            return true;
        }

        #endregion hooks

        /// <summary>
        /// Adds the drill down capability and sets up the lists for the runtime restriction members.
        /// </summary>
        /// <param name="service">Within a query view the query view is returned and accepted here</param>  
        /// <param name="metaData">Meta data everything here</param>
        /// <param name="state">State of the listobject</param>
        public ProviderQvStructure(ISystemService service, IRfcStructure metaData, IRfcStructure state, int abapVersion)
            : base(service, metaData, state, abapVersion)
        {
            // DRILL_DOWN is added to the inherited capabilities. The restriction and working lists
            // are then set up, so getRestrictions works right after construction.
            capabilities.add(ProviderQvCharacteristicCapability.DRILL_DOWN);

            //the user available restriction list
            setupRuntimeStructureMembers();
        }

        /// <summary>
        /// Returns the query view this structure belongs to.
        /// </summary>
        /// <returns>the queryView of this object</returns>      
        public virtual ProviderQueryView getQueryViewForFormulas()
        {
            // Casts the service passed to the constructor. Every data-cell method here depends on
            // that service being a ProviderQueryView, and the cast throws otherwise.
            return (ProviderQueryView)service;
        }


        //Establish the lists for member restrictions if not yet done
        private void setupRuntimeStructureMembers()
        {
            // Can be called repeatedly. The restriction list and serverRestrictionList are created
            // together only when the restriction list is still null. Registering this structure as
            // LIST_CHANGED listener routes list edits to onEvent.
            if (qvKeyFigureRestrictions == null)
            {
                qvKeyFigureRestrictions = new ModifiableList();
                ((IEventSource)qvKeyFigureRestrictions).registerEventListener(EventTypes.LIST_CHANGED, this);
                serverRestrictionList = new HashSet();
            }
            // Holds candidates that onEvent has queued for the next synchronizeServerState call.
            if (addedMembersWorkingList == null)
            {
                addedMembersWorkingList = new ArrayList();
            }
        }


        #region new member identifier handling

        /// <summary>
        /// Returns the member with given identifier within this list.
        /// 0 and 2000000599 identify the result member.
        /// </summary>
        /// <param name="sid">Identifier of the member, 0 identifies the result member</param>
        /// <returns>member with identifier sid or null</returns>
        public override IProviderInfoObjectMember getMember(int sid)
        {
            // Both identifiers lead to one lazily created result member. For example,
            // getMember(0), getMember(2000000599) and getMember(RESULT_NAME) all return the same
            // object; any other identifier goes to the base lookup.
            if (sid == 0 || sid == 2000000599)
            {
                if (resultMember == null)
                {
                    resultMember = new ProviderQvStructureMemberResult(this);
                }
                return resultMember;
            }
            return base.getMember(sid);
        }


        /// <summary>
        /// Returns a list of all active formulas
        /// </summary>
        /// <returns>list of active formulas</returns>
        public virtual List getFormulaMembers()
        {
            // Created lazily with the application. This structure listens for both list changes
            // and list object state changes, and callers receive the live list, so their edits
            // trigger onEvent.
            if (activeFormulas == null)
            {
                activeFormulas = ModifiableList.createModifiableList(getApplication());
                ((IEventSource)activeFormulas).registerEventListener(EventTypes.LIST_CHANGED, this);
                ((IUnmodifiableList)activeFormulas).registerListObjectStateChangedListener(this);
            }
            return activeFormulas;
        }

        /// <summary>
        /// The restrictions that are set in the members of this structure.
        /// </summary>
        /// <returns>the restrictions list</returns>
        public virtual IModifiableList getRestrictions()
        {
            // Ensures the lists exist before returning, so callers never get null.
            setupRuntimeStructureMembers();
            return qvKeyFigureRestrictions;
        }

        /// <summary>
        /// Function to loop through the delete restriction and remove it from the query view.
        /// </summary>
        /// <param name="member">the provider query view restriction to delete</param>
        private void changeQueryViewStructureDatacells(IProviderQvStructureMember member)
        {
            // For each data cell, looks up its structure member for the structure returned by
            // member.getInfoObject() and compares that member's id with the id of the given
            // member.
            List data = getQueryViewForFormulas().getDataCells();
            for (int i = 0; i < data.size(); i++)
            {
                ProviderQvDataCell thisDataCell;
                thisDataCell = ((ProviderQvDataCell)data.get(i));
                IBIProviderObject memberSave = (IBIProviderObject)thisDataCell.getStructureMember((IProviderQvStructure)member.getInfoObject());
                // Only candidates and restrictions supply an id; for any other member the id stays
                // -1.
                int sid = -1;
                if (member is IProviderQvStructureMemberCandidate)
                {
                    sid = ((ProviderQvStructureMember)member).getId();
                }
                else if (member is IProviderQvRestriction)
                {
                    sid = ((ProviderQvRestriction)member).getId();
                }
                // For example, a restriction with id 45 removes the data cell whose structure
                // member has id 45, removes the restriction from the members and reports the
                // change through postRestrictionMassCallChangeDataCell.
                if (memberSave != null && memberSave.getId() == sid)
                {
                    getQueryViewForFormulas().getDataCells().remove(i);
                    getMembers().remove(member);
                    postRestrictionMassCallChangeDataCell((IBIProviderObject)member);
                }
            }
        }

        /// <summary>
        /// Reads the metadata cell table of the service base, cast to ProviderSelectionObject; a
        /// null or empty table ends the method without changes.
        /// </summary>
        private void prepareRestrictions()
        {
            ProviderSelectionObject selectionObject = (ProviderSelectionObject)getServiceBase();
            IRfcTable table = selectionObject.getMetaDataCellTable();
            if (table == null || ((List)table).size() == 0)
            {
                return;
            }
            // Each restriction is checked against every table row.
            Iterator memberIterator = getRestrictions().iterator();
            while (memberIterator.hasNext())
            {
                IProviderQvRestriction nextMember = (IProviderQvRestriction)memberIterator.next();
                for (int i = 0; i < ((List)table).size(); i++)
                {
                    {
                        IRfcTableRow rTabs = table.getTableRow(i);
                        // A row is skipped only when both name columns are non-null and both
                        // differ from the restriction name, ignoring case. A row with a matching
                        // name, or with a null name column, goes on to the id check.
                        if (rTabs.getString("STRUCTURE_MEMBER_NAME_1") != null && !String.instancehelper_equalsIgnoreCase(rTabs.getString("STRUCTURE_MEMBER_NAME_1"), nextMember.getName())
                            && rTabs.getString("STRUCTURE_MEMBER_NAME_2") != null && !String.instancehelper_equalsIgnoreCase(rTabs.getString("STRUCTURE_MEMBER_NAME_2"), nextMember.getName()))
                        {
                            continue;
                        }
                        // A positive id means the server has already assigned one. A restriction
                        // already in the member list is left as it is.
                        if (((ProviderQvRestriction)nextMember).getId() > 0)
                        {
                            if (!getMembers().contains(nextMember))
                            {
                                replaceProviderQvStructureMembers((ProviderQvRestriction)nextMember);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the structure member with the same name as the restriction by the restriction.
        /// </summary>
        /// <param name="restriction">the derived restriction containing the needed data</param>
        private void replaceProviderQvStructureMembers(ProviderQvRestriction restriction)
        {
            // Looks for a member with the restriction's name, ignoring case. The loop does not
            // stop at a hit, so with several matches the last one is removed.
            IProviderQvStructureMember toRemove = null;

            Iterator memberIterator = getMembers().iterator();
            while (memberIterator.hasNext())
            {
                object o = memberIterator.next();
                if (o is IProviderQvStructureMember)
                {
                    IProviderQvStructureMember providerQvStructureMember = (IProviderQvStructureMember)o;
                    if (String.instancehelper_equalsIgnoreCase(providerQvStructureMember.getName(), restriction.getName()))
                    {
                        toRemove = providerQvStructureMember;
                    }
                }
            }
            if (toRemove != null)
            {
                getMembers().remove(toRemove);
            }

            // updateMembers runs even when no same-named member was found.
            this.updateMembers(restriction);
        }

        /// <summary>
        /// Updates the meta data of the data cell matching the meta data, or adds a new data cell to the master list.
        /// </summary>
        /// <param name="metaData">the meta data structure to extract information.</param>
        /// <param name="masterlist">the data cell list.</param>
        private void restrictionQvDataCellMapping(IRfcStructure metaData, List masterlist, int index)
        {
            // An existing cell whose id equals STRUCTURE_MEMBER_ID_1 gets the new metadata and
            // ends the method; a new cell is appended only when none matches.
            Iterator iterator = masterlist.iterator();
            while (iterator.hasNext())
            {
                IProviderQvDataCell dataCell = (IProviderQvDataCell)iterator.next();
                if (((ProviderQvDataCell)dataCell).getId() == metaData.getInt("STRUCTURE_MEMBER_ID_1"))
                {
                    ((ProviderQvDataCell)dataCell).updateMetaData(metaData);
                    return;
                }
            }
            // MWKZ equal to "Z" selects ProviderQvDataCellSID; every other value selects a plain
            // ProviderQvDataCell. Both are bound to the owning query view.
            if (String.instancehelper_equals(metaData.getString("MWKZ"), "Z"))
            {
                masterlist.add(new ProviderQvDataCellSID(metaData, getQueryViewForFormulas()));
            }
            else
            {
                masterlist.add(new ProviderQvDataCell(metaData, getQueryViewForFormulas()));
            }
        }

        /// <summary>
        /// Checks the status of the data cell dependent upon the restriction, for example if a restriction has changed, then it needs to be synchronized with the server.
        /// </summary>
        /// <param name="restriction">the restriction member to be checked.</param>
        /// <returns>status of the restriction in the data cell value in bool form.</returns>
        private bool dataCellCheck(IProviderQvCharacteristicMember restriction)
        {
            // Delegates to the owning query view's checkForDataCell.
            return getQueryViewForFormulas().checkForDataCell(restriction);
        }

        /// <summary>
        /// Checks the data cell associated with this restriction, in terms of the restriction being valid or not i.e. either created or updated.
        /// </summary>
        /// <param name="restrictionMember">the restriction member for which the check is cried out.</param>
        private void checkDataCell(ProviderQvRestriction restrictionMember)
        {
            // Finds the data cell keyed by the restriction id; without one, nothing is remapped.
            IRfcTable table = getQueryViewForFormulas().getMetaDataCellTable();
            ProviderQvDataCell dataCell;
            dataCell = getQueryViewForFormulas().getDataCellByKid(restrictionMember.getId());
            if (dataCell == null)
            {
                return;
            }
            // Resets the cursor so that nextRow starts at the first row; the table getters then
            // read the current row.
            table.beforeFirstRow();
            while (table.nextRow())
            {
                // A row matches when either name column equals the restriction name, ignoring
                // case. The matching cell is removed, and the table, read at its current row, is
                // mapped back through restrictionQvDataCellMapping, which updates a cell with the
                // same id or appends a new one.
                if (String.instancehelper_equalsIgnoreCase(table.getString("STRUCTURE_MEMBER_NAME_1"), restrictionMember.getName())
                    || String.instancehelper_equalsIgnoreCase(table.getString("STRUCTURE_MEMBER_NAME_2"), restrictionMember.getName()))
                {
                    //meta data matching restriction
                    List dataCellList = getQueryViewForFormulas().getDataCells();
                    int dataCellIndex = dataCellList.indexOf(dataCell);//get
                    dataCellList.remove(dataCell);//remove
                    dataCell = null;
                    restrictionQvDataCellMapping(table, dataCellList, dataCellIndex);
                }
            }

        }

        /// <summary>
        /// Clears the members map.
        /// </summary>
        private void clearMembersMap()
        {
            // Drops restriction keys that are no longer in the restriction list. Removal goes
            // through the key iterator, so the map stays consistent while it is being iterated,
            // and each such key also leaves the member list.
            Iterator memberIterator = membersMap.keySet().iterator();
            while (memberIterator.hasNext())
            {
                IProviderQvCharacteristicMember member = (IProviderQvCharacteristicMember)memberIterator.next();
                if (member is IProviderQvRestriction && !getRestrictions().contains(member))
                {
                    memberIterator.remove();
                    getMembers().remove(member);
                }
            }
        }

        #endregion

        /// <summary>
        /// Creates a new literal member for this structure.
        /// </summary>
        /// <returns>a newly created literal member</returns>
        public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember createPresentationLiteralMember()
        {
            // Each call returns a new literal member bound to this structure.
            return new ProviderQvStructureLiteralMember(this);
        }

        /// <summary>
        /// Renames active formulas that share the same name.
        /// </summary>
        internal sealed class ProviderQvStructureFormulaNamesCleaning : Object
        {
            /// <summary>
            /// Gives the helper access to the active formula list of the owning structure.
            /// </summary>
            internal ProviderQvStructure outer_ProviderQvStructure;

            internal ProviderQvStructureFormulaNamesCleaning(ProviderQvStructure paramProviderQvStructure)
            {
                outer_ProviderQvStructure = paramProviderQvStructure;
                // Separates a formula's base name from its trailing number, for example "Margin"
                // and "3" in "Margin_Formula3".
                formulaNameLiteral = "_Formula";
            }

            private string formulaNameLiteral;
            /// <summary>
            /// Scratch state for cleanProviderQvFormulaNames; it holds the name of the active
            /// formula currently being checked.
            /// </summary>
            private string originalName;
            private string referenceFormulaName;

            //Membership query search
            private bool isInChangeMap(string referenceFormulaName, Map changeMap)
            {
                // Linear scan over the recorded names, comparing values and ignoring case.
                Iterator i = changeMap.keySet().iterator();
                while (i.hasNext())
                {
                    Integer key = (Integer)i.next();
                    string qMatch = (string)changeMap.get(key);
                    if (String.instancehelper_equalsIgnoreCase(qMatch, referenceFormulaName))
                    {
                        return true;
                    }
                }
                return false;
            }

            private int getFormulaNumber(string referenceFormulaName)
            {
                // Parses the text after the first "_Formula". For example, "Margin_Formula12"
                // gives 12. The caller checks first that this text is digits only, because
                // Integer.valueOf rejects anything else.
                string fNbrString = String.instancehelper_substring(referenceFormulaName, String.instancehelper_indexOf(referenceFormulaName, formulaNameLiteral) + String.instancehelper_length(formulaNameLiteral));
                Integer fNbrIntegr = Integer.valueOf(fNbrString);
                int index = fNbrIntegr.intValue();
                return index;
            }

            internal void cleanProviderQvFormulaNames()
            {
                // A snapshot of the active formulas; each active formula's name is compared
                // against every entry in it.
                object[] previousListArray = outer_ProviderQvStructure.activeFormulas.toArray();
                HashMap changeMap = new HashMap();
                int formulaNbr = 0;
                Iterator i = outer_ProviderQvStructure.activeFormulas.iterator();
                while (i.hasNext())
                {
                    ProviderQvFormula qvFormula = (ProviderQvFormula)i.next();
                    int matchCount = 0;
                    int index = 0;
                    originalName = qvFormula.getName();
                    ProviderQvFormula inArrayFormula;
                    {
                        object[] arrOfObject;
                        // j is the snapshot length, and index counts positions in the snapshot.
                        int j = (arrOfObject = previousListArray).Length;
                        for (int k = 0; k < j; k++)
                        {
                            object currentObject = arrOfObject[k];
                            inArrayFormula = (ProviderQvFormula)currentObject;
                            referenceFormulaName = inArrayFormula.getName();
                            if (String.instancehelper_equalsIgnoreCase(referenceFormulaName, originalName))
                            {
                                matchCount++;
                            }
                            // A name is recorded at its second case-insensitive occurrence and
                            // never again, because isInChangeMap filters it out from then on. With
                            // names ["P_Formula1", "P_Formula1", "C_Formula3"], only position 1 is
                            // recorded.
                            if ((matchCount > 1) && (String.instancehelper_equalsIgnoreCase(referenceFormulaName, originalName) && !isInChangeMap(referenceFormulaName, changeMap)))
                            {
                                changeMap.put(Integer.valueOf(index), referenceFormulaName);
                            }
                            index++;
                        }
                    }
                    // The number is taken from the current formula's name, when the text after the
                    // literal in that name is digits only.
                    int literalStart = String.instancehelper_indexOf(originalName, formulaNameLiteral);
                    // Names without a numeric suffix count as 0, so formulaNbr ends as the highest
                    // suffix among all active formulas, or 0 if none has one.
                    int currentNumber = (literalStart >= 0 && String.instancehelper_matches(String.instancehelper_substring(originalName, literalStart + String.instancehelper_length(formulaNameLiteral)), "[0-9]+")) ? getFormulaNumber(originalName) : 0;
                    if (formulaNbr < currentNumber)
                    {
                        formulaNbr = currentNumber;
                    }
                    referenceFormulaName = null;
                }

                // Each recorded position gets the next number above the highest one found. In the
                // example above, position 1 becomes "P_Formula4". Numbers are handed out in
                // HashMap key order.
                i = changeMap.keySet().iterator();
                while (i.hasNext())
                {
                    Integer indexOfFormulaToChange = (Integer)i.next();
                    formulaNbr++;
                    // Keeps the text before "_Formula" and appends the literal and the new number.
                    string fNbrString = String.instancehelper_substring((string)changeMap.get(indexOfFormulaToChange), 0, String.instancehelper_indexOf((string)changeMap.get(indexOfFormulaToChange), "_Formula"));
                    ((ProviderQvFormula)outer_ProviderQvStructure.activeFormulas.get(indexOfFormulaToChange.intValue())).setName(new StringBuilder(String.valueOf(fNbrString)).append(formulaNameLiteral).append(String.valueOf(formulaNbr)).ToString());
                }
            }
        }


        /// <summary>
        /// Always true for this structure.
        /// </summary>
        public virtual bool isStructure()
        {
            return true;
        }

        /// <summary>
        /// Every member built from metadata here is a ProviderQvStructureMember bound to this
        /// structure.
        /// </summary>
        protected internal override ProviderStructureMember createMember(IRfcStructure metaData)
        {
            return new ProviderQvStructureMember(metaData, this);
        }

        /// <summary>
        /// The result is always hidden, and setResultVisibility does not change that.
        /// </summary>
        public virtual Visibility getResultVisibility()
        {
            return Visibility.HIDDEN;
        }

        protected internal override IProviderHierarchy createHierarchy(int maxLevel)
        {
            // Registering this structure for STATE_CHANGED makes the hierarchy's state changes
            // arrive in onEvent.
            ProviderQvStructureHierarchy hierarchy = new ProviderQvStructureHierarchy(this, metaData, state, maxLevel);
            hierarchy.registerEventListener(EventTypes.STATE_CHANGED, this);
            return hierarchy;
        }

        /// <summary>
        /// Always refuses the change and leaves the result visibility as it is.
        /// </summary>
        public virtual bool setResultVisibility(Visibility resultVisibility)
        {
            return false;
        }

        /// <summary>
        /// This structure offers no result set sorting.
        /// </summary>
        public virtual IProviderQvSorting getResultSetSorting()
        {
            return null;
        }

        public override IProviderInfoObjectMember getMember(string name)
        {
            // Only an exact, case-sensitive match with RESULT_NAME leads to the result member; all
            // other names use the base lookup.
            if (String.instancehelper_equals(RESULT_NAME, name))
            {
                return getMember(0);
            }
            return base.getMember(name);
        }
        public virtual List getResultSetPresentations()
        {
            // Created once. If the supported presentations are still null, getPresentations fills
            // them first. The list reads the MEMBER_ACCESS_PRESENTATION part of the state, and
            // this structure listens for its changes.
            if (requestedResultSetPresentations == null)
            {
                if (supportedPresentations == null)
                {
                    getPresentations();
                }
                requestedResultSetPresentations = RequestedPresentationList.createRequestedPresentationList(getSessionAnchor(), this, supportedPresentations, state, "MEMBER_ACCESS_PRESENTATION", false);
                ((IEventSource)requestedResultSetPresentations).registerEventListener(EventTypes.LIST_CHANGED, this);
            }
            return requestedResultSetPresentations;
        }
        /// <summary>
        /// Notifies provider structure member that restrictions have been changed for a selection.
        /// </summary>
        /// <param name="deletedProviderQvRestriction">member to be deleted</param>
        public virtual void postRestrictionMassCallChangeDataCell(ProviderQvRestriction deletedProviderQvRestriction)
        {
            // Does nothing without an export table, or once the restriction data cells are marked
            // as set up; setRestrictionDefinitionChanged clears that mark.
            if (exportTable == null || restrictionDataCellsSetup)
            {
                return;
            }

            exportTable.beforeFirstRow();

            // With a restriction given, export rows whose E_MEMBER_ID equals its id are removed,
            // and the restriction leaves the member list.
            if (deletedProviderQvRestriction != null)
            {
                exportTable.beforeFirstRow();
                for (int i = 0; i < ((List)exportTable).size(); i++)
                {
                    {
                        exportTable.setRow(i);
                        if (exportTable.getInt("E_MEMBER_ID") == deletedProviderQvRestriction.getId())
                        {
                            exportTable.removeRow(i);
                        }
                    }
                }

                getMembers().remove(deletedProviderQvRestriction);
            }
            else
            {
                // With null, every export row feeds the query view's data cells: each row of the
                // nested E_T_DATA_FORMULA_CELLS table when that table exists and has rows,
                // otherwise the E_T_DATA_CELLS structure.
                for (int i = 0; i < ((List)exportTable).size(); i++)
                {
                    {
                        //Adding Data Cells in the Query View master list 
                        exportTable.setRow(i);
                        if (exportTable.hasField("E_T_DATA_FORMULA_CELLS") && ((List)exportTable.getTable("E_T_DATA_FORMULA_CELLS")).size() > 0)
                        {
                            IRfcTable resultTable = exportTable.getTable("E_T_DATA_FORMULA_CELLS");
                            resultTable.beforeFirstRow();
                            for (int currentRow = 0; currentRow < ((List)resultTable).size(); currentRow++)
                            {
                                resultTable.setRow(currentRow);
                                this.restrictionQvDataCellMapping(resultTable.getTableRow(), getQueryViewForFormulas().getDataCells(), -1);
                            }
                        }
                        else
                        {
                            this.restrictionQvDataCellMapping(exportTable.getStructure("E_T_DATA_CELLS"), getQueryViewForFormulas().getDataCells(), -1);
                        }
                    }
                }
            }
        }

        public virtual IProviderQvFormula createFormula()
        {
            // Each call creates a new formula bound to this structure and the RFC proxy.
            return new ProviderQvFormula(getRfcProxy(), this);
        }

        /// <summary>
        /// Returns static formula operators and checks capabilities
        /// </summary>
        /// <returns>list of available formula operators</returns>
        public virtual List getFormulaOperators()
        {
            // For example, a capability service that supports both extensions gives 40 + 6 + 10 =
            // 56 operators, and one that supports only the enhancement gives 50. With no
            // capability service, only the base 40 are returned.
            ICapabilityService serviceCap = service.getSystemDescription().getCapabilityService();
            FormulaOperator[] operators = (FormulaOperator[])Arrays.copyOf(formulaOperators, formulaOperators.Length);
            if (serviceCap != null)
            {
                if (serviceCap.isSupported(BWProviderCapability.DYNAMIC_RESTRICTION))
                {
                    // copyOf with a greater length pads the copy with nulls, which are then filled
                    // in the following six slots.
                    operators = (FormulaOperator[])Arrays.copyOf(formulaOperators, formulaOperators.Length + 6);
                    operators[formulaOperators.Length] = FormulaOperator.IF_THEN_ELSE;
                    operators[formulaOperators.Length + 1] = FormulaOperator.EQ;
                    operators[formulaOperators.Length + 2] = FormulaOperator.GT;
                    operators[formulaOperators.Length + 3] = FormulaOperator.GTEQ;
                    operators[formulaOperators.Length + 4] = FormulaOperator.LT;
                    operators[formulaOperators.Length + 5] = FormulaOperator.LTEQ;
                }
                if (serviceCap.isSupported(BWProviderCapability.FORMULA_OPERATORS_ENHANCEMENT))
                {
                    // Starts after whatever the previous step produced, so the ten operators
                    // follow either the base set or the base set plus the comparison operators.
                    int rowIndex = operators.Length;
                    operators = (FormulaOperator[])Arrays.copyOf(operators, operators.Length + 10);
                    operators[rowIndex] = FormulaOperator.PER_CT;
                    operators[rowIndex + 1] = FormulaOperator.PER_GT;
                    operators[rowIndex + 2] = FormulaOperator.PER_RT;
                    operators[rowIndex + 3] = FormulaOperator.PER_XT;
                    operators[rowIndex + 4] = FormulaOperator.PER_YT;
                    operators[rowIndex + 5] = FormulaOperator.SUM_CT;
                    operators[rowIndex + 6] = FormulaOperator.SUM_GT;
                    operators[rowIndex + 7] = FormulaOperator.SUM_RT;
                    operators[rowIndex + 8] = FormulaOperator.SUM_XT;
                    operators[rowIndex + 9] = FormulaOperator.SUM_YT;
                }
            }
            // The list is fixed-size and backed by the fresh copy, so the static array cannot be
            // reached through it.
            return Arrays.asList(operators);
        }

        /// <summary>
        /// Returns a <code>List</code>, containing the possible result types for a <code>IProviderQvFormula</code>-Object.
        /// </summary>
        /// <returns><code>List</code> containing the available <code>ValueType</code> types</returns>
        public virtual List getFormulaValueTypes()
        {
            // Returns the shared static list, not a copy.
            return formulaValueTypes;
        }

        /// <summary>
        /// 	Returns the variables, which are available for a formula
        /// </summary>
        /// <returns>an empty list</returns>
        public virtual List getFormulaVariables()
        {
            // An immutable empty list; no formula variables are offered.
            return Collections.EMPTY_LIST;
        }

        /// <summary>
        /// New formulas are always supported.
        /// </summary>
        /// <returns>true</returns>
        public virtual bool supportsNewFormulas()
        {
            // Always true, whatever the system capabilities; new restrictions, in contrast, depend
            // on a capability check.
            return true;
        }

        /// <summary>
        /// 	Returns the presentation <code>Presentation.KEY</code> and <code>Presentation.TEXT</code>, which are used to 
        /// 	present members of a characteristic, to the user (including the support of <code>Presentation.ATTRIBUTE</code>-Presentation, 
        /// 	seen as a <code>String</code>, when the method <code>getLastFormulaElementString()</code> of
        /// 	<code>IProviderQvFormula</code> is called.
        /// 	When using the XVComponent this <code>Presentation</code> is used to check the user input value, which is seen as a <code>String</code>.
        /// </summary>
        /// <returns>the <code>Presentation</code></returns>
        public virtual Presentation getMemberPresentationForInputString()
        {
            // Always TEXT.
            return Presentation.TEXT;
        }

        /// <summary>
        /// Creates a new literal member for this structure.
        /// </summary>
        /// <returns>a newly created literal member</returns>
        IProviderLiteralMember IProviderMemberAccessSupport.createPresentationLiteralMember()
        {
            // The explicit interface implementation forwards to the public override, so both
            // routes return the same kind of member.
            return this.createPresentationLiteralMember();
        }

        public override void onEvent(IEvent @event)
        {
            // Runs only for changes to the formula list itself. The member list is rebuilt:
            // existing formula members are removed, and the active formulas are appended
            // afterwards.
            if (@event.getSourceObject() == activeFormulas
                && activeFormulas != null)
            {
                List list = getMembers();
                // remove existing formulas
                for (int i = list.size() - 1; i >= 0; i--)
                {
                    IProviderInfoObjectMember member = (IProviderInfoObjectMember)list.get(i);
                    if (member.getType() == MemberType.FORMULA)
                    {
                        removeMember(member);
                        list.remove(i);

                        // Removed formulas are remembered in serverFormulaElements, so
                        // synchronizeServerState can compare them with activeFormulas and delete
                        // those that are gone.
                        if (serverFormulaElements.contains(member) == false)
                        {
                            serverFormulaElements.add((ProviderQvFormula)member);
                        }
                    }
                }
                list.addAll(activeFormulas);

                // Same capability test as in synchronizeServerState. When it holds, the formulas
                // are left for executeMassAddFormulas there; otherwise each formula is
                // synchronized at once and then removed and added again as a member.
                if (getFormulaMembers().size() > 0 &&
                    (getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_MASS_ADD_STRU_MEMBER") != null)
                    && getServiceBase().getSystemDescription().getCapabilityService() != null &&
                    getServiceBase().getSystemDescription().getCapabilityService().isSupported(BWProviderCapability.LOCAL_DYN_FOMRULA_SYNC))
                {
                    // delta queryview cals will handle the adding of the formulas
                }
                else
                {
                    // each formula should be handledwith an own mass call
                    Iterator iterator = activeFormulas.iterator();
                    while (iterator.hasNext())
                    {
                        ProviderQvFormula memberTemp = (ProviderQvFormula)iterator.next();
                        ProviderQvFormula member = memberTemp;
                        member.synchronizeServerState(false);
                        removeMember(member);
                        addMember((IProviderInfoObjectMember)member);
                    }
                }
                // Hierarchy nodes are reset after the member list changes, when a hierarchy
                // exists.
                if (getHierarchy() != null)
                {
                    ((ProviderStructureHierarchy)getHierarchy()).resetNodes();
                }
            }

            // For each restriction, a restriction whose data cell already exists is treated as
            // synchronized: it is recorded, updated as a member, marked, and its data cell is
            // remapped.
            if (@event.getSourceObject() == qvKeyFigureRestrictions)
            {
                Iterator iterator = qvKeyFigureRestrictions.iterator();
                while (iterator.hasNext())
                {
                    IProviderQvRestriction m = (IProviderQvRestriction)iterator.next();
                    if (dataCellCheck(m))
                    {
                        serverRestrictionList.add((ProviderQvRestriction)m);
                        updateMembers((IProviderQvStructureMember)m);
                        ((ProviderQvRestriction)m).setSynchronized(true);
                        checkDataCell((ProviderQvRestriction)m);
                    }
                    else
                    {
                        // Otherwise the restriction is recorded as well, and if it is not yet a
                        // member the list is flagged, so that the next synchronizeServerState call
                        // adds it.
                        if (!serverRestrictionList.contains(m))
                        {
                            serverRestrictionList.add((ProviderQvRestriction)m);
                        }
                        List members = getMembers();
                        if (!members.contains(m))
                        {
                            restrictionsListChanged = true;
                        }
                    }
                }
            }
            // Runs for every event, not only for list changes, dropping restrictions that have
            // left the restriction list.
            clearMembersMap();

            // Compares getSource rather than getSourceObject. A candidate with a positive id or an
            // existing data cell is updated as a member; any other candidate is queued once and
            // turned into a key-figure candidate.
            if (@event.getSource() == addedMembers)
            {
                // The flag stays set while candidates are processed, so synchronizeServerState
                // does not start adding restrictions during this loop.
                restrictionSyncRunning = true;
                Iterator iterator = addedMembers.iterator();
                while (iterator.hasNext())
                {
                    IProviderQvStructureMember member = (IProviderQvStructureMember)iterator.next();
                    if (((ProviderQvStructureMember)member).getId() > 0 || dataCellCheck(member))
                    {
                        updateMembers(member);
                    }
                    else if (!addedMembersWorkingList.contains(member))
                    {
                        addedMembersWorkingList.add(member);
                        createKeyfiguereCandidate(member);
                    }
                }
                restrictionSyncRunning = false;
            }
            // The base class handles every event after the local handling above.
            base.onEvent(@event);
        }

        /// <summary>
        /// Checks whether the system supports dynamic restrictions.
        /// </summary>
        /// <returns>true if dynamic restrictions are supported, else false.</returns>
        public virtual bool supportsNewRestrictions()
        {
            // True only when a capability service exists and supports DYNAMIC_RESTRICTION. The
            // same capability adds the comparison and IF_THEN_ELSE formula operators.
            if (service.getSystemDescription().getCapabilityService() != null &&
                    service.getSystemDescription().getCapabilityService().isSupported(BWProviderCapability.DYNAMIC_RESTRICTION))
            {
                return true;
            }
            return false;
        }

        public virtual IProviderQvRestriction createRestriction()
        {
            // Each call creates a new restriction bound to this structure and the RFC proxy.
            return new ProviderQvRestriction(getRfcProxy(), this);
        }

        public virtual IProviderSelectionCapabilities getSelectionCapabilities(IProviderInfoObject infoObject)
        {
            if (providerRestrictionCapabilites == null)
            {
                // The same singleton is cached and returned for any info object passed in.
                providerRestrictionCapabilites = ProviderQvRestrictedKeyFigureSelectionCapability.getInstance();
            }
            return providerRestrictionCapabilites;
        }

        public virtual void setRestrictionDefinitionChanged(bool changed)
        {
            // Besides setting the flag, this clears restrictionDataCellsSetup, so
            // postRestrictionMassCallChangeDataCell processes export rows again, and it marks the
            // query view's result set as out of sync.
            restrictionsListChanged = changed;
            restrictionDataCellsSetup = false;
            ((ProviderQueryView)service).resetResultSetInSync();
        }

        public virtual List getStructureMemberCandidates()
        {
            // Delegates to the inherited candidate list.
            return getKeyfiguereCandidates();
        }

        public virtual bool supportsAddKeyfigure()
        {
            // Delegates to the inherited support check.
            return supportAddKeyfigure();
        }

        /// <summary>
        /// 	Returns the list of keyfigures which were added, using the method 
        /// 	<code>IProviderQvStructureAddKeyfigure.addStructureMemberCandidates(IProviderQvStructureMemberCandidate)</code>.
        /// </summary>
        /// <returns>the list of keyfigures, which were added</returns>
        public virtual List getStructureMemberList()
        {
            // Created on first request. Until then, synchronizeServerState skips candidate cleanup
            // and onEvent never sees candidate changes; afterwards this structure receives its
            // LIST_CHANGED events.
            if (addedMembers == null)
            {
                addedMembers = new ModifiableList();
                ((IEventSource)addedMembers).registerEventListener(EventTypes.LIST_CHANGED, this);
            }
            return addedMembers;
        }
    }



}
