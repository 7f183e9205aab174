namespace dramevel.ip.bi.pioneer.powerpoint.contextEntries
{
    using System;
    using common.commands;
    using common.models;
    using common.views;
    using core.models.grid.cell;
    using ppt;
    using items;

    /// <summary>
    /// The implementation of the context entry that acts as selectable instance within the selectable
    /// context of a cell.
    /// </summary>
    [Serializable]
    public partial class PaCellContextEntry : ICoSelectable
    {
        /* F I E L D S */

        /// <summary>
        /// The model that belongs to this context entry
        /// </summary>
        [NonSerialized]
        private ICrGridCell mModel;

        /// <summary>
        /// Backfield for cell
        /// </summary>
        [NonSerialized]
        private IPaPptCell mCell;

        /// <summary>
        /// Backfield for table item
        /// </summary>
        [NonSerialized]
        private PaDpTableItem mTableItem;

        /* C O N S T R U C T O R S */

        /// <summary>
        /// Initializes a new instance of the <see cref="PaCellContextEntry"/> class.
        /// </summary>
        /// <param name="iModel">The model that represents this context entry.</param>
        /// <param name="iCell">The paCell that belongs to this context entry.</param>
        /// <param name="iTableItem">The table item that belongs to the paCell</param>
        public PaCellContextEntry(ICrGridCell iModel, IPaPptCell iCell, PaDpTableItem iTableItem)
        {
            // All three references are [NonSerialized], so they are null on a deserialized copy.
            mModel = iModel;
            mCell = iCell;
            mTableItem = iTableItem;
        }

        /* P R O P E R T I E S */

        /// <summary>
        /// Gets a reference to the PaCell.
        /// </summary>
        public IPaPptCell Cell
        {
            get { return mCell; }
        }

        /// <summary>
        /// Gets a reference to the PaTableItem.
        /// </summary>
        public PaDpTableItem TableItem
        {
            get { return mTableItem; }
        }

        /// <summary>
        /// Gets / sets the key of the instance: the key of the table item the cell lies in.
        /// </summary>
        /// <remarks>Implements the <see cref="ICoSelectable"/> interface.</remarks>
        public string Key
        {
            get
            {
                return mTableItem?.Key;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the item in the underlying Command Pattern that this instance sees its parent.
        /// </summary>
        /// <remarks>Implements the <see cref="ICoSelectable"/> interface.</remarks>
        public ICoModel ModelObject
        {
            get
            {
                return mModel;
            }
            set
            {
                // Any assigned value must be an ICrGridCell. Another model type throws an
                // InvalidCastException.
                mModel = (ICrGridCell)value;
            }
        }

        #region ICoSelectable Interface Implementation

        /// <summary>
        /// Checks if a command is allowed to be executed on this data.
        /// </summary>
        /// <param name="iCommand">The command to be checked.</param>
        /// <param name="iCommandContext">The context the command is processed in.</param>
        /// <returns><c>true</c> if the command is allowed to be executed; otherwise <c>false</c>.</returns>
        /// <remarks>Implements the <see cref="ICoSelectable"/> interface.</remarks>
        public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
        {
            // Every command is allowed on a cell entry. Each command filters the context itself.
            return true;
        }

        /// <summary>
        /// Clones this instance and returns the clone.
        /// </summary>
        /// <returns>The clone of this instance.</returns>
        /// <remarks>Implements the <see cref="ICoSelectable"/> interface.</remarks>
        public ICoSelectable Clone()
        {
            // This is a shallow copy, so the clone shares the same cell, model and table item
            // references.
            return (ICoSelectable) this.MemberwiseClone();
        }
        #endregion
    }
}
