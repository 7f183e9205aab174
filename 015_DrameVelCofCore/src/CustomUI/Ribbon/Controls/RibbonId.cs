namespace DrameVel.Cof.Core.CustomUI.Ribbon.Controls
{
    /// <summary>
    /// The ribbon id.
    /// </summary>
    public class RibbonId
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonId"/> class.
        /// </summary>
        /// <param name="iId">
        /// The id.
        /// </param>
        /// <param name="iIdType">
        /// The id type.
        /// </param>
        public RibbonId(string iId, IdTypeEnum iIdType)
        {
            // The id and its type are fixed at construction. This class has no setters.
            this.mIdType = iIdType;
            this.mId = iId;
        }

        #endregion

        #region Enums

        /// <summary>
        /// The id type enum.
        /// </summary>
        public enum IdTypeEnum
        {
            /// <summary>
            /// The mso.
            /// </summary>
            Mso,

            /// <summary>
            /// The addin.
            /// </summary>
            Addin,

            /// <summary>
            /// The id q.
            /// </summary>
            IdQ
        }

        #endregion

        #region Fields

        /// <summary>
        /// The m id.
        /// </summary>
        private string mId;

        /// <summary>
        /// The m id type.
        /// </summary>
        private IdTypeEnum mIdType;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the id.
        /// </summary>
        public string Id
        {
            get
            {
                return this.mId;
            }
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        public IdTypeEnum Type
        {
            get
            {
                return this.mIdType;
            }
        }

        #endregion
    }
}
