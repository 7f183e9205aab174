using System;
using java;
using java.util;

using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.debug;

namespace dramevel.ip.bi.pioneer.core.models.grid.cell
{
    /// <summary>
    /// Generic implementation of an enumeration class
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("{_Debug}")]
    public class CrGenericHierarchyType : ICoDebugSupport
    {
        
        //To set the value where there is no initialization
        public static readonly CrGenericHierarchyType NONE = new CrGenericHierarchyType("NONE", null);
        /// <summary>
        /// Constants with a null parent are roots, so isTypeOf on them matches only themselves.
        /// </summary>
        public static readonly CrGenericHierarchyType CHARACTERISTIC_HIERARCHY = new CrGenericHierarchyType("CHARACTERISTIC_HIERARCHY", null);

        public static readonly CrGenericHierarchyType AXIS_HIERARCHY = new CrGenericHierarchyType("AXIS_HIERARCHY", null);
        /// <summary>
        /// Static fields initialize in text order, so a parent must be declared above its child or
        /// it is still null here and the chain is cut short.
        /// </summary>
        public static readonly CrGenericHierarchyType AXIS_HIERARCHY_DRILL = new CrGenericHierarchyType("AXIS_HIERARCHY_DRILL", AXIS_HIERARCHY);
        /// <summary>
        /// This constant shares the text "AXIS_HIERARCHY_DRILL" with its parent, so toString and
        /// the debug view cannot tell the two apart; compare by reference instead.
        /// </summary>
        public static readonly CrGenericHierarchyType AXIS_HIERARCHY_DRILL_NO_DEFAULT = new CrGenericHierarchyType("AXIS_HIERARCHY_DRILL", AXIS_HIERARCHY_DRILL);
        public static readonly CrGenericHierarchyType AXIS_HIERARCHY_EXPAND = new CrGenericHierarchyType("AXIS_HIERARCHY_EXPAND", AXIS_HIERARCHY);

        private string mConstant;
        private CrGenericHierarchyType mParent;



        /// <summary>
        /// Creates a new constant
        /// </summary>
        /// <param name="constant">the name of the constant</param>
        private CrGenericHierarchyType(string constant, CrGenericHierarchyType parent)
        {
            mConstant = constant;
            mParent = parent;
        }

        /// <summary>
        /// This method return the name of the enumeration constant. 
        /// </summary>
        /// <returns>the identifier of the enumeration constant.</returns>
        public string toString()
        {
            return mConstant;
        }

        /// <summary>
        /// Does this enum constant match the passed in one, or one of its ancestors
        /// </summary>        
        public bool isTypeOf(CrGenericHierarchyType type)
        {
            // Identity is by reference; each constant is a single instance, so == is enough.
            if (type == this)
                return true;
            //Walk my dynamic superclass chain to see if there's a match
            return mParent != null && mParent .isTypeOf(type);
        }

        // Debug Support
        //======================================================================================

        // ICoDebugSupport impl (SMART DEBUG)
        public string _Debug
        {
            get
            {
                return mConstant;
            }
        }
        public string GetDebugString()
        {
            return mConstant;
        }
        //======================================================================================
    }
}
