/*
 * Records what changed in a workbook application since the last Clear. A handler on the app's
 * ModelChangedEvent sets a changed flag and collects the alias of each data provider involved.
 * Callers add crosstab aliases through AddCrosstabAlias. Both lists keep each alias only once, and
 * Clear empties them and resets the flag.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.models;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.excel.models
{
    [Serializable]
    public class EaModelChangeListener
    {
        private EaModelWbApplication mApp;
        private List<string> mListOfDataSourceAlias;
        private List<string> mListOfCrosstabAlias;
        private bool mModelWbApplicationChanged;

        public List<string> ListOfDataSourceAlias { get { return mListOfDataSourceAlias; } set { mListOfDataSourceAlias = value; } }
        public List<string> ListOfCrosstabAlias { get { return mListOfCrosstabAlias; } set { mListOfCrosstabAlias = value; } }

        public bool ModelWbApplicationChanged { get { return mModelWbApplicationChanged; } set { mModelWbApplicationChanged = value; } }

        public EaModelChangeListener(EaModelWbApplication iApp)
        {
            mApp = iApp;
            // The handler is attached in the constructor, so tracking begins as soon as the
            // listener exists.
            mApp.ModelChangedEvent += new CommonEventHandler(mApp_ModelChangedEvent);
            mListOfDataSourceAlias = new List<string>();
            mListOfCrosstabAlias = new List<string>();
        }

        /// <summary>
        /// The same list instances are emptied and not replaced, so references taken earlier
        /// through the properties see the cleared lists.
        /// </summary>
        public void Clear()
        {
            mListOfDataSourceAlias.Clear();
            mListOfCrosstabAlias.Clear();
            mModelWbApplicationChanged = false;
        }

        void mApp_ModelChangedEvent(CoEventArgs iEventArgs)
        {
            // The flag is set for every event, even when the arguments are null or name no data
            // provider.
            mModelWbApplicationChanged = true;
            if (iEventArgs != null)
            {
                ICrDataProvider dataProvider = null;
                // The provider comes either directly from data-provider event args or from the
                // query view carried by query-view event args; any other argument type adds no
                // alias.
                CrDataProviderEventArgs eventArgs = iEventArgs as CrDataProviderEventArgs;
                if (eventArgs != null)
                {
                    dataProvider = eventArgs.DataProvider;
                }
                else
                {
                    CrQueryView.EventArgs args = iEventArgs as CrQueryView.EventArgs;
                    if (args != null)
                    {
                        dataProvider = args.CrQueryView.DataProvider;
                    }
                }

                if (dataProvider != null)
                {
                    // The alias is the provider key's string value, and it is added only if it is
                    // not already listed.
                    string alias = dataProvider.Key.StringValue;
                    if (!mListOfDataSourceAlias.Contains(alias))
                    {
                        mListOfDataSourceAlias.Add(alias);
                    }
                }
            }
        }

        public void AddCrosstabAlias(string iAlias)
        {
            // A duplicate alias is ignored, so repeated calls for the same crosstab leave one
            // entry.
            if (!mListOfCrosstabAlias.Contains(iAlias))
            {
                mListOfCrosstabAlias.Add(iAlias);
            }
        }
    }
}
