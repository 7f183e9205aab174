/*
 * Wraps an RFC table of variable dependency rows and answers questions about it. It reports
 * whether any row with a non-empty NAME has a REFERENCE_CHAR other than "0HIENM" (compounded),
 * whether such a row has "0HIENM" (hierarchy dependent), whether the table has any row at all, and
 * the list of non-empty names. The scanning methods all move the same table cursor and reset it
 * before they start, so no call relies on where another left it. The two flags only ever go from
 * false to true, and the name list is built once and cached.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;

using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.variable
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.variable.IProviderDtVariableDependingOn" })]
    public class ProviderDtVariableEnhancement : Object, IProviderDtVariableDependingOn
    {
        [LineNumberTable(new byte[] { 11, 107, 101, 127, 36, 103, 231, 61, 237, 70 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isCompounded()
        {
            // Reset the cursor so every row is checked, whatever position an earlier scan left it
            // in.
            this.rfcDependingOnTable.beforeFirstRow();
            while (this.rfcDependingOnTable.nextRow())
            {
                // The match ignores case. With rows (0HIENM, A) and (ABC, B), the first row is
                // skipped and the second sets compounded; a row with an empty NAME never counts.
                if (!String.instancehelper_equalsIgnoreCase("0HIENM", ((IRfcStructure)this.rfcDependingOnTable.getTableRow()).getString("REFERENCE_CHAR")) && !String.instancehelper_isEmpty(((IRfcStructure)this.rfcDependingOnTable.getTableRow()).getString("NAME")))
                {
                    // The flag stays true from now on; later calls rescan but cannot clear it.
                    this.compounded = true;
                    return this.compounded;
                }
            }
            // No match in this scan: returns the stored flag, which is false unless an earlier
            // call set it.
            return this.compounded;
        }

        [LineNumberTable(new byte[] { 23, 107, 101, 127, 36, 103, 231, 61, 237, 70 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isHierarchyDependent()
        {
            this.rfcDependingOnTable.beforeFirstRow();
            while (this.rfcDependingOnTable.nextRow())
            {
                // Mirror of isCompounded: only rows whose REFERENCE_CHAR equals "0HIENM", ignoring
                // case, and whose NAME is non-empty count.
                if (String.instancehelper_equalsIgnoreCase("0HIENM", ((IRfcStructure)this.rfcDependingOnTable.getTableRow()).getString("REFERENCE_CHAR")) && !String.instancehelper_isEmpty(((IRfcStructure)this.rfcDependingOnTable.getTableRow()).getString("NAME")))
                {
                    this.isHierarchyDependend = true;
                    return this.isHierarchyDependend;
                }
            }
            return this.isHierarchyDependend;
        }

        [LineNumberTable(39)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isDependingOn()
        {
            int dependsOn;
            // Counts any row, even one with an empty NAME, so this can be true while
            // getDependingOnList returns an empty list.
            if (((List)this.rfcDependingOnTable).isEmpty())
                dependsOn = 0;
            else
                dependsOn = 1;
            return dependsOn != 0;
        }

        [LineNumberTable(new byte[] { 159, 175, 104, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProviderDtVariableEnhancement(IRfcTable metaData)
        {
            this.rfcDependingOnTable = metaData;
        }

        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        [LineNumberTable(new byte[] { 159, 186, 107, 107, 112, 135, 139, 127, 0, 159, 2, 141 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getDependingOnList()
        {
            // The list is built only on the first call; later changes to the table are not
            // reflected in it.
            if (this.dependencyObjectList == null)
            {
                this.dependencyObjectList = (List)new ArrayList();
                // An empty table yields an empty list without touching the cursor.
                if (((List)this.rfcDependingOnTable).size() == 0)
                    return this.dependencyObjectList;
                // Position on the first row and use do-while so that row is read before nextRow
                // moves past it.
                this.rfcDependingOnTable.firstRow();
                do
                {
                    // Rows with an empty NAME are skipped; duplicate names are kept in table
                    // order.
                    if (!String.instancehelper_isEmpty(((IRfcStructure)this.rfcDependingOnTable.getTableRow()).getString("NAME")))
                        this.dependencyObjectList.add((object)((IRfcStructure)this.rfcDependingOnTable.getTableRow()).getString("NAME"));
                }
                while (this.rfcDependingOnTable.nextRow());
            }
            return this.dependencyObjectList;
        }

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IRfcTable rfcDependingOnTable;

        [Signature("Ljava/util/List<Ljava/lang/String;>;")]
        private List dependencyObjectList;

        // Cached results of the scans; once set to true they are never reset.
        private bool compounded;

        private bool isHierarchyDependend;
    }
}
