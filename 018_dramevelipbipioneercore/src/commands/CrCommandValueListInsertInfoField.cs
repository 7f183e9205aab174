/*
 * Base for commands that insert an info field for a query view. The value list offers five field
 * types, and ExecuteCommand records the chosen type and the query view's key before a subclass
 * does the insertion in ExecuteSpecific. UpdateVisibleState enables the command only when the
 * first selected view resolves to a query view.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public  abstract class CrCommandValueListInsertInfoField : CoCommandValueListBase
    {
        /// <summary>
        /// Key string of the query view, set in ExecuteCommand before ExecuteSpecific runs.
        /// </summary>
        protected string mDpKey = null;
        /// <summary>
        /// Field type chosen from the value list, set in ExecuteCommand before ExecuteSpecific
        /// runs.
        /// </summary>
        protected CreInfoFieldType mInfoFieldType;
        protected override void Init()
        {
            Init("dramevel.ip.bi.core.command.InsertCatalogField", -1, CoLanguageOptions.GetLocalizedText("lbl.xl.rb.inffld.lbl", "Info Field"));
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            Visible = true;
            this.IsChanging = true;
            // Starts disabled until UpdateVisibleState finds a query view.
            Enabled = false;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
            InitializeValues();
        }

        public CrCommandValueListInsertInfoField(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {         
        }

        public CrCommandValueListInsertInfoField(CoCommandBase iCommand)
            : base(iCommand)
        { }

        /// <summary>
        /// Rebuilds the list first so Values[Index] maps to the fixed order of InitializeValues:
        /// index 0 is the data source name and index 4 the variables.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            InitializeValues();
            var lCrQueryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
            mDpKey = lCrQueryView.Key.StringValue;
            CoCommandValue lValue = Values[Index];
            mInfoFieldType = (CreInfoFieldType)lValue.Tag;
           return ExecuteSpecific();
        }

        /// <summary>
        /// Fills the list in a fixed order, each value's Tag holding the CreInfoFieldType that
        /// ExecuteCommand reads back; clearing first keeps repeated calls from duplicating entries.
        /// </summary>
        private void InitializeValues()
        {
            Values.Clear();
            var lValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.dssrc", "Data Source Name"), CreInfoFieldType.DataSourceName);
            Values.Add(lValue);
            lValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.stdata", "Last Data Update"), CreInfoFieldType.LastDataUpdate);
            Values.Add(lValue);
            lValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.keydate", "Key Date"), CreInfoFieldType.KeyDate);
            Values.Add(lValue);
            lValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.effeflt", "Effective Filters"), CreInfoFieldType.EffectiveFilters);
            Values.Add(lValue);
            lValue = new CoCommandValue(CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.vars", "Variables"), CreInfoFieldType.Variables);
            Values.Add(lValue);
        }

        protected abstract bool ExecuteSpecific();
        /// <summary>
        /// Sets Enabled and VisibleInContextMenu only; Visible itself is left as Init set it.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool lEnabled = false;
            bool lVisible = false;

            if (iCommandContext != null)
            {
                if (iCommandContext.FirstView != null)
                {
                    if(iCommandContext.FirstView.ModelObject != null)
                    {
                        if (CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject) != null)
                        {
                            lVisible = true;
                            lEnabled = true;
                        }
                    }
                }
            }
            Enabled= lEnabled;
            VisibleInContextMenu = lVisible;
        }
    }
}
