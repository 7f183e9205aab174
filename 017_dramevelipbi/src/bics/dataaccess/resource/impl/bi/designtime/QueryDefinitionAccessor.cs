/*
 * Reads the parts of a query definition out of one RFC parameter structure, and looks up each
 * table or structure by a fixed field name. Most getters are direct lookups. The dimensions and
 * sorting getters check hasField first and return null when the field is absent. fillMemberCache
 * walks the member table row by row and resolves each row's characteristic id against the query
 * and against its variables. It then hands the current row, both tables and two accessors to every
 * target it finds. The accessors are created on the first call that meets a non-empty member table
 * and are reused by all later calls.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
    using java.lang;

    using java.util;

    using dramevel.ip.bi.@base.application.service.rfcproxy;

    using dramevel.ip.bi.bics.dataaccess.@base.constants;


    using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;

    using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable;

    using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor;

    using java;

    public class QueryDefinitionAccessor : Object 
    {


        /// <summary>
        /// Keeps the structure that every getter and fillMemberCache read from.
        /// </summary>
        public QueryDefinitionAccessor(IRfcStructure parameters) 
            
        {
            this.parameters = parameters;
        }


        internal virtual IRfcTable getHierchiesTable() 
            
        {
            return parameters.getTable("E_T_HIERARCHIES");
        }


        internal virtual IRfcTable getNodeTypesTable() 
            
        {
            return parameters.getTable("E_T_NODE_TYPES");
        }


        internal virtual IRfcTable getSelectionStateTable() 
            
        {
            return parameters.getTable("E_T_SELECTION_STATE");
        }


        /// <summary>
        /// Maps each of the three handled axes to its own structure; any other axis value falls
        /// through to null.
        /// </summary>
        internal virtual IRfcStructure getAxisStructure(Axis axis) 
            
        {
            if (axis == Axis.COLUMNS) 
            {
                return parameters.getStructure("E_S_COLUMNS_AXIS");
            }
            else
                if (axis == Axis.ROWS) 
                {
                    return parameters.getStructure("E_S_ROWS_AXIS");
                }
                else
                    if (axis == Axis.FREE) 
                    {
                        return parameters.getStructure("E_S_FREE_AXIS");
                    }

            return null;
        }


        /// <summary>
        /// Checks for the field first, so a parameter set without dimensions yields null instead of
        /// calling getTable on an absent name.
        /// </summary>
        internal virtual IRfcTable getDimensionTable() 
            
        {
            if (this.parameters.hasField("E_T_DIMENSIONS")) 
            {
                return this.parameters.getTable("E_T_DIMENSIONS");
            }

            return null;
        }



        public virtual IRfcTable getSelectionSpaceTable() 
            
        {
            return parameters.getTable("E_T_SELECTION_SPACE");
        }


        public virtual IRfcTable getSelectionStateSortingTable() 
            
        {
            // Same guard as the dimensions table: a missing sorting field gives null.
            if (this.parameters.hasField("E_T_SELECTION_STATE_SORTING")) 
            {
                return this.parameters.getTable("E_T_SELECTION_STATE_SORTING");
            }

            return null;
        }

        public virtual IRfcTable getAttributesTable() 
            
        {
            return parameters.getTable("E_T_ATTRIBUTES");
        }


        /// <summary>
        /// Looks in the characteristics table by NAME first and falls back to the variable
        /// characteristics table only when no row matches; the result is null if neither table has
        /// the name.
        /// </summary>
        public virtual IRfcStructure getCharacteristicMetaData(string name) 
            
        {
            IRfcTableRow tableRowByFieldValue = 
                this.parameters.getTable("E_T_CHARACTERISTICS").getTableRowByFieldValue("NAME", name);
            if (tableRowByFieldValue == null) 
            {
                tableRowByFieldValue = 
                    this.parameters.getTable("E_T_VARIABLE_CHARACTERISTICS").getTableRowByFieldValue(
                        "NAME", name);
            }

            return tableRowByFieldValue;
        }


        /// <summary>
        /// Member rows are processed in table order, and the characteristic lookups are redone only
        /// when CHAR_ID differs from the previous row. For example, ids 5, 5, 7 give two lookups of
        /// each kind, while 5, 7, 5 give three.
        /// </summary>
        internal virtual void fillMemberCache(ProviderDtQuery query) 
            
        {
            if (parameters.hasField("E_T_MEMBERS")) 
            {
                IRfcTable tableMembers = 
                    parameters.getTable("E_T_MEMBERS");
                if (!tableMembers.isEmpty()) 
                {
                    IRfcTable tablePresentation = 
                        parameters.getTable("E_T_MEMBER_PRESENTATION");
                    // Puts the cursor on row one, so that the CHAR_ID read before the loop and the
                    // first pass of the do-while both see that row; nextRow then advances until it
                    // reports no further row.
                    tableMembers.firstRow();
                    // Built only once per instance, from the tables of the first call that gets
                    // here; later calls keep these accessors even if the tables differ.
                    if (memberAccessor == null) 
                    {
                        memberAccessor = 
                            new MemberAccessor(tableMembers);
                    }

                    if (memberPresentationAccessor == null) 
                    {
                        memberPresentationAccessor = 
                            new MemberPresentationAccessor(tablePresentation);
                    }

                    int characteristicId = 
                        tableMembers.getInt("CHAR_ID");
                    ProviderDtCharacteristicBase characteristic = 
                        query.getCharacteristic(characteristicId);
                    ProviderDtVariableCharacteristic variableCharacteristic = 
                        getVariableCharacteristic(characteristicId, query);
                    do 
                    {
                        if (tableMembers.getInt("CHAR_ID") != characteristicId) 
                        {
                            characteristicId = 
                                tableMembers.getInt("CHAR_ID");
                            characteristic = 
                                query.getCharacteristic(characteristicId);
                            variableCharacteristic = 
                                getVariableCharacteristic(characteristicId, query);
                        }

                        // A row whose id matches neither target is skipped; a row can feed both
                        // the characteristic and the variable characteristic.
                        if (characteristic != null) 
                        {
                            characteristic.addMember(
                                null, memberAccessor, memberPresentationAccessor, tableMembers, 
                                tablePresentation);
                        }

                        if (variableCharacteristic != null) 
                        {
                            variableCharacteristic.addMember(
                                null, memberAccessor, 
                                memberPresentationAccessor, tableMembers, tablePresentation);
                        }
                    }
                    while (tableMembers.nextRow());
                }
            }
        }


        /// <summary>
        /// Linear scan of the query's variables that returns the reference characteristic of the
        /// first member variable whose id matches, or null when there is no match or no variable
        /// list. Every variable of type INFO_OBJECT_MEMBER has to be a
        /// ProviderDtCharacteristicMemberVariable, because the cast would throw otherwise.
        /// </summary>
        private ProviderDtVariableCharacteristic getVariableCharacteristic(int characteristicId, ProviderDtQuery query) 
        {
            if (query.getVariables() != null)
            {
                Iterator it = query.getVariables().iterator();
                while (it.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable var = (dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariable)it.next();
                    if (var.getType() == Variable.Type.INFO_OBJECT_MEMBER)
                    {
                        ProviderDtVariableCharacteristic pdvc = ((ProviderDtCharacteristicMemberVariable)var).getReferenceCharacteristic();
                        if (pdvc.getId() == characteristicId)
                        {
                            return pdvc;
                        }
                    }
                }
            }
            return null;            
        }
        private IRfcStructure parameters;

        /// <summary>
        /// Shared across fillMemberCache calls and created lazily there, as is the presentation
        /// accessor below.
        /// </summary>
        private MemberAccessor memberAccessor;

        private MemberPresentationAccessor memberPresentationAccessor;
    }
}
