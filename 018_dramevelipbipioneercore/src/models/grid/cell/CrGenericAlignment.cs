/*
 * Defines a closed set of named alignment values as static instances. The constructor is private,
 * so no other values can be created and alignments are compared by reference. Each instance
 * carries only its name, which toString, getName, _Debug and GetDebugString all return.
 */
#region

using System;
using System.Diagnostics;
using java.lang;
using dramevel.ip.bi.pioneer.common.utils.debug;

#endregion

namespace dramevel.ip.bi.pioneer.core.models.grid.cell
{
    //This class gives us the possibility to align the text on a postion that is not left or right, based on the alignment of the first cell
    [Serializable]
    [DebuggerDisplay("{_Debug}")]
    public class CrGenericAlignment : ICoDebugSupport
    {
        #region Constants

        public static readonly CrGenericAlignment BEGIN = new CrGenericAlignment("Begin");
        public static readonly CrGenericAlignment CENTER = new CrGenericAlignment("Center");
        public static readonly CrGenericAlignment FIRST_CELL = new CrGenericAlignment("FirstCell");
        public static readonly CrGenericAlignment END = new CrGenericAlignment("End");
        public static readonly CrGenericAlignment FORCE_LEFT = new CrGenericAlignment("ForceLeft");
        public static readonly CrGenericAlignment FORCE_RIGHT = new CrGenericAlignment("ForceRight");
        public static readonly CrGenericAlignment BASELINE = new CrGenericAlignment("Baseline");
        #endregion

        /// <summary>
        /// Private, so the seven static fields above are the only instances and comparing two
        /// alignments means comparing references.
        /// </summary>
        private CrGenericAlignment(string constant)
        {
            mConstant = constant;
        }

        private string mConstant;

        public string toString()
        {
            return mConstant;
        }

        public string getName()
        {
            return mConstant;
        }

        public string _Debug
        {
            get { return mConstant; }
        }

        public string GetDebugString()
        {
            return mConstant;
        }
    }
}
