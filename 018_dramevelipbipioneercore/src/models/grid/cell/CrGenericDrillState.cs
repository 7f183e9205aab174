/*
 * Defines the drill states of a grid tuple element cell as fixed static instances. Each has a
 * display name, a one-letter code and an optional parent state. The parent links form a small type
 * tree in which EXPANDED_DOWN and EXPANDED_UP are kinds of EXPANDED, so isTypeOf can test for any
 * expanded state. getByName turns a display name back into an instance; the cell processor uses it
 * to map a pivot cell's drill state.
 */
#region

using System;
using System.Diagnostics;
using java.lang;
using dramevel.ip.bi.pioneer.common.utils.debug;

#endregion

namespace dramevel.ip.bi.pioneer.core.models.grid.cell
{
    [Serializable]
    [DebuggerDisplay("{_Debug}")]
    public class CrGenericDrillState : ICoDebugSupport
    {
        #region Constants
        public static readonly CrGenericDrillState EXPANDED = new CrGenericDrillState("Expanded", "O");
        public static readonly CrGenericDrillState EXPANDED_DOWN = new CrGenericDrillState("Expanded down", "O", EXPANDED);
        public static readonly CrGenericDrillState EXPANDED_UP = new CrGenericDrillState("Expanded up", "O", EXPANDED);
        public static readonly CrGenericDrillState COLLAPSED = new CrGenericDrillState("Collapsed", "C");
        public static readonly CrGenericDrillState LEAF = new CrGenericDrillState("Leaf", "L");
        public static readonly CrGenericDrillState ATTRIBUTE = new CrGenericDrillState("Attribute", "A");
        #endregion

        private string mConstant;
        /// <summary>
        /// One-letter code; the three expanded states share "O", so the short text cannot tell them
        /// apart.
        /// </summary>
        private string mShort;
        /// <summary>
        /// Null for root states; only EXPANDED_DOWN and EXPANDED_UP point to EXPANDED.
        /// </summary>
        private CrGenericDrillState mParent;
        
        private CrGenericDrillState(string constant, string shorttxt)
            : this(constant, shorttxt, null)
        {
        }

        private CrGenericDrillState(string constant, string shorttxt, CrGenericDrillState parent)
        {
            mConstant = constant;
            mShort = shorttxt;
            mParent = parent;
        }

        public string toString()
        {
            return mConstant;
        }

        public string toShortText()
        {
            return mShort;
        }

        /// <summary>
        /// Walks up the parent chain comparing references. EXPANDED_DOWN.isTypeOf(EXPANDED) is true
        /// through its parent, while EXPANDED.isTypeOf(EXPANDED_DOWN) is false because EXPANDED has
        /// no parent.
        /// </summary>
        public bool isTypeOf(CrGenericDrillState type)
        {
            if (type == this)
            {
                return true;
            }

            if (mParent != null)
            {
                return mParent.isTypeOf(type);
            }

            return false;
        }

        public string _Debug
        {
            get { return mConstant; }
        }

        public string GetDebugString()
        {
            return mConstant;
        }

        /// <summary>
        /// Matches the display names exactly and case-sensitively. Any other string, including a
        /// null one or one differing only in case, falls back to LEAF instead of failing.
        /// </summary>
        public static CrGenericDrillState getByName(string iName)
        {
            switch (iName)
            {
                case "Expanded":
                    return CrGenericDrillState.EXPANDED;
                case "Expanded down":
                    return CrGenericDrillState.EXPANDED_DOWN;
                case "Expanded up":
                    return CrGenericDrillState.EXPANDED_UP;
                case "Collapsed":
                    return CrGenericDrillState.COLLAPSED;
                case "Leaf":
                    return CrGenericDrillState.LEAF;
                case "Attribute":
                    return CrGenericDrillState.ATTRIBUTE;
                default:
                    return CrGenericDrillState.LEAF;
            }
        }
    }
}
