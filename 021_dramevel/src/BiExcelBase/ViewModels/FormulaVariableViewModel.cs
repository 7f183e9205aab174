/*
 * Backs the dialog that defines a formula variable. The constructor sets a localized title that
 * contains the variable's label and fills the inherited member list from the model. The OK check
 * then decides whether the current selection yields a table-design formula variable. Each run of
 * the check writes its verdict to MessageText, so the shown message follows the latest evaluation.
 */
using BiControls.Models;


using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.utils;
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace BiExcelBase.ViewModels
{
    /// <summary>
    /// Data model for a formula variable.
    /// </summary>
    public class FormulaVariableViewModel : FormulaComponentViewModel
    {
        /// <summary>
        /// Model of this variable.
        /// </summary>
        public FormulaVariable FormulaVariable { get; protected set; }

        /// <summary>
        /// Constructor initializing fields.
        /// </summary>
        /// <param name="formulaVariable">Model.</param>
        /// <param name="dataProvider">Data provider.</param>
        public FormulaVariableViewModel(FormulaVariable formulaVariable, ICrDataProvider dataProvider) :
            base(dataProvider)
        {
            // Reads Label from the parameter, so a null formulaVariable fails here before any
            // property is set. The label is passed as the format argument of the localized title.
            Title = CoLanguageOptions.GetLocalizedText("tit.TableFormat.DefinitionFor", "Definition for {0}", formulaVariable.Label);
            FormulaVariable = formulaVariable;
            // FormulaVariable must be assigned before this call, which receives the stored model.
            InitMemberList(FormulaVariable);
        }

        /// <summary>
        /// Checks the valid state of the ok button.
        /// </summary>
        /// <returns>A value indicating whether the ok button is enabled.</returns>
        protected override bool CanExecuteOkCommand()
        {
            // Starts from the success message, and each failing branch below overwrites it. An
            // error message therefore never outlives a later valid check.
            MessageText = CoLanguageOptions.GetLocalizedText("msg.TD.Restriction.Valid", "The selected Restrictions are well-defined.");
            // With no members selected, the check is rejected without consulting the model.
            if (MemberList.Count == 0)
            {
                MessageText = CoLanguageOptions.GetLocalizedText("msg.TD.Restriction.Incomplete", "The selected Restrictions are not applicable.");
                return false;
            }

            try
            {
                // The boolean argument is true only when the variable type is RANGE. The static
                // object.Equals used here also copes with a null type.
                ITableDesignFormulaVariable tableDesignFormulaVariable = FormulaVariable.GetTableDesignFormulaVariable(_tableDesignManager, Equals(FormulaVariable.TdVariableType, TdVariableType.RANGE));
                if (tableDesignFormulaVariable == null)
                {
                    MessageText = CoLanguageOptions.GetLocalizedText("msg.TD.Restriction.NotValid", "The selected Restrictions are not sufficient.");
                }

                return tableDesignFormulaVariable != null;
            }
            catch (Exception)
            {
                // Any exception while building the variable is treated like a null result: the
                // same message is shown and OK is disabled.
                MessageText = CoLanguageOptions.GetLocalizedText("msg.TD.Restriction.NotValid", "The selected Restrictions are not sufficient.");
                return false;
            }
            
        }
    }
}
