/*
 * Builds a two-level context menu of formula functions. Each applicable function type becomes a
 * top-level item, and that type's operators appear as its submenu. BuildEntries clears the menu
 * and rebuilds it from the inherited model; with no model, the current items are left as they are.
 * Each operator item keeps the operator's shortcut in Tag, and its Text is localized through the
 * model. A type whose operator list is empty or null still appears, with an empty submenu.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using FormulaFunctionType = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaFunctionType;
using FormulaOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator;

namespace dramevel.ip.bi.pioneer.controls.formula
{
   internal class CnFunctionMenuStrip : CnFormulaEditorContextMenuStrip
   {
      private IContainer components;

      #region constructor

      /// <summary>
      /// Standard constructor
      /// </summary>
      public CnFunctionMenuStrip()
      {
         InitializeComponent();
      }
      #endregion

      protected override void BuildEntries()
      {
         if (mModel == null)
         {
            return;
         }

         // Items are cleared on every build, so repeated builds do not duplicate entries.
         Items.Clear();

         AddFunctionTypes();
      }

      private void AddFunctionTypes()
      {
         List<FormulaFunctionType> applicableFunctionTypes = mModel.GetApplicableFunctionTypes();
         if (applicableFunctionTypes == null)
         {
            return;
         }

         // Each type's submenu is filled before the type item is added to the menu.
         foreach (FormulaFunctionType functionType in applicableFunctionTypes)
         {
            CnToolStripMenuItem parentMenuItem = GetFunctionTypeEntry(functionType);
            if (parentMenuItem != null)
            {
               AddFunctions(parentMenuItem, functionType);
               // The type is added even when AddFunctions returned early, which gives an empty
               // submenu.
               Items.Add(parentMenuItem);
            }
         }
      }

      private void AddFunctions(CnToolStripMenuItem iParentMenuItem, FormulaFunctionType iFunctionType)
      {
         if (iParentMenuItem == null)
         {
            return;
         }

         if (iFunctionType == null)
         {
            return;
         }

         List<FormulaOperator> foundFunctions = mModel.GetFormulaOperators(iFunctionType);

         if (foundFunctions == null)
         {
            return;
         }

         foreach (FormulaOperator foundFunction in foundFunctions)
         {
            CnToolStripMenuItem subMenu = GetFunctionEntry(foundFunction);
            if (subMenu != null)
            {
               iParentMenuItem.DropDownItems.Add(subMenu);
            }
         }
      }

      private CnToolStripMenuItem GetFunctionEntry(FormulaOperator iFunction)
      {
         if (iFunction == null)
         {
            return null;
         }

         if (mModel == null)
         {
            return null;
         }

         CnToolStripMenuItem entry = new CnToolStripMenuItem();
         // Name is the internal operator name and Text its localized label. Tag holds the
         // shortcut, the same string used as a lexem and split in the editor language.
         entry.Name = iFunction.getName();
         entry.Text = iFunction.getText(mModel.getLocalizationService());
         entry.Tag = iFunction.getShortCut();

         return entry;
      }

      private CnToolStripMenuItem GetFunctionTypeEntry(FormulaFunctionType iFunctionType)
      {
         if (iFunctionType == null)
         {
            return null;
         }

         if (mModel == null)
         {
            return null;
         }

         // Type items carry no Tag; only their operator children do.
         CnToolStripMenuItem entry = new CnToolStripMenuItem();
         entry.Name = iFunctionType.getName();
         entry.Text = iFunctionType.getText(mModel.getLocalizationService());

         return entry;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }

      #endregion
   }
}
