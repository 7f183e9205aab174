using System;
using System.Collections.Generic;
using System.Xml;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.excel.wbconversion.model
{
    /// <summary>
    /// Model of one data provider, built from its XML node; the node is kept so it can be written
    /// into a refresh page later.
    /// </summary>
    internal class EaBExDataProvider : IBExDataProvider
    {
        // BExWorkbook, which should currently contain this data provider
        protected EaBExWorkbook mWorkbook;

        // DP properties
        protected string mAlias;
        protected string mKey;
        protected string mText;
        protected bool mRefersToQueryView;
        protected string mInfoCube;
        protected string mGenuniid;
        protected bool mRepeatMembers;    // opposite of "Don't Repeat Key" in XLS
        protected bool mShowScalingFactors; // opposite of "Don't show Scale Factor"
        protected bool mDataEntryEnabled;
        protected bool mFlatList;

        // In early BEx versions the XML contained the property whether the restore initial query view option
        // was checked. The code contained a bug, see note 1180626. Hence the generic requirement "The initial
        // query view is restored when opening the Web Application" has to be ignored for all Excel files
        // generated prior to NW 7.0 SP12
        protected bool mRestoreSavedViewState = true;

        // List of dimension and Key Figure names used in DP request (they appear as DIM_PROPS in single properties section,
        // but this is easier for now as we do not have to consider intersection of DIM_PROPS
        protected List<string> mDimensions;

        // List of variable names used in DP request
        protected List<string> mVariables;

        public EaBExWorkbook Workbook { get { return mWorkbook; } }
        public string Alias { get { return mAlias; } }
        public string Key { get { return mKey; } }
        public string Text { get { return mText; } }
        public bool RefersToQueryView { get { return mRefersToQueryView; } }
        public string InfoCube { get { return mInfoCube; } }
        public string Genuniid { get { return mGenuniid; } }
        public bool RestoreSavedViewState { get { return mRestoreSavedViewState; } }
        public bool RepeatMembers { get { return mRepeatMembers; } }
        public bool ShowScalingFactors { get { return mShowScalingFactors; } }
        public bool DataEntryEnabled { get { return mDataEntryEnabled; } }
        public bool FlatList { get { return mFlatList; } }

        // List of local formula ids - arbitrary number ids assigned automatically
        public List<String> LocalFormulas { get; private set; }

        // XML node of this data proivider
        public XmlNode BExXmlNode { get; private set; }

        public string BExXmlString
        {
            get
            {
                return BExXmlNode.OuterXml;
            }
        }


        /////////////////////////////////////////
        // CONSTROCTOR(s)
        /////////////////////////////////////////

        public EaBExDataProvider(EaBExWorkbook iWorkbook, XmlNode iXmlNode)
        {
            this.mWorkbook = iWorkbook;

            Parse(iXmlNode);
        }

        /////////////////////////////////////////
        // PUBLIC METHODS
        /////////////////////////////////////////

        public List<string> GetDimensions()
        {
            return mDimensions;
        }

        public List<string> GetVariables()
        {
            return mVariables;
        }

        public void SetKey(string iKey)
        {
            this.mKey = iKey;
        }

        /////////////////////////////////////////
        // PRIVATE METHODS
        /////////////////////////////////////////

        private void Parse(XmlNode iXmlNode)
        {
            // Providers without a REQUEST node keep null dimension and variable lists, false flags
            // and no query text.
            string lID = null;

            BExXmlNode = iXmlNode;

            // NAME
            mAlias = CoUtils.GetNodeValueAsString(iXmlNode, EaBExConversionConstants.DataProviderProperties.NAME);

            // REQUEST
            XmlNode lRequestNode = CoUtils.GetNode(EaBExConversionConstants.DataProviderProperties.Internal.REQUEST_NODE, iXmlNode);

            String lOldQueryText = null;
            if (lRequestNode != null)
            {
                // PRPTIES
                XmlNode lPropertiesNode = CoUtils.GetNode(EaBExConversionConstants.DataProviderProperties.Internal.PROPERTIES_NODE, lRequestNode);
                if ((lPropertiesNode != null) && (lPropertiesNode is XmlElement))
                {
                    // RRX_PROPERTIES[]
                    XmlNodeList lRrxPropertiesList = ((XmlElement)lPropertiesNode).GetElementsByTagName(EaBExConversionConstants.DataProviderProperties.Internal.SINGLE_PROPERTY_NODE);
                    foreach (XmlNode lRrxPropertiesNode in lRrxPropertiesList)
                    {
                        // ID / VALUE
                        lID = CoUtils.GetNodeValueAsString(lRrxPropertiesNode, EaBExConversionConstants.DataProviderProperties.Internal.PROPERTY_ID);
                        if ((lID != null) && (lID.Equals(EaBExConversionConstants.DataProviderProperties.Internal.QUERY_TEXT_ID)))
                        {
                            lOldQueryText = CoUtils.GetNodeValueAsString(lRrxPropertiesNode, EaBExConversionConstants.DataProviderProperties.Internal.PROPERTY_VALUE);
                        }

                        else if ((lID != null) && (lID.Equals(EaBExConversionConstants.DataProviderProperties.Internal.SUPPRESS_REPEATED_KEY_VALUES_ID)))
                        {
                            // The stored flag means repeated key values are suppressed, so it is
                            // inverted. A provider without this property keeps false, which means
                            // members are not repeated.
                            mRepeatMembers = ! (EaBExConversionHelper.IsBExTrue(CoUtils.GetNodeValueAsString(lRrxPropertiesNode, EaBExConversionConstants.DataProviderProperties.Internal.PROPERTY_VALUE)));
                        }

                        else if ((lID != null) && (lID.Equals(EaBExConversionConstants.DataProviderProperties.Internal.SHOW_SCALING_FACTORS_ID)))
                        {
                            mShowScalingFactors = EaBExConversionHelper.IsBExTrue(CoUtils.GetNodeValueAsString(lRrxPropertiesNode, EaBExConversionConstants.DataProviderProperties.Internal.PROPERTY_VALUE));
                        }

                        else if ((lID != null) && (lID.Equals(EaBExConversionConstants.DataProviderProperties.Internal.FLAT_LIST_ID)))
                        {
                            mFlatList = EaBExConversionHelper.IsBExTrue(CoUtils.GetNodeValueAsString(lRrxPropertiesNode, EaBExConversionConstants.DataProviderProperties.Internal.PROPERTY_VALUE));
                        }
                    }
                }

                // STATE
                lPropertiesNode = CoUtils.GetNode(EaBExConversionConstants.DataProviderProperties.Internal.STATE_NODE, lRequestNode);
                if (lPropertiesNode != null)
                {
                    mDataEntryEnabled = EaBExConversionHelper.IsBExTrue(CoUtils.GetNodeValueAsString(lPropertiesNode, EaBExConversionConstants.DataProviderProperties.Internal.DATA_CHANGE_NODE));
                }

                // DIM
                mDimensions = new List<string>();
                lPropertiesNode = CoUtils.GetNode(EaBExConversionConstants.DataProviderProperties.Internal.DIMENSIONS_NODE, lRequestNode);
                if (lPropertiesNode != null)
                {
                    // RRX_XLS_DIM[]
                    XmlNodeList lRrxPropertiesList = ((XmlElement)lPropertiesNode).GetElementsByTagName(EaBExConversionConstants.DataProviderProperties.Internal.SINGLE_DIMENSION_NODE);
                    foreach (XmlNode lRrxPropertiesNode in lRrxPropertiesList)
                    {
                        // IOBJNM
                        string lDim = CoUtils.GetNodeValueAsString(lRrxPropertiesNode, EaBExConversionConstants.DataProviderProperties.Internal.INFOOBJECT_NAME);
                        if (lDim != null)
                        {
                            mDimensions.Add(lDim);
                        }
                    }
                }

                // VAR
                mVariables = new List<string>();
                lPropertiesNode = CoUtils.GetNode(EaBExConversionConstants.DataProviderProperties.Internal.VARIABLES_NODE, lRequestNode);
                if (lPropertiesNode != null)
                {
                    // RRX_VAR[]
                    XmlNodeList lRrxPropertiesList = ((XmlElement)lPropertiesNode).GetElementsByTagName(EaBExConversionConstants.DataProviderProperties.Internal.SINGLE_VARIABLE_NODE);
                    foreach (XmlNode lRrxPropertiesNode in lRrxPropertiesList)
                    {
                        // VNAM
                        string lVar = CoUtils.GetNodeValueAsString(lRrxPropertiesNode, EaBExConversionConstants.DataProviderProperties.Internal.VARIABLE_NAME_NODE);
                        if (lVar != null)
                        {
                            mVariables.Add(lVar);
                        }
                    }
                }

                // CON
                lPropertiesNode = CoUtils.GetNode(EaBExConversionConstants.DataProviderProperties.Internal.CONDITIONS_NODE, lRequestNode);
                if (lPropertiesNode != null)
                {
                    // Init DP-level formula list to be parsed from DRM
                     LocalFormulas = new List<String>();
                    // RRX_CON[]
                    XmlNodeList lRrxPropertiesList = ((XmlElement)lPropertiesNode).GetElementsByTagName(EaBExConversionConstants.DataProviderProperties.Internal.SINGLE_CONDITION_NODE);
                    foreach (XmlNode lRrxPropertiesNode in lRrxPropertiesList)
                    {
                        // The value of CONTYPE is read as an integer; only type 4 is used and
                        // every other type is skipped.
                        int lType = CoUtils.GetNodeValueAsInt(lRrxPropertiesNode, EaBExConversionConstants.DataProviderProperties.Internal.CONDITION_TYPE);

                        // Filter formulas
                        if (lType == 4)
                        {
                            // DESCRIPTION
                            string lDescription = CoUtils.GetNodeValueAsString(lRrxPropertiesNode, EaBExConversionConstants.DataProviderProperties.Internal.DESCRIPTION);
                            // Conditions with an empty description are left out of the list.
                            if (!string.IsNullOrEmpty(lDescription))
                            {
                                LocalFormulas.Add(lDescription);
                            }
                        }
                    }
                }
            }

            // QUERY_VIEW
            string lQueryView = CoUtils.GetNodeValueAsString(iXmlNode, EaBExConversionConstants.DataProviderProperties.QUERY_VIEW);

            // 1. REFERS TO QUERY VIEW
            if (!string.IsNullOrEmpty(lQueryView))
            {
                mRefersToQueryView = true;
                mKey = lQueryView;
                // QUERY_VIEW_TEXT
                mText = CoUtils.GetNodeValueAsString(iXmlNode, EaBExConversionConstants.DataProviderProperties.QUERY_VIEW_TEXT);
            }

            // 2. REFERS TO QUERY e.g. GRAPH and it has overriden the query text
            else
            {
                // QUERY
                mKey = CoUtils.GetNodeValueAsString(iXmlNode, EaBExConversionConstants.DataProviderProperties.QUERY);
                mText = lOldQueryText;
            }

            // OTHER PROPERTIES
            mInfoCube = CoUtils.GetNodeValueAsString(iXmlNode, EaBExConversionConstants.DataProviderProperties.INFOCUBE);
            mGenuniid = CoUtils.GetNodeValueAsString(iXmlNode, EaBExConversionConstants.DataProviderProperties.GENUNIID);

            // RESTORE_INITIAL_QUERY_VIEW
            // See note 1180626 - pre-condition is that Excel workbook was generated prior NW 7.0 SP12
            // Setting is as XML token is X => restore of initial query view is turned off
            // Hence oppsite of XML token is used here
            mRestoreSavedViewState = !EaBExConversionHelper.IsBExTrue(
                 CoUtils.GetNodeValueAsString(iXmlNode,
                     EaBExConversionConstants.DataProviderProperties.RESTORE_INITIAL_QUERY_VIEW));
        }

    }
}
