/*
 * Describes one information field: its kind, a value with its value type, and a display label. The
 * constructor stores the kind, sets the value type to Unknown and looks up the label once through
 * GetLabel. Value and value type have read-only public properties, so only derived classes can set
 * them, through the protected fields. GetLabel is static, so a label can be looked up without an
 * instance.
 */
using System;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
    public abstract class CrInfoField : CrBicsBase
    {
        /// <summary>
        /// Presentation names Key and Text. They are internal, so code outside the assembly cannot
        /// use them even though the class is public.
        /// </summary>
        public static class Presentations
        {
            internal const string Key = "Key";
            internal const string Text = "Text";
        }

        /// <summary>
        /// Assigned only in the constructor and exposed read-only through InfoKey.
        /// </summary>
        protected CreInfoFieldType mInfoKey;
        /// <summary>
        /// Starts as Unknown and stays that way unless a derived class assigns it.
        /// </summary>
        protected CreValueType _valueType;
        protected object _value;
        /// <summary>
        /// Computed once in the constructor, so it keeps the text localized at that moment.
        /// </summary>
        protected string mLabel;

        public CreInfoFieldType InfoKey
        {
            get
            {
                return mInfoKey;
            }
        }

        /// <summary>
        /// Null until a derived class assigns _value, and ValueType stays Unknown in the same case.
        /// </summary>
        public object Value
        {
            get
            {
                return _value;
            }
        }

        public string Label
        {
            get
            {
                return mLabel;
            }
        }

        public CreValueType ValueType
        {
            get
            {
                return _valueType;
            }
        }


        public CrInfoField(CreInfoFieldType key)
            : base()
        {
            mInfoKey = (CreInfoFieldType)key;
            _valueType = CreValueType.Unknown;
            
            // InitLabel runs after mInfoKey is set because the label is derived from it.
            InitLabel();
        }

        void InitLabel()
        {
            mLabel = GetLabel(mInfoKey);
        }

        /// <summary>
        /// Maps each listed field kind to a localized text key and passes the English text as the
        /// default. A kind with no case here falls through the switch and returns null, so Label
        /// can be null. Example: CreInfoFieldType.KeyDate yields the text for
        /// lbl.xl.fo.inflbl.keydate, with Key Date as the default.
        /// </summary>
        public static string GetLabel(CreInfoFieldType iInfoField)
        {
            string lLabel = null;

            switch (iInfoField)
            {
                case CreInfoFieldType.CreatedAt:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.crtAt", "Created At");
                    break;
                case CreInfoFieldType.CreatedBy:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.crtBy", "Created By");
                    break;
                case CreInfoFieldType.DataSourceName:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.dssrc", "Data Source Name");
                    break;
                case CreInfoFieldType.EffectiveFilters:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.effeflt", "Effective Filters");
                    break;
                case CreInfoFieldType.InfoProviderName:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.dpname", "Info Provider Name");
                    break;
                case CreInfoFieldType.InfoProviderTechName:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.dptchnm", "Info Provider Technical Name");
                    break;
                case CreInfoFieldType.KeyDate:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.keydate", "Key Date");
                    break;
                case CreInfoFieldType.LastChangedAt:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.lstchgat", "Last Changed At");
                    break;
                case CreInfoFieldType.LastChangedBy:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.lstchgby", "Last Changed By");
                    break;
                case CreInfoFieldType.LastDataUpdate:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.stdata", "Last Data Update");
                    break;
                case CreInfoFieldType.LastDataUpdateMaximum:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.stdatamp", "Last Data Update Maximum");
                    break;
                case CreInfoFieldType.LastRefreshedAt:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.lstref", "Last Refreshed At");
                    break;
                case CreInfoFieldType.LogonUser:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.lgnusr", "Logon User");
                    break;
                case CreInfoFieldType.Name:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.name", "Name");
                    break;
                case CreInfoFieldType.QueryCreatedAt:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.qrycrtat", "Query Created At");
                    break;
                case CreInfoFieldType.QueryCreatedBy:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.qrycrtby", "Query Created By");
                    break;
                case CreInfoFieldType.QueryLastChangedAt:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.qrylstat", "Query Last Changed At");
                    break;
                case CreInfoFieldType.QueryLastChangedBy:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.qrylstby", "Query Last Changed By");
                    break;
                case CreInfoFieldType.QueryName:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.qryName", "Query Name");
                    break;
                case CreInfoFieldType.QueryTechName:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.tchname", "Query Technical Name");
                    break;
                case CreInfoFieldType.QueryLastRefreshedAt:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.qrylstref", "Query Last Refreshed At");
                    break;
                case CreInfoFieldType.System:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.system", "System");
                    break;
                case CreInfoFieldType.User:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.user", "User");
                    break;
                case CreInfoFieldType.Variables:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.vars", "Variables");
                    break;
                case CreInfoFieldType.WorkbookName:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.wbname", "Workbook Name");
                    break;
                case CreInfoFieldType.WorkbookDescription:
                    lLabel = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.inflbl.wbdesc", "Workbook Description");
                    break;

            }
            // lLabel keeps its null start value for any kind not listed above.
            return lLabel;
        }

    }
}
