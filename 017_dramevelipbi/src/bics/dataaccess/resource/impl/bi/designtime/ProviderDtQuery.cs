/*
 * Loads a query's design-time definition from the backend with one remote function call and
 * exposes it as an object model of axes, cube, characteristics, structures, dimensions, data cells
 * and variables. The constructor runs initialize, which executes the call, turns error flags into
 * exceptions and builds the parts in a fixed order, because later steps read earlier results: axes
 * and characteristics read the definition accessor, and dimensions read the cube. Getters call
 * initialize again, but it returns at once after the first success, so they return the objects
 * built on that single load. destroy tears down the characteristics and drops references to the
 * loaded parts.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.cube;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.cube;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
    public partial class ProviderDtQuery : Object, IProviderDtQuery, ILifeCycleObject, IObject, ILifeCycleInformation, IDestructible
    {
        /// <summary>
        /// Set by createCharacteristics from the structure row whose ID equals the constant checked
        /// there; it stays null if the query has no such row.
        /// </summary>
        internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtStructure structure1;

        /// <summary>
        /// Set by createCharacteristics from any other structure row; getStructures reports two
        /// structures only when this is non-null.
        /// </summary>
        internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtStructure structure2;

        private string name;
        private IRfcProxy rfcProxy;
        /// <summary>
        /// Sent to the backend as I_READ_HIERARCHIES and reported by areHierarchiesRead.
        /// </summary>
        private bool readHierarchies;
        /// <summary>
        /// Sent as I_READ_MEMBERS, but only when the remote function declares that importing field.
        /// </summary>
        private bool readMembers;
        /// <summary>
        /// Becomes true only after the not-found and not-authorized checks pass, so a failed load
        /// throws on each attempt instead of leaving a half-built object marked as loaded.
        /// </summary>
        private bool initialized;
        private QueryDefinitionAccessor queryDefinitionAccessor;
        private IRfcStructure queryProperties;
        private ProviderDtCube cube;
        private ProviderDtVariableExternalDependency externalVariableDependency;
        /// <summary>
        /// Indexed by Axis.getIndex(); created with three slots in createAxes.
        /// </summary>
        private ProviderDtAxis[] axes;
        private List dataCells;
        private List characteristics;
        private List dimensions;
        /// <summary>
        /// Left null when the backend returns an empty variables table, which getVariable and
        /// getVariablesOrderedByDependency handle.
        /// </summary>
        private List variables;

        internal ProviderDtQuery(string name, IRfcProxy rfcProxy, bool readHierarchies, bool readMembers)
        {
            this.name = name;
            this.rfcProxy = rfcProxy;
            this.readHierarchies = readHierarchies;
            this.readMembers = readMembers;
            // Loading happens here, so a missing or unauthorized query makes construction itself
            // throw.
            initialize();
        }

        public virtual ProviderDtCube getCube()
        {
            return cube;
        }

        public virtual QueryDefinitionAccessor getDefinitionAccessor()
        {
            return queryDefinitionAccessor;
        }

        public virtual string getName()
        {
            return name;
        }

        public virtual string getText()
        {
            initialize();
            return queryProperties.getString("QUERY_TEXT");
        }

        public virtual bool hasAlternativeName()
        {
            return false;
        }

        public virtual string getAlternativeName()
        {
            return null;
        }

        public virtual Date getDueDate()
        {
            initialize();
            return queryProperties.getCalendarDay("DUEDATE");
        }

        public virtual Date getCreatedOn()
        {
            initialize();
            // The creation day and time arrive as separate fields and are merged into one Date by
            // RsbolConverter.getDate; getUpdatedOn does the same with the change fields.
            return dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.getDate(queryProperties.getCalendarDay("QUERY_CREATION_DATE"), queryProperties.getTimeSpan("QUERY_CREATION_TIME"));
        }

        public virtual string getCreatedBy()
        {
            initialize();
            return queryProperties.getString("QUERY_CREATED_BY");
        }

        public virtual Date getUpdatedOn()
        {
            initialize();
            return dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.getDate(queryProperties.getCalendarDay("QUERY_CHANGE_DATE"), queryProperties.getTimeSpan("QUERY_CHANGE_TIME"));
        }

        public virtual string getUpdatedBy()
        {
            initialize();
            return queryProperties.getString("QUERY_CHANGED_BY");
        }

        /// <summary>
        /// Builds a new Properties object on each call from five fields of the query properties,
        /// with the transient flag turned into its string form.
        /// </summary>
        public virtual Properties getProperties()
        {
            initialize();
            Properties properties = new Properties();
            properties.put("COMPUID", queryProperties.getString("COMPUID"));
            properties.put("GENUNIID", queryProperties.getString("GENUNIID"));
            properties.put("CURKZ", queryProperties.getString("CURKZ"));
            properties.put("PERIV", queryProperties.getString("PERIV"));
            properties.put("QUERY_TRANSIENT", Boolean.ToString(queryProperties.getBoolean("QUERY_TRANSIENT")));
            return properties;
        }

        /// <summary>
        /// Returns structure1 and structure2 in that order when structure2 exists, a single-item
        /// list when only structure1 exists, and an empty list otherwise. The single-item and empty
        /// lists come from Collections and cannot be modified.
        /// </summary>
        public virtual List getStructures()
        {
            initialize();
            if (structure2 != null)
            {
                ArrayList arraylist = new ArrayList(2);
                arraylist.add(structure1);
                arraylist.add(structure2);
                return arraylist;
            }
            if (structure1 != null)
            {
                return Collections.singletonList(structure1);
            }
            else
            {
                return Collections.emptyList();
            }
        }

        /// <summary>
        /// Maps index 0 to structure1 and 1 to structure2; any other index yields null.
        /// </summary>
        internal virtual ProviderDtStructure getStructure(int i)
        {
            if (i == 0)
            {
                return structure1;
            }
            if (i == 1)
            {
                return structure2;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads from the accessor without calling initialize, relying on the load done in the
        /// constructor. Returns null when the definition has no sorting table, otherwise one string
        /// per row in table order.
        /// </summary>
        public virtual List getSelectionStateSorting()
        {
            IRfcTable rfctable = queryDefinitionAccessor.getSelectionStateSortingTable();
            if (rfctable != null)
            {
                rfctable.beforeFirstRow();
                ArrayList arraylist = new ArrayList(rfctable.size());
                for (; rfctable.nextRow(); arraylist.add(rfctable.getString("")));
                return arraylist;
            }
            else
            {
                return null;
            }
        }

        public virtual List getDataCells()
        {
            initialize();
            return dataCells;
        }

        /// <summary>
        /// Characteristics, including the structures added to that list, each get their own destroy
        /// call before the list is cleared. The other parts are only dereferenced.
        /// </summary>
        public virtual void destroy()
        {
            if (characteristics != null)
            {
                for (Iterator iterator = characteristics.iterator(); iterator.hasNext();)
                {
                    ProviderDtCharacteristicBase providerdtcharacteristicbase = (ProviderDtCharacteristicBase)iterator.next();
                    providerdtcharacteristicbase.destroy();
                }

                characteristics.clear();
                characteristics = null;
            }
            dataCells = null;
            variables = null;
            cube = null;
            queryDefinitionAccessor = null;
            queryProperties = null;
            structure1 = null;
            structure2 = null;
        }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Orders variables so that each variable's direct dependencies come before it. Example:
        /// with variables [A, B, C] where only B depends on C, A is added, then C as B's
        /// dependency, then B, and C is skipped later as already present, giving [A, C, B]. Only
        /// direct dependencies are placed ahead; a dependency's own dependencies are placed when
        /// its turn comes in the loop.
        /// </summary>
        public virtual List getVariablesOrderedByDependency()
        {
            if (variables == null)
            {
                // An empty variables table leaves the field null, so an empty modifiable list is
                // returned instead.
                return new ModifiableList(0);
            }
            ModifiableList modifiablelist = new ModifiableList(variables.size());
            for (Iterator iterator = variables.iterator(); iterator.hasNext();)
            {
                IProviderDtVariable iproviderdtvariable = (IProviderDtVariable)iterator.next();
                if (!iproviderdtvariable.isDependingOn())
                {
                    if (!modifiablelist.contains(iproviderdtvariable))
                    {
                        modifiablelist.add(iproviderdtvariable);
                    }
                    continue;
                }
                List list = iproviderdtvariable.getDependingOnList();
                for (Iterator iterator1 = list.iterator(); iterator1.hasNext();)
                {
                    string s = (string)iterator1.next();
                    IProviderDtVariable iproviderdtvariable1 = getVariable(s);
                    if (iproviderdtvariable1 != null)
                    {
                        if (!modifiablelist.contains(iproviderdtvariable1))
                        {
                            modifiablelist.add(iproviderdtvariable1);
                        }
                        continue;
                    }
                    // A dependency name not found among this query's variables is resolved through
                    // the external dependency table built in initialize, and that result is added
                    // without a contains check.
                    IProviderDtVariable iproviderdtvariable2 = externalVariableDependency.getExternalDependingVariableList(iproviderdtvariable.getName(), s);
                    modifiablelist.add(iproviderdtvariable2);
                }

                if (!modifiablelist.contains(iproviderdtvariable))
                {
                    modifiablelist.add(iproviderdtvariable);
                }
            }

            return modifiablelist;
        }

        public virtual ProviderDtVariableExternalDependency getExternalVariableDependency()
        {
            return externalVariableDependency;
        }

        /// <summary>
        /// Linear search by ID over all characteristics, structures included; returns null when no
        /// ID matches.
        /// </summary>
        internal virtual ProviderDtCharacteristicBase getCharacteristic(int i)
        {
            getCharacteristics();
            for (Iterator iterator = characteristics.iterator(); iterator.hasNext();)
            {
                ProviderDtCharacteristicBase providerdtcharacteristicbase = (ProviderDtCharacteristicBase)iterator.next();
                if (providerdtcharacteristicbase.getId() == i)
                {
                    return providerdtcharacteristicbase;
                }
            }

            return null;
        }

        public virtual List getDimensions()
        {
            initialize();
            return dimensions;
        }

        public virtual List getCharacteristics()
        {
            initialize();
            return characteristics;
        }

        public virtual IProviderDtVariable getVariable(string variableName)
        {
            // getVariables makes sure the load has run; a null result means the query has no
            // variables and leads to null.
            if (getVariables() != null)
            {
                for (Iterator iterator = variables.iterator(); iterator.hasNext();)
                {
                    IProviderDtVariable iproviderdtvariable = (IProviderDtVariable)iterator.next();
                    if (iproviderdtvariable.getName().Equals(variableName))
                    {
                        return iproviderdtvariable;
                    }
                }

            }
            return null;
        }

        public virtual List getVariables()
        {
            initialize();
            return variables;
        }

        public virtual ProviderDtAxis getAxis(Axis name)
        {
            initialize();
            // Throws if the axis index falls outside the three slots created by createAxes.
            return axes[name.getIndex()];
        }

        /// <summary>
        /// Linear search by dimension name; returns null when no dimension matches.
        /// </summary>
        internal virtual ProviderDtQueryDimension getDimension(string s)
        {
            getDimensions();
            for (Iterator iterator = dimensions.iterator(); iterator.hasNext();)
            {
                ProviderDtQueryDimension providerdtquerydimension = (ProviderDtQueryDimension)iterator.next();
                if (providerdtquerydimension.getName().Equals(s))
                {
                    return providerdtquerydimension;
                }
            }

            return null;
        }

        private void initialize()
        {
            if (initialized)
            {
                return;
            }
            // Errors reported by the call come back as a non-null message string rather than an
            // exception, and are rethrown here as a programming error.
            IRfcFunction rfcfunction = createGetQueryDefinitionFunction();
            string s = rfcfunction.execute();
            if (s != null)
            {
                throw new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException(s);
            }
            IRfcStructure rfcstructure = rfcfunction.getExportingParameters();
            if (rfcstructure.getBoolean("E_NOT_FOUND"))
            {
                throw new dramevel.ip.bi.bics.dataaccess.provider.designtime.exceptions.BicsDtResourceNotFoundException("QueryNotFound", new object[] {
                    name
                });
            }
            if (rfcstructure.getBoolean("E_NOT_AUTHORIZED"))
            {
                throw new dramevel.ip.bi.bics.dataaccess.provider.designtime.exceptions.BicsDtResourceNotAuthorizedException("QueryNotAuthorized", new object[] {
                    name
                });
            }
            // The flag is set before the parts are built, so if a later step throws, further calls
            // to initialize return at once and do not retry.
            initialized = true;
            queryDefinitionAccessor = new QueryDefinitionAccessor(rfcstructure);
            queryProperties = rfcstructure.getStructure("E_S_QUERY_PROPERTIES");
            // Axes must come after the accessor is created, since each axis reads its structure
            // from it.
            createAxes();
            // The cube must exist before createCharacteristics, because createDimensions passes
            // getCube() to every dimension it builds.
            if (cube == null)
            {
                string s1 = queryProperties.getString("INFOPROVIDER_NAME");
                string s2 = queryProperties.getString("INFOPROVIDER_TEXT");
                cube = new ProviderDtCube(s1, s2);
            }
            createCharacteristics(rfcstructure.getTable("E_T_CHARACTERISTICS"));
            IRfcTable rfctable = null;
            // The data-cell details table is optional; when the function's table parameters lack
            // it, data cells are built without details.
            if (rfcfunction.getTablesParameters().hasField("E_T_DATA_CELL_DETAILS"))
            {
                rfctable = rfcfunction.getTablesParameters().getTable("E_T_DATA_CELL_DETAILS");
            }
            createDataCells(rfcfunction.getTablesParameters().getTable("E_T_DATA_CELLS"), rfctable);
            // When the backend does not return external variable dependencies, an object is still
            // created with a null table, so getVariablesOrderedByDependency can always call it.
            if (rfcstructure.hasField("E_T_VARIABLES_DEP_EXT"))
            {
                externalVariableDependency = new ProviderDtVariableExternalDependency(this, rfcstructure.getTable("E_T_VARIABLES_DEP_EXT"));
            }
            else
            {
                externalVariableDependency = new ProviderDtVariableExternalDependency(this, null);
            }
            createVariables(rfcstructure.getTable("E_T_VARIABLES"));
            // Runs last, after axes, characteristics, data cells and variables exist, and receives
            // this query so it can reach them.
            queryDefinitionAccessor.fillMemberCache(this);
        }

        private IRfcFunction createGetQueryDefinitionFunction()
        {
            // Importing parameters are filled before the caller executes the function.
            IRfcFunction rfcfunction = rfcProxy.createFunctionWithGracefulFailure("BICS_DT_GET_QUERY_DEF");
            IRfcStructure rfcstructure = rfcfunction.getImportingParameters();
            rfcstructure.set("I_NAME", name);
            rfcstructure.set("I_READ_HIERARCHIES", readHierarchies);
            if (rfcstructure.hasField("I_READ_MEMBERS"))
            {
                rfcstructure.set("I_READ_MEMBERS", readMembers);
            }
            return rfcfunction;
        }

        private void createAxes()
        {
            // Three slots, indexed by each axis constant's getIndex(); a constant with an index
            // outside 0 to 2 would throw here.
            axes = new ProviderDtAxis[3];
            foreach (var axis in Axis.getAllConstants())
            {
                axes[axis.getIndex()] = new ProviderDtAxis(this, axis, queryDefinitionAccessor.getAxisStructure(axis));
            }
        }

        private void createCharacteristics(IRfcTable rfctable)
        {
            rfctable.beforeFirstRow();
            IRfcTable rfctable1 = queryDefinitionAccessor.getAttributesTable();
            // The attributes table is positioned on its first row before it is passed to each
            // characteristic's setupAttributes.
            rfctable1.firstRow();
            characteristics = new ArrayList(rfctable.size());
            // Groups non-structure characteristics by their DIMENSION value so createDimensions
            // can build one dimension per distinct value.
            HashMap hashmap = new HashMap(rfctable.size());
            while (rfctable.nextRow())
            {
                IRfcTableRow rfctablerow = rfctable.getTableRow();
                // Structure rows go only into the characteristics list and are never grouped into
                // a dimension.
                if (rfctablerow.getBoolean("IS_STRUCTURE"))
                {
                    if (rfctablerow.getInt("ID") == 2000000908)
                    {
                        structure1 = new ProviderDtStructure(this, rfctablerow);
                        characteristics.add(structure1);
                        continue;
                    }
                    else
                    {
                        structure2 = new ProviderDtStructure(this, rfctablerow);
                        characteristics.add(structure2);
                        continue;
                    }
                }
                ProviderDtCharacteristic providerdtcharacteristic = new ProviderDtCharacteristic(this, rfctablerow);
                string s = rfctablerow.getString("DIMENSION");
                if (!hashmap.containsKey(s))
                {
                    // Each group list is created with capacity for the whole table, since its
                    // final size is not known yet.
                    hashmap.put(s, new ArrayList(rfctable.size()));
                }
                ((List)hashmap.get(s)).add(providerdtcharacteristic);
                providerdtcharacteristic.setupAttributes(rfctable1);
                // The characteristics list keeps the row order of the backend table, structures
                // included.
                characteristics.add(providerdtcharacteristic);
            }
            createDimensions(hashmap);
        }

        private void createDataCells(IRfcTable rfctable, IRfcTable rfctable1)
        {
            dataCells = new ArrayList(rfctable.size());
            rfctable.beforeFirstRow();
            while (rfctable.nextRow())
            {
                ProviderDtDataCell providerdtdatacell = new ProviderDtDataCell(this, rfctable.getTableRow());
                if (rfctable1 != null)
                {
                    // Details are matched to a data cell by its ID field in the optional details
                    // table.
                    providerdtdatacell.setDetails(rfctable1.getTableRowByFieldValue("ID", ((IRfcStructure)rfctable.getTableRow()).getInt("ID")));
                }
                dataCells.add(providerdtdatacell);
            }
        }

        private void createVariables(IRfcTable rfctable)
        {
            // Returning early leaves variables null rather than an empty list.
            if (rfctable.isEmpty())
            {
                return;
            }
            rfctable.beforeFirstRow();
            variables = new ArrayList(rfctable.size());
            while (rfctable.nextRow())
            {
                // ProviderDtVariable.createVariable picks the concrete variable object for each
                // row.
                variables.add(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable.ProviderDtVariable.createVariable(this, rfctable.getTableRow()));
            }
        }

        private void createDimensions(HashMap hashmap)
        {
            dimensions = new ArrayList(hashmap.size());
            IRfcTable rfctable = queryDefinitionAccessor.getDimensionTable();
            // When the definition includes a dimension table, each dimension is built from its row
            // found by NAME; otherwise only the name is known. In both branches the order of
            // dimensions follows HashMap key iteration, not the backend table.
            if (rfctable != null)
            {
                for (Iterator iterator = hashmap.keySet().iterator(); iterator.hasNext();)
                {
                    string s = (string)iterator.next();
                    IRfcTableRow rfctablerow = rfctable.getTableRowByFieldValue("NAME", s);
                    dimensions.add(new ProviderDtQueryDimension(new ProviderDtDimension(getCube(), rfctablerow), (List)hashmap.get(s)));
                }

            }
            else
            {
                for (Iterator iterator1 = hashmap.keySet().iterator(); iterator1.hasNext();)
                {
                    string s1 = (string)iterator1.next();
                    dimensions.add(new ProviderDtQueryDimension(new ProviderDtDimension(getCube(), s1), (List)hashmap.get(s1)));
                }

            }
        }

        internal virtual bool areHierarchiesRead()
        {
            return readHierarchies;
        }

        /// <summary>
        /// Explicit interface member that returns the same cube as the public getter, typed as the
        /// interface.
        /// </summary>
        IProviderDtCube IProviderDtQuery.getCube()
        {
            return getCube();
        }

        /// <summary>
        /// Explicit interface member that returns the same axis as the public getAxis, so it also
        /// triggers initialize.
        /// </summary>
        IProviderDtAxis IProviderDtQuery.getAxis(Axis a)
        {
            return getAxis(a);
        }
    }
}
