/*
 * Models a variable typed as free text: Value starts as the variable's current input string and is
 * written back on input, and the outcome decides the cached check value before the base refresh
 * runs.
 */
using dramevel.ip.bi.pioneer.core.models;

namespace BiControls.VariablePrompt.ViewModels.Models
{
    class VariableFormula : Variable
    {   
        public VariableFormula(string name, bool mandatory, bool visibility) : base(name, mandatory, visibility)
        {
        }
        public VariableFormula(CrVariable variable) : base(variable)
        {
            Init();            
        }

        private string _value;
        public string Value
        {
            get { return _value; }
            set
            {
                Set(ref _value, value);
            }
        }
   

        public override void VariableInput_SetVariableValue(object sender)
        {
            // A rejected input string forces CheckValue to false, so the status shows the error
            // icon.
            if (CrVariable.BicsVariable.setInputString(Value))
            {
                CrVariable.CacheCheckValue();
            }
             else
            {
                CrVariable.CheckValue = false;
            }

            base.VariableInput_SetVariableValue(sender);
        }
        private void Init()
        {
            Value = CrVariable.BicsVariable.getInputString();
        }

        /// <summary>
        /// Reloads Value from the variable before re-applying it.
        /// </summary>
        public override void Reset()
        {
            Init();
            VariableInput_SetVariableValue(null);
        }
    }
}
