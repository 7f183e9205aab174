/*
 * Backs a formula editor window. The constructor stores the formula operation context, loads the
 * XAML, hands itself to the formula text control and shows the context's formula string.
 * SelectVariable looks a variable up by name, then selects and focuses it in the reference list.
 */
using System;
using System.Windows;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using System.Collections.Generic;

namespace BiExcelBase.controls.SAPTableDesign
{
    /// <summary>
    /// Interaction logic for EaLocalFormulaEditor.xaml
    /// </summary>
    public partial class EaLocalFormulaEditor: Window
    {
        
        private CrTdFormulaOperationContext _formulaContext;

        public CrTdFormulaOperationContext FormulaContext
        {
            get { return _formulaContext; }
            set { _formulaContext = value; }
        }

        public List<string> CellReferences { get; set; }
        
        public EaLocalFormulaEditor(CrTdFormulaOperationContext iFormulaContext)
        {
            
            FormulaContext = iFormulaContext;
            // InitializeComponent must run before the next lines, which use the named controls it
            // creates.
            InitializeComponent();

           FormulaTextBlock.parentControl=this;
            FormulaTextBlock.Content = FormulaContext.FormulaString;
        }

        public void SelectVariable(String iVarName)
        {
            CrTdFormulaVariable var = FormulaContext.GetVariableByName(iVarName);
            if (var != null)
            {
                ReferenceList.SelectedItem = var;
                ReferenceList.Focus();
            }
        }
    }
}
