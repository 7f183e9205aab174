/*
 * Keeps the CnFormulaEditorModel for a drop-down button; Init ignores a null model and keeps any
 * earlier one.
 */
using dramevel.ip.bi.pioneer.controls.CommonControls;

namespace dramevel.ip.bi.pioneer.controls.formula
{
    internal class CnFormulaEditorDropDownButton : CnDropDownButton
    {
        protected CnFormulaEditorModel mModel;

        public void Init(CnFormulaEditorModel iModel)
        {
            if (iModel == null)
                return;

            mModel = iModel;
        }
    }
}
