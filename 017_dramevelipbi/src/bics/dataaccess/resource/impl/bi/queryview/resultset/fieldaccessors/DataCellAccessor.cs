namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors
{
	using IRfcFieldAccessor				= dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFieldAccessor;
	using IRfcStructure					= dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure;
	using IRfcTable						= dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable;

    /// <summary>
    /// Wraps field accessors for one data-cell row layout of a remote-call result. Built from a
    /// structure, it reads only the structures passed to each getter; built from a table, it can
    /// also read the table's current row.
    /// </summary>
    public class DataCellAccessor : java.lang.Object
    {
        /// <summary> Set the table index for this DataCellAccessor. This Method must be called
        /// before getting values out of a table. 
        /// </summary>
        /// <param name="index">index of the cell to make accessible, the methods do not increment
        /// the index when called!
        /// </param>
        public virtual void  setIndex(int index)
        {
            // The row pointer is shared with the table itself, so the parameterless getters read
            // whatever row was set last, whether by this call or by other users of the same table.
            m_table.setRow(index);
        }

        /// <summary> Get the size of the table containing the cell 
        /// 
        /// </summary>
        /// <returns> the number of rows the table has
        /// 
        /// </returns>
        public virtual int size()
        {
            // The table is cast to a list to get its row count; this depends on the table object
            // also implementing that list type.
            return ((java.util.List) m_table).size();
        }

        /// <summary> Get the current row from the given IRfcStructure
        /// 
        /// </summary>
        /// <returns> the int tha is assigned to the ROW field representing 
        /// the row position of the value inside a cube. This number starts
        /// always by 1!!! It is NOT the number of the tuple inside the axis!!!
        /// 
        /// </returns>
        public virtual int getRow(IRfcStructure structure)
        {
            return structure.getInt(row);
        }

        /// <summary> Get the current Row value from the  table as passed to the constructor
        /// 
        /// </summary>
        /// <returns> the int tha is assigned to the ROW field representing 
        /// the row position of the value inside a cube. This number starts
        /// always by 1!!! It is NOT the number of the tuple inside the axis!!!
        /// 
        /// </returns>
        public virtual int getRow()
        {
            // Reads from the table's current row as set by setIndex; the table is treated as a
            // structure positioned on that row.
            return ((IRfcStructure) m_table).getInt(row);
        }

        /// <summary> Get the current Column value from the given IRfcStructure
        /// 
        /// </summary>
        /// <returns> the int tha is assigned to the COLUMN field representing 
        /// the column position of the value inside a cube. This number starts
        /// always by 1!!! It is NOT the number of the tuple inside the axis!!!
        /// 
        /// </returns>
        public virtual int getColumn(IRfcStructure structure)
        {
            return structure.getInt(column);
        }

        /// <summary> Gets the current Column value based on the table that was passed to the constructor
        /// 
        /// </summary>
        /// <returns> the int tha is assigned to the COLUMN field representing 
        /// the column position of the value inside a cube. This number starts
        /// always by 1!!! It is NOT the number of the tuple inside the axis!!!
        /// 
        /// </returns>
        public virtual int getColumn()
        {
            return ((IRfcStructure) m_table).getInt(column);
        }

        /// <summary> Gets the double value for the of the ROW and COLUMN set inside the
        /// given IRfcStructure
        /// 
        /// </summary>
        /// <returns> the double that is assigned to the value field inside the given row
        /// and column position
        /// 
        /// </returns>
        public virtual double getValue(IRfcStructure structure)
        {
            return structure.getDouble(value);
        }

        /// <summary> Gets the double value for the of the ROW and COLUMN set inside the
        /// IRfcStructure set with the setIndex method
        /// 
        /// </summary>
        /// <returns> the double that is assigned to the value field inside the given row
        /// and column position
        /// 
        /// </returns>
        public virtual double getValue()
        {
            // Reads VALUE from the current row; the number is returned as is, and the exception
            // state from getValueException decides whether it is meaningful.
            return ((IRfcStructure) m_table).getDouble(value);
        }

        /// <summary> Get the cudim key (Cudim node) based on the given IRfcStructure
        /// 
        /// </summary>
        /// <returns> the int tha is assigned to the CUDIM_ID field inside the given 
        /// row and column position
        /// 
        /// </returns>
        public virtual int getCudimId(IRfcStructure structure)
        {
            return structure.getInt(cudimId);
        }

        /// <summary> Get the cudim key (Cudim node) based on the table that was passed to the constructor
        /// 
        /// </summary>
        /// <returns> the int tha is assigned to the CUDIM_ID field inside the given 
        /// row and column position
        /// 
        /// </returns>
        public virtual int getCudimId()
        {
            return ((IRfcStructure) m_table).getInt(cudimId);
        }

        /// <summary> Get the kid based on the given IRfcStructure
        /// 
        /// </summary>
        /// <returns> the int tha is assigned to the KID field 
        /// the given row and column position
        /// 
        /// </returns>
        public virtual int getKid(IRfcStructure structure)
        {
            return structure.getInt(kid);
        }

        /// <summary> Get the kid based on the table that was passed to the constructor
        /// 
        /// </summary>
        /// <returns> the int tha is assigned to the KID field 
        /// the given row and column position
        /// 
        /// </returns>
        public virtual int getKid()
        {
            return ((IRfcStructure) m_table).getInt(kid);
        }


        /// <summary> Get the max decimal precision for the cell
        /// 
        /// </summary>
        /// <returns> the int tha is assigned to the MAX_PREC field inside the given 
        /// row and column position
        /// 
        /// </returns>
        public virtual int getMaxPrec(IRfcStructure structure)
        {
            return structure.getInt(maxPrec);
        }

        /// <summary> Get the decimal precision for the value
        /// 
        /// </summary>
        /// <returns> the int tha is assigned to the NUM_PREC field inside the given 
        /// row and column position
        /// 
        /// </returns>
        public virtual int getNumPrec(IRfcStructure structure)
        {
            return structure.getInt(numPrec);
        }

        /// <summary> Get the decimal precision that the value has when its 
        /// Exception Type is NORMAL and  it is not editable;
        /// 
        /// </summary>
        /// <returns> the int tha is assigned to the DEFAULT_SCALE field inside the given 
        /// row and column position, or 0 if the structure has no such field
        /// 
        /// </returns>
        public virtual int getDefaultScale(IRfcStructure structure)
        {
            // defaultScale is null when the structure passed to the constructor had no
            // DEFAULT_SCALE field.
            if (defaultScale != null)
            {
                return structure.getInt(defaultScale);
            }

            return 0;
        }

        /// <summary> check if the cell allows input for a given structure
        /// 
        /// </summary>
        /// <returns> true if the cell allows input
        /// 
        /// </returns>
        public virtual bool getInputEnabled(IRfcStructure structure)
        {
            // The NOINPUT field is stored inverted, so the flag is negated here: a true NOINPUT
            // value means the cell does not allow input.
            bool isInput = !structure.getBoolean(inputEnabled);
            return isInput;
        }

        /// <summary> Get the exception type for a given structure
        /// 
        /// </summary>
        /// <returns> one of the ValueException constants
        /// that defines the exception with the given row and column postions
        /// 
        /// </returns>
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException(IRfcStructure structure)
        {
            // Maps the numeric VALEXCP code to a ValueException constant; codes 1 to 8 each map to
            // one constant, and any other code, including 0, falls back to NORMAL.
            switch (structure.getInt(valueException))
            {

                case 1:
                    return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL;

                case 7:
                    return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL;

                case 6:
                    return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO;

                case 3:
                    return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.DIFF0;

                case 4:
                    return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.UNDEFINED;

                case 2:
                    return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NO_AUTHORITY;

                case 5:
                    return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NO_OPERATION;

                case 8:
                    return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.OVERFLOW;

                default:
                    return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL;
            }
        }

        /// <summary> Get the type the of value for a given structure
        /// 
        /// </summary>
        /// <returns> the type the of value for a given structure
        /// 
        /// </returns>
        public virtual dramevel.ip.bi.@base.application.@base.ValueType getValueType(IRfcStructure structure)
        {
            // Maps the numeric VALTYPE code to a ValueType; codes 7 and 8 both map to STRING, and
            // every code not listed here, including 0, is treated as DOUBLE.
            switch (structure.getInt(valueType))
            {

                case 5:
                    return dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY;

                case 6:
                    return dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN;

                case 3:
                    return dramevel.ip.bi.@base.application.@base.ValueType.PERCENT;

                case 7:
                    return dramevel.ip.bi.@base.application.@base.ValueType.STRING;

                case 8:
                    return dramevel.ip.bi.@base.application.@base.ValueType.STRING;

                default:
                    return dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE;

            }
        }

        /// <summary> Defines wether a cell is a dummy cell only filled for convinience
        /// 
        /// </summary>
        /// <returns> true if this cell is a virtual cell
        /// 
        /// </returns>
        public virtual bool getIsVirtualEntry(IRfcStructure structure)
        {
            return structure.getBoolean(virtualEntry);
        }

        /// <summary> Defines wether a cell can not be changed by the user
        /// 
        /// </summary>
        /// <returns> true if this cell cannot be changed by the user
        /// 
        /// </returns>
        public virtual bool getValueLocked(IRfcStructure structure)
        {
            if (valueLocked != null)
            {
                return structure.getBoolean(valueLocked);
            }

            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 9, 136, 113, 113, 113, 113, 113, 113, 
            113, 113, 113, 113, 113, 112, 145, 144, 145 })]
		public DataCellAccessor(IRfcStructure structure)
        {
            // Every accessor is built from the field names of the structure passed in, so all
            // getters that take a structure expect one with the same field layout as the one given
            // here.
            row = structure.createFieldAccessor("ROW");
            column = structure.createFieldAccessor("COLUMN");
            cudimId = structure.createFieldAccessor("CUDIM_ID");
            kid = structure.createFieldAccessor("KID");
            numPrec = structure.createFieldAccessor("NUM_PREC");
            maxPrec = structure.createFieldAccessor("MAX_PREC");
            // The accessor named inputEnabled reads the NOINPUT field; callers get the inverted
            // meaning through getInputEnabled.
            inputEnabled = structure.createFieldAccessor("NOINPUT");
            valueType = structure.createFieldAccessor("VALTYPE");
            valueException = structure.createFieldAccessor("VALEXCP");
            value = structure.createFieldAccessor("VALUE");
            // BLFV holds the virtual-entry flag read by getIsVirtualEntry.
            virtualEntry = structure.createFieldAccessor("BLFV");
            // LOCKED_VALUE is optional, so valueLocked stays null when the structure lacks it;
            // getValueLocked then returns false, as getDefaultScale returns 0.
            if (structure.hasField("LOCKED_VALUE"))
                valueLocked = structure.createFieldAccessor("LOCKED_VALUE");
            // DEFAULT_SCALE is optional; when it is absent defaultScale stays null and
            // getDefaultScale returns 0.
            if (structure.hasField("DEFAULT_SCALE"))
                defaultScale = structure.createFieldAccessor("DEFAULT_SCALE");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 0, 105, 103 })]
		public DataCellAccessor(IRfcTable table) : this((IRfcStructure) table)
        {
            // Only this constructor sets m_table; the parameterless getters, setIndex and size all
            // dereference it and so require an accessor built from a table.
            m_table = table;
        }

        private IRfcTable m_table;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private IRfcFieldAccessor row;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private IRfcFieldAccessor column;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private IRfcFieldAccessor cudimId;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private IRfcFieldAccessor kid;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private IRfcFieldAccessor numPrec;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private IRfcFieldAccessor maxPrec;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private IRfcFieldAccessor inputEnabled;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private IRfcFieldAccessor valueType;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private IRfcFieldAccessor valueException;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private IRfcFieldAccessor value;
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private IRfcFieldAccessor virtualEntry;
        private IRfcFieldAccessor valueLocked;
        private IRfcFieldAccessor defaultScale;
    }
}
