/*
 * Pairs an alert level with a System.Drawing.Color. Create resolves a level name in the same way
 * as CrExceptionLevel.Create, with unknown names falling back to GOOD_1. It then builds a new
 * object, not a shared one, that carries the color. The constructor copies the given level's value
 * into the inherited Level and also keeps a reference to the original in ExceptionLevel.
 */
using System.Drawing;

namespace dramevel.ip.bi.pioneer.core.models.exceptions
{
    public class CrExceptionLevelColor : CrExceptionLevel
    {
        #region Class Members

        private Color mColor;
        /// <summary>
        /// Reference to the level passed to the constructor. Later changes to the inherited Level
        /// do not update it, and replacing it does not update Level.
        /// </summary>
        private CrExceptionLevel mExceptionLevel;

        #endregion Class Members

        #region Constructors

        /// <summary>
        /// iExceptionLevel must not be null, because its Level is read before the body runs. Color
        /// stays default(Color) until it is set.
        /// </summary>
        public CrExceptionLevelColor(CrExceptionLevel iExceptionLevel) : base(iExceptionLevel.Level)
        {
            this.mExceptionLevel = iExceptionLevel;
        }

        #endregion Constructors

        #region Operations

        /// <summary>
        /// Every call returns a new instance, so two calls with the same arguments give separate
        /// objects. The name matching follows the same order and exact comparison as
        /// CrExceptionLevel.Create.
        /// </summary>
        public static CrExceptionLevelColor Create(string iName, Color iColor)
        {
            // GOOD_1 is the fallback when no name matches.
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

            // The object initializer sets Color after the constructor has already copied
            // level.Level and stored the reference.
            return new CrExceptionLevelColor(level)
            {
                Color = iColor
            };
        }

        #endregion Operations

        #region Properties

        /// <summary>
        /// Plain storage. Nothing in this class reads it.
        /// </summary>
        public Color Color
        {
            get { return this.mColor; }
            set { this.mColor = value; }
        }

        public CrExceptionLevel ExceptionLevel
        {
            get { return this.mExceptionLevel; }
            set { this.mExceptionLevel = value; }
        }

        #endregion Properties
    }
}
