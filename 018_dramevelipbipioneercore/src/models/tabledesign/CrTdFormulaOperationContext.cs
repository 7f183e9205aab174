using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using CrExceptionHelper = dramevel.ip.bi.pioneer.core.exceptions.CrExceptionHelper;
using dramevel.ip.bi.pioneer.core.models.grid.cell;

namespace dramevel.ip.bi.pioneer.core.models.tabledesign
{
    /// <summary>
    /// Describes one request context of any add-formula-rule sub-operations
    /// </summary>
    [Serializable]
    public class CrTdFormulaOperationContext : CrTdOperationContext
    {
        private String mOldFormulaOperationName;
        private List<CrTdFormulaVariable> mFormulaReferences;
        private CrTdSemanticPoint mFormulaLocation;
        private CrTdLine mFormulaLine;
        private String mFormulaString;
        private String mFormulaDisplayString;
        private String mName;
        private ITableDesignManager mTableDesignManager;

        /// <summary>
        /// Getter for private field mName
        /// </summary>
        public String Name
        {
            get { return mName; }
            set { mName = value; }
        }

        /// <summary>
        /// Getter for private field mOldFormulaOperationName
        /// </summary>
        public String OldFormulaOperationName
        {
            get { return mOldFormulaOperationName; }
            set { mOldFormulaOperationName = value; }
        }

        /// <summary>
        /// Getter for private field mFormulaString
        /// </summary>
        public String FormulaString
        {
            get { return mFormulaString; }
            set { mFormulaString = value; }
        }

        /// <summary>
        /// Getter for private field mFormulaDisplayString
        /// </summary>
        public String FormulaDisplayString
        {
            get { return mFormulaDisplayString; }
            set { mFormulaDisplayString = value; }
        }

        /// <summary>
        /// Getter for private field mFormulaLine
        /// </summary>
        public CrTdLine FormulaLine
        {
            get { return mFormulaLine; }
            set { mFormulaLine = value; }
        }

        /// <summary>
        /// Getter for private field mFormulaLocation
        /// </summary>
        public CrTdSemanticPoint FormulaLocation
        {
            get { return mFormulaLocation; }
            set { mFormulaLocation = value; }
        }

        /// <summary>
        /// Getter for private field mFormulaReferences
        /// </summary>
        public List<CrTdFormulaVariable> FormulaReferences
        {
            get { return mFormulaReferences; }
            set { mFormulaReferences = value; }
        }

        /// <summary>
        /// Getter for private field mTableDesignManager
        /// </summary>
        public ITableDesignManager TableDesignManager
        {
            get { return mTableDesignManager; }
            set { mTableDesignManager = value; }
        }

        /// <summary>
        /// PlanningDataCell property
        /// </summary>
        public Boolean PlanningDataCell { get; private set; }

        /// <summary>
        /// TdPoint canbe used as input for query texting. 
        /// </summary>
        public ITableDesignPoint TdPoint { get; private set; }

        /// <summary>
        /// Constructor from separate inputs including qv, qv semantic line and position, bics variable reference list
        /// and maybe other parameters
        /// </summary>
        /// <param name="iQueryView">query view the formula belongs to</param>
        /// <param name="iFormulaLine">line holding the formula</param>
        /// <param name="iFormulaLocation">location of the formula</param>
        /// <param name="iFormulaText">formula text</param>
        /// <param name="iVarList">bics variable reference list</param>
        /// <param name="iUserInput">formula as entered by the user</param>
        /// <param name="iIsPlanningDataCell">whether the formula is placed on a planning data cell</param>
        public CrTdFormulaOperationContext(IQueryView iQueryView, ITableDesignOperationAddLine iFormulaLine,
            ITableDesignSemanticPoint iFormulaLocation, String iFormulaText, java.util.List iVarList, String iUserInput, Boolean iIsPlanningDataCell)
        {
            // The add-line operation is cast to a semantic line, so the object passed in must
            // implement both interfaces or an InvalidCastException is thrown.
            mFormulaLine = new CrTdLine((ITableDesignSemanticLine) iFormulaLine);
            mFormulaLocation = new CrTdSemanticPoint(iFormulaLocation);
            mFormulaString = iFormulaText;
            // The "as" cast gives null for a module manager that is not an IModuleManager, and the
            // getTableDesignManager calls below would then throw NullReferenceException.
            IModuleManager mmgr = iQueryView.getModuleManager() as IModuleManager;
            // This runs before the name is generated; it replaces FormulaReferences, so the list
            // is never null after construction. A null iVarList throws here.
            FillVariablesFromBICSList(iQueryView, iVarList);
            // Every context built this way gets a new free name with the Formula_ prefix.
            // OldFormulaOperationName stays null unless the grid-cell overload finds an existing
            // formula.
            mName = CrTdOperationManager.GetNextFreeRuleName(mmgr.getTableDesignManager(), "Formula_");
            mTableDesignManager = mmgr.getTableDesignManager();
            mFormulaDisplayString = iUserInput;
            PlanningDataCell = iIsPlanningDataCell;
        }

        /// <summary>
        /// Constructor from bics td formula property
        /// </summary>
        /// <param name="iQueryView">query view the formula belongs to</param>
        /// <param name="iBICSFormulaProperty">bics formula property</param>
        public CrTdFormulaOperationContext(IQueryView iQueryView, ITableDesignPropertyFormula iBICSFormulaProperty)
        {
            // Here the existing operation name is kept both as the old name and the current name,
            // so later steps see the same formula and not a new one.
            mOldFormulaOperationName = iBICSFormulaProperty.getOperation().getName();
            mName = mOldFormulaOperationName;
            // This list is replaced right away by FillVariablesFromBICSList.
            mFormulaReferences = new List<CrTdFormulaVariable>();
            ITableDesignFormulaDescription fd = iBICSFormulaProperty.getValue();
            mFormulaLine = new CrTdLine((ITableDesignSemanticLine) fd.getFormulaLine());
            mFormulaLocation = new CrTdSemanticPoint(fd.getFormulaLocation());
            // TableDesignManager, FormulaDisplayString and TdPoint are not set by this constructor
            // and stay null. PlanningDataCell stays false.
            this.mFormulaString = fd.getFormulaString();
            java.util.List variableList = fd.getVariableList();
            FillVariablesFromBICSList(iQueryView, variableList);
        }

        /// <summary>
        /// Constructor from separate inputs including qv, qv semantic line and position, bics variable reference list
        /// and maybe other parameters
        /// </summary>
        /// <param name="iQueryView">query view the formula belongs to</param>
        /// <param name="iFormulaLine">line holding the formula</param>
        /// <param name="iFormulaLocation">location of the formula</param>
        /// <param name="iFormulaText">formula text</param>
        /// <param name="iVarList">bics variable reference list</param>
        /// <param name="iUserInput">formula as entered by the user</param>
        /// <param name="iIsPlanningDataCell">whether the formula is placed on a planning data cell</param>
        /// <param name="mGridCell">grid cell the formula is placed on</param>
        public CrTdFormulaOperationContext(IQueryView iQueryView, ITableDesignOperationAddLine iFormulaLine,
            ITableDesignSemanticPoint iFormulaLocation, String iFormulaText, java.util.List iVarList, String iUserInput, Boolean iIsPlanningDataCell, ICrGridCell mGridCell) : this(iQueryView, iFormulaLine, iFormulaLocation, iFormulaText, iVarList, iUserInput, iIsPlanningDataCell)
        {
            IModuleManager mmgr = iQueryView.getModuleManager() as IModuleManager;
            // The matrix is looked up by column first and then row.
            var tdPoint = mmgr.getTableDesignManager().getMatrix().getPoint(mGridCell.GridColumn, mGridCell.GridRow);
            TdPoint = tdPoint;
            // The point is cast to ITableDesignCell, which throws if it is not a cell. The
            // null-conditional operator gives null when the cell has no formula properties.
            var op = ((ITableDesignCell) tdPoint).getFormulaProperties()?.getOperation();
            if(op != null)
            {
                // An existing formula on the cell sets the old name, while Name keeps the newly
                // generated one.
                OldFormulaOperationName = op.getName();
            }
        }


        /// <summary>
        /// Find reference with the given name within list, null if not found
        /// </summary>
        /// <param name="iName">name of the reference</param>
        /// <returns>the reference, or null if not found</returns>
        public CrTdFormulaVariable GetVariableByName(String iName)
        {
            // Matching is exact and case-sensitive, and the first match wins. Names are REF_0,
            // REF_1 and so on, so they are unique when the list comes from
            // FillVariablesFromBICSList.
            foreach (CrTdFormulaVariable v in this.FormulaReferences)
            {
                if (v.Name.Equals(iName))
                {
                    return v;
                }
            }
            return null;
        }

        // step-through BICS-structure-based variable references and create pioneer references including name as identifier
        private void FillVariablesFromBICSList(IQueryView iQueryView, java.util.List iVarList)
        {
            // Names follow the order of the BICS list, for example three variables give REF_0,
            // REF_1 and REF_2. Each call starts over at REF_0 and drops any earlier references.
            this.FormulaReferences = new List<CrTdFormulaVariable>();
            java.util.Iterator iter = iVarList.iterator();
            Int32 i = 0;
            while (iter.hasNext())
            {
                ITableDesignFormulaVariable v = (ITableDesignFormulaVariable) iter.next();
                CrTdFormulaVariable tbr = new CrTdFormulaVariable("REF_" + i, iQueryView, v);
                this.FormulaReferences.Add(tbr);
                i++;
            }
        }

        /// <summary>
        /// Adjust all formula references to the axis of the formula line
        /// </summary>
        public void AdjustToAutoComplete()
        {
            // This needs FormulaLine and its SemanticLine to be non-null, or it throws before any
            // reference is changed.
            TdAxis bicsAxis = this.mFormulaLine.SemanticLine.getAxis();
            foreach (CrTdFormulaVariable v in this.FormulaReferences)
            {
                v.AdjustToAutoComplete(bicsAxis);
            }
        }

        /// <summary>
        /// Create bics base variable list from pioneer formula reference list
        /// </summary>
        /// <returns>bics variable list</returns>
        public java.util.List GetBICSVarList()
        {
            // The new list has the same order as FormulaReferences, so index n matches REF_n as
            // long as the list was not reordered.
            java.util.List bicsVarList = new java.util.ArrayList();
            foreach (CrTdFormulaVariable v in this.FormulaReferences)
            {
                bicsVarList.add(v.GetBicsVariable());
            }
            return bicsVarList;
        }
    }
}
