using dramevel.ip.bi.pioneer.controls.PropertyEditor;

namespace dramevel.ip.bi.pioneer.controls.formula
{
   /// <summary>
   /// checks the new name for formulas in the formula editor
   /// </summary>
   internal class CnFormulaNameValidator : ICnInputChecker
   {
      private CnFormulaModel mFormulaModel;

      /// <summary>
      /// Initializes a new instance of the <see cref="CnFormulaNameValidator" /> class.
      /// </summary>
      /// <param name="iFormulaModel">The model of the formula editor.</param>
      public CnFormulaNameValidator(CnFormulaModel iFormulaModel)
      {
         mFormulaModel = iFormulaModel;
      }

      /// <summary>
      /// A null or empty name, or a missing model, is rejected without a dialog. Only a name the
      /// model rejects shows the error dialog.
      /// </summary>
      public bool CheckNewValue(string iValue)
      {
         if (string.IsNullOrEmpty(iValue))
         {
            return false;
         }

         if (mFormulaModel == null)
         {
            return false;
         }

         if (mFormulaModel.ValidateFormulaName(iValue))
         {
            return true;
         }

         // show an error dialog, if validation fails
         CnFormulaErrorDialogService.ShowDialogInvalidFormulaName(iValue);
         return false;
      }
   }
}
