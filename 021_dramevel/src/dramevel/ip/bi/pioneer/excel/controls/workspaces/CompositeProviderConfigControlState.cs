/*
 * Holds only the string Id of a wizard step, set once in the constructor and read through a
 * get-only property.
 */
using dramevel.ip.bi.pioneer.controls.workspaces;

namespace dramevel.ip.bi.pioneer.excel.controls.workspaces
{
    public class CompositeProviderConfigControlState : ICnWizardStepState
    {
        public CompositeProviderConfigControlState(string iId)
        {
            mId = iId;
        }

        public string Id
        {
            get
            {
                return mId;
            }
        }

        private string mId = null;
    }
}
