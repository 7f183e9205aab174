/*
 * A serializable holder for five presentation on/off flags, each a plain property over a private
 * field with no checks or change notification. The presentation settings view model sets these
 * properties by reflection, looking each one up by name. A property renamed here would no longer
 * match its check box property in the view model.
 */
using System;

namespace dramevel.ip.bi.pioneer.powerpoint.controls.PresentationSettings
{
    [Serializable]
    public class CnPresentationSettings
    {
        #region Private member

        private Boolean mMergeVariables;
        private Boolean mAutoRefreshOnOpen;
        private Boolean mShowPrompt;
        private Boolean mStorePromptsInWorkbook;
        private Boolean mCleanseData;

        #endregion

        #region Public Properties

        public Boolean MergeVariables
        {
            get { return mMergeVariables; }
            set { mMergeVariables = value; }
        }

        public Boolean AutoRefreshOnOpen
        {
            get { return mAutoRefreshOnOpen; }
            set { mAutoRefreshOnOpen = value; }
        }

        public Boolean ShowPrompt
        {
            get { return mShowPrompt; }
            set { mShowPrompt = value; }
        }

        public Boolean StorePromptsInWorkbook
        {
            get { return mStorePromptsInWorkbook; }
            set { mStorePromptsInWorkbook = value; }
        }

        public Boolean CleanseData
        {
            get { return mCleanseData; }
            set { mCleanseData = value; }
        }

        #endregion
    }
}
