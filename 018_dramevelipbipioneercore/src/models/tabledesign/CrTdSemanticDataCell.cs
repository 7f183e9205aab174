/*
 * Represents a data cell as the list of member lines whose intersection defines it, and turns that
 * list back into a cell of the table design matrix. The constructor reads one member line for each
 * context element of a semantic address. Lines can be added or removed afterwards through
 * AddMemberLine and the exposed list, and GetBICSDataCell then resolves whatever the list holds at
 * that time.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.core.models.tabledesign
{
    [Serializable]
    public class CrTdSemanticDataCell
    {
        // list of members which is defining the cell
        private List<CrTdMemberLine> mMemberLines;
        
        /// <summary>
        /// gets the mMemberLines
        /// </summary>
        public List<CrTdMemberLine> MemberLines
        {
            get
            {
                return mMemberLines;
            }
        }

        /// <summary>
        /// Excluded from serialization; GetBICSDataCell reads it to reach the table design manager.
        /// </summary>
        [NonSerialized]
        private IQueryView mQueryView;

        public CrTdSemanticDataCell(IQueryView iQueryView, ITableDesignSemanticAddress iDataCell)
        {
            mQueryView = iQueryView;
            mMemberLines = new List<CrTdMemberLine>();
            Iterator iIter = iDataCell.getContext().getContextElements().iterator();
            while (iIter.hasNext())
            {
                CrTdMemberLine new_line = new CrTdMemberLine(iQueryView, iIter.next() as ITableDesignContextElement);
                mMemberLines.Add(new_line);
            }
        }
        public void AddMemberLine(CrTdMemberLine iLine)
        {
            mMemberLines.Add(iLine);
        }
        public ITableDesignSemanticDataCell GetBICSDataCell()
        {
            ITableDesignSemanticDataCell theCell = null;
            ITableDesignManager lTdManager = mQueryView.getModuleManager().getTableDesignManager();
            List<IQvCharacteristicMember> lMembers = new List<IQvCharacteristicMember>();
            ITableDesignOperationAddLine lVirtualMemberFirst = null;
            ITableDesignOperationAddLine lVirtualMemberSecond = null;
            // Splits the lines: ordinary members are collected in order, while the operations of
            // the first two virtual member lines are kept and any further virtual lines are
            // skipped.
            foreach (CrTdMemberLine iLine in mMemberLines)
            {
                if (iLine.MemberType != CrTdMemberLine.MEMBER_TYPE.VIRTUALMEMBER)
                {
                    lMembers.Add(iLine.BICSMember);
                }
                else
                {
                    if (lVirtualMemberFirst == null)
                    {
                        lVirtualMemberFirst = iLine.VirtualMemberOperation;
                    }
                    else if (lVirtualMemberSecond == null)
                    {
                        lVirtualMemberSecond = iLine.VirtualMemberOperation;
                    }
                }
            }
            // Picks the matrix overload by how many virtual lines were found. Example: lines
            // member A, virtual V1, member B lead to getDataCell(V1, [A, B]).
            if (lVirtualMemberFirst == null && lVirtualMemberSecond == null)
            {
                theCell = lTdManager.getMatrix().getDataCell(lMembers.ToArray());
            }
            else if (lVirtualMemberSecond == null)
            {
                theCell = lTdManager.getMatrix().getDataCell(lVirtualMemberFirst, lMembers.ToArray());
            }
            else
            {
                theCell = lTdManager.getMatrix().getDataCell(lVirtualMemberFirst, lVirtualMemberSecond, lMembers.ToArray());
            }
            return theCell;
        }
    }
}
