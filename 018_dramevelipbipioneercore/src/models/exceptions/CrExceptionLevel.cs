/*
 * Wraps one QvException.AlertLevel, one of nine levels: GOOD, CRITICAL and BAD, each numbered 1 to
 * 3. The nested Constants class holds one lazily created shared instance per level. Create
 * resolves a level name to one of those shared instances. ToString returns the same name that
 * Create matches, so Create(level.ToString()) gives back the shared instance for any of the nine
 * levels. The constructor is protected, so other code obtains levels through Constants or Create,
 * or builds them through subclasses such as the color and symbol variants.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.core.selector;

namespace dramevel.ip.bi.pioneer.core.models.exceptions
{

    /**
     * <p>Title: CrExceptionLevel Class</p>
     * <p>Description: An Exception Level contains the information of the alert level of one CrException
     */
    public class CrExceptionLevel
    {
        #region PRedefined Members
        /// <summary>
        /// Each property creates its instance on first read and returns the same object afterwards.
        /// The getters use no lock.
        /// </summary>
        public class Constants
        {
            private static CrExceptionLevel mGOOD_1 = null;
            private static CrExceptionLevel mGOOD_2 = null;
            private static CrExceptionLevel mGOOD_3 = null;
            private static CrExceptionLevel mBAD_1 = null;
            private static CrExceptionLevel mBAD_2 = null;
            private static CrExceptionLevel mBAD_3 = null;
            private static CrExceptionLevel mCRITICAL_1 = null;
            private static CrExceptionLevel mCRITICAL_2 = null;
            private static CrExceptionLevel mCRITICAL_3 = null;

            public static CrExceptionLevel GOOD_1
            {
                get
                {
                    if (mGOOD_1 == null)
                    {
                        mGOOD_1 = new CrExceptionLevel(QvException.AlertLevel.GOOD_1);
                    }
                    return mGOOD_1;
                }
            }

            public static CrExceptionLevel GOOD_2
            {
                get
                {
                    if (mGOOD_2 == null)
                    {
                        mGOOD_2 = new CrExceptionLevel(QvException.AlertLevel.GOOD_2);
                    }
                    return mGOOD_2;
                }
            }

            public static CrExceptionLevel GOOD_3
            {
                get
                {
                    if (mGOOD_3 == null)
                    {
                        mGOOD_3 = new CrExceptionLevel(QvException.AlertLevel.GOOD_3);
                    }
                    return mGOOD_3;
                }
            }

            public static CrExceptionLevel BAD_1
            {
                get
                {
                    if (mBAD_1 == null)
                    {
                        mBAD_1 = new CrExceptionLevel(QvException.AlertLevel.BAD_1);
                    }
                    return mBAD_1;
                }
            }

            public static CrExceptionLevel BAD_2
            {
                get
                {
                    if (mBAD_2 == null)
                    {
                        mBAD_2 = new CrExceptionLevel(QvException.AlertLevel.BAD_2);
                    }
                    return mBAD_2;
                }
            }

            public static CrExceptionLevel BAD_3
            {
                get
                {
                    if (mBAD_3 == null)
                    {
                        mBAD_3 = new CrExceptionLevel(QvException.AlertLevel.BAD_3);
                    }
                    return mBAD_3;
                }
            }

            public static CrExceptionLevel CRITICAL_1
            {
                get
                {
                    if (mCRITICAL_1 == null)
                    {
                        mCRITICAL_1 = new CrExceptionLevel(QvException.AlertLevel.CRITICAL_1);
                    }
                    return mCRITICAL_1;
                }
            }

            public static CrExceptionLevel CRITICAL_2
            {
                get
                {
                    if (mCRITICAL_2 == null)
                    {
                        mCRITICAL_2 = new CrExceptionLevel(QvException.AlertLevel.CRITICAL_2);
                    }
                    return mCRITICAL_2;
                }
            }

            public static CrExceptionLevel CRITICAL_3
            {
                get
                {
                    if (mCRITICAL_3 == null)
                    {
                        mCRITICAL_3 = new CrExceptionLevel(QvException.AlertLevel.CRITICAL_3);
                    }
                    return mCRITICAL_3;
                }
            }

        }
        #endregion PRedefined Members

        #region Class Members
        private QvException.AlertLevel mLevel;
        #endregion Class Members

        #region Constructors

        /// <summary>
        /// Protected: outside code gets instances from Constants, from Create or through a subclass
        /// constructor.
        /// </summary>
        protected CrExceptionLevel(QvException.AlertLevel iAlertLevel)
        {
            this.Level = iAlertLevel;
        }

        #endregion Constructors

        #region Operators

        /// <summary>
        /// Matches iName exactly against each shared level's name, checking GOOD, then CRITICAL,
        /// then BAD, and returns the shared instance it finds. An unmatched name, such as an empty
        /// string, falls back to GOOD_1. A null name throws at the first Equals call. Every
        /// comparison reads a Constants property, so resolving a name also creates the shared
        /// instances it passes on the way.
        /// </summary>
        public static CrExceptionLevel Create(string iName)
        {
            // This default is why an unknown name never returns null.
            CrExceptionLevel level = CrExceptionLevel.Constants.GOOD_1;
            if (iName.Equals(CrExceptionLevel.Constants.GOOD_1.Level.getName()))
            {
                level = CrExceptionLevel.Constants.GOOD_1;
            }
            else if (iName.Equals(CrExceptionLevel.Constants.GOOD_2.Level.getName()))
            {
                level = CrExceptionLevel.Constants.GOOD_2;
            }
            else if (iName.Equals(CrExceptionLevel.Constants.GOOD_3.Level.getName()))
            {
                level = CrExceptionLevel.Constants.GOOD_3;
            }
            else if (iName.Equals(CrExceptionLevel.Constants.CRITICAL_1.Level.getName()))
            {
                level = CrExceptionLevel.Constants.CRITICAL_1;
            }
            else if (iName.Equals(CrExceptionLevel.Constants.CRITICAL_2.Level.getName()))
            {
                level = CrExceptionLevel.Constants.CRITICAL_2;
            }
            else if (iName.Equals(CrExceptionLevel.Constants.CRITICAL_3.Level.getName()))
            {
                level = CrExceptionLevel.Constants.CRITICAL_3;
            }
            else if (iName.Equals(CrExceptionLevel.Constants.BAD_1.Level.getName()))
            {
                level = CrExceptionLevel.Constants.BAD_1;
            }
            else if (iName.Equals(CrExceptionLevel.Constants.BAD_2.Level.getName()))
            {
                level = CrExceptionLevel.Constants.BAD_2;
            }
            else if (iName.Equals(CrExceptionLevel.Constants.BAD_3.Level.getName()))
            {
                level = CrExceptionLevel.Constants.BAD_3;
            }

            return level;
        }
        #endregion Operators

        #region Properties
        /// <summary>
        /// Public setter: the instances from Constants are shared, so setting Level on one of them
        /// changes it for every holder.
        /// </summary>
        public QvException.AlertLevel Level
        {
            get { return this.mLevel; }
            set { this.mLevel = value; }
        }
        #endregion Properties

        /// <summary>
        /// Returns the level name that Create matches against.
        /// </summary>
        public override string ToString()
        {
            return Level.getName();
        }
    }
}
