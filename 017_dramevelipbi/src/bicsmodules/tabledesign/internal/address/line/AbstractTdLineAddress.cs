using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.@base.service.xml;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line
{

    /// <summary>
    /// Defines a set of requirements for the various kinds of table design addresses.
    /// Typically this address exists in the logical layout and also in the actual layout
    /// </summary>
    public abstract class AbstractTdLineAddress : Object, ITdLineAddress
    {
        /// <summary>
        /// <para>
        /// This method identifies how the mode is executed across all the axes. In the implemented
        /// classes there is a parameter of the address which defines how it should be handled even
        /// in the case of multi axes.
        /// </para>
        /// </summary>
        /// <param name="engine">
        /// the table design engine to be used. Used primarily in retrieving a specific location
        /// container.
        /// </param>
        /// <returns>the line locations for the specific address</returns>
        public abstract TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine);

        /// <summary>
        /// <para>
        /// This method identities the axis that the address is to be operating on the primary axis is to
        /// be represented by a null The other axis will the axis of the column being used in the PDI
        /// generation. Given all cells are now identified as either the Type of primary or secondary the
        /// separation will be determined at the cell level.
        /// </para>
        /// </summary>
        /// <param name="matrixInformation">
        /// the layout cell information associated to the address requested.
        /// </param>
        /// <returns>
        /// <para>
        /// Type of TdAxis the address is associated to. This value is currently null for
        /// the primary for a columnar layout and theQueryAxis.Y_AXIS for
        /// the secondary axis with a column based layout. The implied axis is TdAxis.X_AXIS
        /// result column data. Implied bot not stored axis currently represented by
        /// TdAxis.UNDEFINED
        /// </para>
        /// </returns>
        public abstract TdAxis getAxis(IMatrixInformation matrixInformation);

        /// <summary>
        /// <para>
        /// This method is to be used to serialize the address to the DOM that will be
        /// used for persistence.
        /// </para>
        /// </summary>
        /// <param name="domWriter">the serialization writer object</param>
        public abstract void serializeAddress(IDomWriter domWriter);

        /// <summary>
        /// <para>
        /// This method returns a list of all parent operations.
        /// </para>
        /// </summary>
        /// <returns>a list of parent operations</returns>
        public abstract List getParentOperations();

        /// <summary>
        /// <para>
        /// This method returns the deserializing method of the address.
        /// </para>
        /// </summary>
        /// <returns>the deserialization method of this address</returns>
        public abstract TdAddressDeserializer deserializationMethod();

        /// <summary>
        /// <para>
        /// This method returns the confitext where this address descripbes a cell (a leaf of
        /// a table design operation tree).
        /// </para>
        /// </summary>
        /// <param name="manager">the table design manager to use for context</param>
        /// <returns>the context for address</returns>
        public abstract ITableDesignContext getContext(TableDesignManager manager);

        /// <summary>
        /// <para>
        /// This method returns the line address type object  which encapsulates
        /// additional type information beyond the address type stored in the TdAddress
        /// interface.
        /// </para>
        /// </summary>
        /// <returns>the TdLineAddressType object</returns>
        public abstract TdLineAddressType getLineAddressType();

        /// <summary>
        /// <para>
        /// This method returns the line address type such as the AddressType
        /// BUSINESS_DIMENSION has the LineAddressType of  REGULAR
        /// </para>
        /// </summary>
        /// <param name="lineAddress">a regular line address</param>
        /// <returns>TdAddressType corresponding to this line</returns>
        public static TdAddressType getAddressType(ITdLineAddress lineAddress)
        {
            // The lookup goes through the line address type object rather than a field on the
            // address, so the returned type is whatever that type object reports. A null
            // lineAddress or a null line address type ends in a NullReferenceException, because
            // neither is checked here.
            return lineAddress.getLineAddressType().getAddressType();
        }

        // ---------------------------- INTERFACE METHODS ------------------------------- //

        public virtual bool isPresent(TdMxGridMatrixEngine engine)
        {
            // getLineLocation is abstract, so whether an address counts as present depends
            // entirely on how the subclass resolves its lines in this engine.
            TdLineRangeContainer container = this.getLineLocation(engine);
            // The null check must come before isEmpty. A subclass may return no container at all,
            // and calling getLines on it would throw. A container that exists but holds zero lines
            // is also treated as absent.
            if (container == null || container.getLines().isEmpty())
            {
                // Absent covers two cases that are not told apart: no location container, or one
                // with no lines.
                return false;
            }
            // One resolved line is enough, and the number of lines beyond that does not matter.
            return true;
        }

        /// <summary>
        /// This instance form delegates to the static overload, so both always agree. A subclass
        /// that overrides getLineAddressType changes the result of both.
        /// </summary>
        public virtual TdAddressType getAddressType()
        {
            // Passing this sends the call to the static helper, not back into this method, so
            // there is no recursion.
            return getAddressType(this);
        }
    }
}
