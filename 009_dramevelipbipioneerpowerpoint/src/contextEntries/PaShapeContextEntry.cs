namespace dramevel.ip.bi.pioneer.powerpoint.contextEntries
{
    using System;
    using common.commands;
    using common.models;
    using common.views;
    using ppt;
    using items;

    /// <summary>
    /// The implementation of the context entry that acts as selectable instance within the selectable
    /// context of a <see cref="IPaPptShape"/>.
    /// </summary>
    [Serializable]
    public class PaShapeContextEntry : ICoSelectable
    {
        /* F I E L D S */

        /// <summary>
        /// The model that belongs to this context entry
        /// </summary>
        [NonSerialized]
        private ICoModel mModel;

        /// <summary>
        /// The shape that belongs to this context entry
        /// </summary>
        [NonSerialized]
        private IPaPptShape mShape;

        /// <summary>
        /// The PaItem that belongs to this context entry (may be null)
        /// </summary>
        [NonSerialized]
        private PaDpItemBase mItem;

        /* P R O P E R T I E S */

        /// <summary>
        /// Gets the <see cref="IPaPptShape"/> that belongs to this context entry
        /// </summary>
        public IPaPptShape Shape
        {
            get { return mShape; }
        }

        /// <summary>
        /// Gets the <see cref="PaDpItemBase"/> that belongs to this context entry (may be null)
        /// </summary>
        public PaDpItemBase PioneerItem
        {
            get { return mItem; }
        }

        /* C O N S T R U C T O R S */

        /// <summary>
        /// Initializes a new instance of the <see cref="PaShapeContextEntry"/> class.
        /// </summary>
        /// <param name="iModel">The model that represents this context entry.</param>
        /// <param name="iShape">The shape that belongs to this context entry.</param>
        public PaShapeContextEntry(ICoModel iModel, IPaPptShape iShape)
        {
            mModel = iModel;
            mShape = iShape;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PaShapeContextEntry"/> class.
        /// </summary>
        /// <param name="iModel">The model that represents this context entry.</param>
        /// <param name="iShape">The shape that belongs to this context entry.</param>
        /// <param name="iItem">The <see cref="PaDpItemBase"/> that belongs to this context entry</param>
        public PaShapeContextEntry(ICoModel iModel, IPaPptShape iShape, PaDpItemBase iItem)
        {
            // The item may be null. Callers of PioneerItem and ItemBase must handle that.
            mModel = iModel;
            mShape = iShape;
            mItem = iItem;
        }

        /* I N H E R I T E D   M E M B E R S */

        /// <summary>
        /// Gets / sets the key of the instance.
        /// </summary>
        /// <remarks>Implements the <see cref="ICoSelectable"/> interface.</remarks>
        public string Key
        {
            get
            {
                // The key is taken from the shape, so the shape must not be null. Setting the key
                // is ignored.
                return mShape.ShapeId;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets the linked <see cref="PaDpItemBase"/> instance
        /// </summary>
        public PaDpItemBase ItemBase
        {
            get { return mItem; }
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
                mModel = value;
            }
        }

        /// <summary>
        /// Checks if a command is allowed to be executed on this data.
        /// </summary>
        /// <param name="iCommand">The command to be checked.</param>
        /// <param name="iCommandContext">The context the command is processed in.</param>
        /// <returns><c>true</c> if the command is allowed to be executed; otherwise <c>false</c>.</returns>
        /// <remarks>Implements the <see cref="ICoSelectable"/> interface.</remarks>
        public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
        {
            // Every command is allowed on a shape entry. Each command's own visibility check
            // decides.
            return true;
        }

        /// <summary>
        /// Clones this instance and returns the clone.
        /// </summary>
        /// <returns>The clone of this instance.</returns>
        /// <remarks>Implements the <see cref="ICoSelectable"/> interface.</remarks>
        public ICoSelectable Clone()
        {
            PaShapeContextEntry clone = (PaShapeContextEntry)(this.MemberwiseClone());
            // MemberwiseClone already copies the model reference. The shape and item are shared
            // with the original.
            clone.mModel = this.mModel;
            return clone;
        }
    }

}
