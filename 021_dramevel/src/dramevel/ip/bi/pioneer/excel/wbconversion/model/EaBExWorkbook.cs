/*
 * Builds an in-memory model of a BEx workbook from its metadata XML. The constructor keeps the
 * document and parses in a fixed order. GetXmlNodes locates PAGE and the property, provider and
 * item lists. ParseGeneric fills the dictionary that GetProperty reads, and typed flags are
 * derived from it. Providers are then parsed and indexed by alias, items are parsed, and each grid
 * item copies display flags from its provider. GetNewDpRefreshXml later re-reads the stored
 * document to emit a reduced PAGE holding one provider.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.excel.wbconversion.model
{
    /// <summary>
    /// Object model for Excel Analyzer BEx workbook
    /// </summary>
    internal class EaBExWorkbook
    {
        // XML document that was  defining the workbook
        protected XmlDocument mXmlDocument;

        //BEx workbook properties - basic
        protected Dictionary<string, string> mWorkbookProperties;

        protected string mDescription;

        // BEx workbook properties - extended (based on basic ones)
        protected bool mRefreshOnOpen;
        protected bool mMergeVariables;
        protected bool mProcessVariables;
        /// <summary>
        /// Parsed from PARENT_MODE. When that value is missing or cannot be parsed, this is
        /// AUTOMATIC and mVariantParentID is null.
        /// </summary>
        protected BExVariantParentMode mVariantParentMode;
        protected string mVariantParentID;

        // List of data providers in BEx workbook
        protected List<IBExDataProvider> mDataProviders;
        /// <summary>
        /// Holds the same providers as mDataProviders, keyed by Alias. GetDataProvider uses it, so
        /// aliases must be unique and non-null.
        /// </summary>
        protected Dictionary<string, IBExDataProvider> mDpDictionary;

        // List of items (=visual objects) in BEx workbook
        protected List<EaBExItem> mItems;

        public string Description { get { return mDescription; } }
        public bool RefreshOnOpen { get { return mRefreshOnOpen; } }
        public bool MergeVariables { get { return mMergeVariables; } }
        public bool ProcessVariables { get { return mProcessVariables; } }
        public BExVariantParentMode VariantParentMode { get { return mVariantParentMode; } }
        public string VariantParentID { get { return mVariantParentID; } }

        public enum BExVariantParentMode
        {
            AUTOMATIC,
            DATAPROVIDER,
            WORKBOOK
        }

        /////////////////////////////////////////
        // CONSTRUCTORS
        /////////////////////////////////////////

        public EaBExWorkbook(XmlDocument iXmlDocument)
        {
            this.mXmlDocument = iXmlDocument;
            Parse(iXmlDocument);
        }

        /////////////////////////////////////////
        // PUBLIC METHODS
        /////////////////////////////////////////

        public string GetProperty(string iProperty)
        {
            // Returns null both for a missing key and for a key stored with a null value. A null
            // key throws ArgumentNullException.
            string oValue;
            if (mWorkbookProperties.TryGetValue(iProperty, out oValue))
            {
                return oValue;
            }
            else
            {
                return null;
            }
        }

        public IBExDataProvider GetDataProvider(String iAlias)
        {
            IBExDataProvider oDataProvider;
            // A null alias throws ArgumentNullException from TryGetValue, which is why Parse
            // checks the item's DataProvider for null first.
            if (mDpDictionary.TryGetValue(iAlias, out oDataProvider))
            {
                return oDataProvider;
            }
            else
            {
                return null;
            }
        }

        public List<IBExDataProvider> GetDataProviders()
        {
            // Returns the workbook's own list, not a copy. Adding to it does not update
            // mDpDictionary.
            return mDataProviders;
        }

        public List<EaBExItem> GetItems()
        {
            return mItems;
        }

        internal Dictionary<string, string> GetAllProperties()
        {
            return this.mWorkbookProperties;
        }

        /// <summary>
        /// Returns XML text for a copy of PAGE with its T_ITEMS and T_PROPERTIES children removed
        /// and its T_DATAPROVIDER content replaced by a clone of lDp's node; mXmlDocument stays
        /// unchanged. Example: PAGE holding T_PROPERTIES, T_DATAPROVIDER with providers A and B,
        /// and T_ITEMS, called with B, yields PAGE with T_DATAPROVIDER containing only B.
        /// </summary>
        public string GetNewDpRefreshXml(IBExDataProvider lDp)
        {
            XmlNode lPageNodeIn;
            XmlElement lWbPropertiesNodeIn, lDataProvidersNodeIn, lItemsNodeIn;
            GetXmlNodes(mXmlDocument, out lPageNodeIn, out lWbPropertiesNodeIn, out lDataProvidersNodeIn, out lItemsNodeIn);

            // XmlNode.Clone is deep, so the edits below touch only the copy. The copy keeps the
            // original's owner document.
            XmlNode lPageNodeOut = lPageNodeIn.Clone();
            // Nodes are collected first and removed after the loop, because removing from
            // ChildNodes while enumerating it would disturb the enumeration.
            var lNodesToBeRemoved = new List<XmlNode>();
            XmlNode lDPToBeReplaced = null;
            foreach (XmlNode lNode in lPageNodeOut.ChildNodes)
            {
                // Only direct children of PAGE are matched here, whereas GetXmlNodes searched the
                // whole document.
                string lNodeName = lNode?.Name;
                if (!string.IsNullOrEmpty(lNodeName))
                {
                    if (lNodeName.Equals(EaBExConversionConstants.MetadataXml.ITEMS_NODE))
                    {
                        lNodesToBeRemoved.Add(lNode);
                    }
                    else if (lNodeName.Equals(EaBExConversionConstants.WorkbookProperties.Internal.PROPERTIES_NODE))
                    {
                        lNodesToBeRemoved.Add(lNode);
                    }
                    else if (lNodeName.Equals(EaBExConversionConstants.MetadataXml.DATAPROVIDERS_NODE))
                    {
                        lDPToBeReplaced = lNode;
                    }
                }
            }

            foreach (XmlNode lNode in lNodesToBeRemoved)
            {
                lPageNodeOut.RemoveChild(lNode);
            }

            // This needs a direct T_DATAPROVIDER child of PAGE; without one, lDPToBeReplaced is
            // null and this line throws NullReferenceException. RemoveAll clears attributes as
            // well as children.
            lDPToBeReplaced.RemoveAll();
            // The clone keeps lDp's owner document, so AppendChild throws ArgumentException if lDp
            // was parsed from a different XmlDocument than this workbook's.
            lDPToBeReplaced.AppendChild(lDp.BExXmlNode.Clone());

            return lPageNodeOut.OuterXml;
        }

        /////////////////////////////////////////
        // PRIVATE METHODS
        /////////////////////////////////////////

        private void Parse(XmlDocument iXmlDocument)
        {
            XmlNode lPageNode;
            XmlElement lWbPropertiesXmlNode, lDataProvidersNode, lItemsNode;
            GetXmlNodes(iXmlDocument, out lPageNode, out lWbPropertiesXmlNode, out lDataProvidersNode, out lItemsNode);

            // This must run first, because every GetProperty call below reads the dictionary it
            // builds.
            ParseGeneric(lPageNode, lWbPropertiesXmlNode);

            // DESCRIPTION
            mDescription = GetProperty(EaBExConversionConstants.WorkbookProperties.DESCRIPTION);

            // REFRESH_WB_ON_OPEN
            mRefreshOnOpen = EaBExConversionHelper.IsBExTrue(GetProperty(EaBExConversionConstants.WorkbookProperties.REFRESH_WB_ON_OPEN));

            // MERGE_VARIABLES
            mMergeVariables = EaBExConversionHelper.IsBExTrue(GetProperty(EaBExConversionConstants.WorkbookProperties.MELT_VARIABLES));

            // PROCESS_VARIABLES
            mProcessVariables = EaBExConversionHelper.IsBExTrue(GetProperty(EaBExConversionConstants.WorkbookProperties.PROCESS_VARIABLES));

            // PARENT_MODE & PARENT_ID
            try
            {
                // A missing PARENT_MODE gives null, which makes Enum.Parse throw
                // ArgumentNullException and lands in the catch. Names must match case exactly.
                // Numeric text also parses: "1" gives DATAPROVIDER, and a number outside 0..2
                // gives an undefined value without throwing.
                mVariantParentMode = (BExVariantParentMode)Enum.Parse(typeof(BExVariantParentMode), GetProperty(EaBExConversionConstants.WorkbookProperties.PARENT_MODE));
                mVariantParentID = GetProperty(EaBExConversionConstants.WorkbookProperties.PARENT_VALUE);
            }
            catch (Exception)
            {
                mVariantParentMode = EaBExWorkbook.BExVariantParentMode.AUTOMATIC;
                mVariantParentID = null;
            }

            // DATA PROVIDERS
            ParseDataProviders(lDataProvidersNode);

            // ITEMS
            ParseItems(lItemsNode);

            // Set grid properties
            foreach (var lItem in mItems)
            {
                // This loop runs after both ParseDataProviders and ParseItems because it needs the
                // items and the alias dictionary. A grid whose alias is unknown keeps its own flag
                // values.
                if ((lItem.Type == EaBExItem.BExItemTypeEnum.GRID) && (lItem.DataProvider != null))
                {
                    var lDP = GetDataProvider(lItem.DataProvider);
                    if (lDP != null)
                    {
                        lItem.RepeatMembers = lDP.RepeatMembers;
                        lItem.ShowScalingFactors = lDP.ShowScalingFactors;
                    }
                }
            }
        }

        private void ParseDataProviders(XmlElement iDataProvidersNode)
        {
            // The lists are created before the null check, so GetDataProviders, GetDataProvider
            // and GetItems give empty or null results instead of failing when the list node was
            // not found.
            mDataProviders = new List<IBExDataProvider>();
            mDpDictionary = new Dictionary<string, IBExDataProvider>();

            if (iDataProvidersNode == null)
            {
                return;
            }

            XmlNodeList lXmlNodes = iDataProvidersNode.GetElementsByTagName(EaBExConversionConstants.MetadataXml.DATAPROVIDER_NODE);
            if (lXmlNodes != null)
            {
                foreach (XmlNode lXmlNode in lXmlNodes)
                {
                    EaBExDataProvider lDataProvider = new EaBExDataProvider(this, lXmlNode);
                    mDataProviders.Add(lDataProvider);
                    // A duplicate alias throws ArgumentException and a null alias throws
                    // ArgumentNullException, aborting construction after earlier providers were
                    // already added.
                    mDpDictionary.Add(lDataProvider.Alias, lDataProvider);
                }
            }
        }

        private void ParseItems(XmlElement iItemsNode)
        {
            mItems = new List<EaBExItem>();

            if (iItemsNode == null)
            {
                return;
            }

            XmlNodeList lXmlNodes = iItemsNode.GetElementsByTagName(EaBExConversionConstants.MetadataXml.ITEM_NODE);
            if (lXmlNodes != null)
            {
                foreach (XmlElement lItemXmlNode in lXmlNodes)
                {
                    EaBExItem lItem = new EaBExItem(this, lItemXmlNode);
                    mItems.Add(lItem);
                }
            }
        }

        private void GetXmlNodes(XmlDocument iXmlDocument, out XmlNode oPageNode, out XmlElement oWbPropertiesNode, out XmlElement oDataProvidersNode, out XmlElement oItemsNode)
        {
            XmlNodeList lXmlNodes = iXmlDocument.GetElementsByTagName(EaBExConversionConstants.MetadataXml.PAGE_NODE);
            if ((lXmlNodes != null) && (lXmlNodes.Count == 1) && (lXmlNodes[0] is XmlElement))
            {
                oPageNode = (XmlElement)lXmlNodes[0];

                //  BEx workbook properties
                XmlNode lXmlNode = CoUtils.GetNode(EaBExConversionConstants.WorkbookProperties.Internal.PROPERTIES_NODE, oPageNode);
                // This is null when GetNode finds no element. ParseGeneric dereferences it without
                // a check, so parsing needs GetNode to find T_PROPERTIES.
                oWbPropertiesNode = lXmlNode as XmlElement;

                // Data providers
                lXmlNodes = iXmlDocument.GetElementsByTagName(EaBExConversionConstants.MetadataXml.DATAPROVIDERS_NODE);
                if ((lXmlNodes != null) && (lXmlNodes.Count == 1) && (lXmlNodes[0] is XmlElement))
                {
                    oDataProvidersNode = (XmlElement)lXmlNodes[0];
                }
                else
                {
                    oDataProvidersNode = null;
                }

                // Items
                lXmlNodes = iXmlDocument.GetElementsByTagName(EaBExConversionConstants.MetadataXml.ITEMS_NODE);
                if ((lXmlNodes != null) && (lXmlNodes.Count == 1) && (lXmlNodes[0] is XmlElement))
                {
                    oItemsNode = (XmlElement)lXmlNodes[0];
                }
                else
                {
                    oItemsNode = null;
                }
            }
            else
            {
                // Both Parse and GetNewDpRefreshXml call this method, so either can raise this
                // base Exception, which cannot be caught by a narrower type.
                throw new Exception("Invalid BEx Analyzer XML");
            }
        }

        private void ParseGeneric(XmlNode iPageNode, XmlElement iWbPropertiesNode)
        {
            // Two keys come from PAGE itself and the rest from ID/VALUE rows, all added with Add.
            // A row repeating DESCRIPTION, USE_COMPRESSION or an earlier row's ID throws
            // ArgumentException, and a null ID throws ArgumentNullException.
            mWorkbookProperties = new Dictionary<string, string>();
            //RootNode.T_PROPERTIES.GetValueOf("DESCRIPTION")
            string lName = EaBExConversionConstants.WorkbookProperties.DESCRIPTION;
            string lValue = CoUtils.GetNodeValueAsString(iPageNode, lName);
            mWorkbookProperties.Add(lName, lValue);

            //RootNode.T_PROPERTIES.GetValueOf("USE_COMPRESSION")
            lName = EaBExConversionConstants.WorkbookProperties.Internal.USE_COMPRESSION;
            lValue = CoUtils.GetNodeValueAsString(iPageNode, lName);
            mWorkbookProperties.Add(lName, lValue);

            //RootNode.T_PROPERTIES.XXProperty[].ID / VALUE
            XmlNodeList lsList = iWbPropertiesNode.GetElementsByTagName(EaBExConversionConstants.WorkbookProperties.Internal.SINGLE_PROPERTY_NODE);
            if ((lsList != null) && (lsList.Count > 0))
            {
                foreach (XmlNode lnPropertyNode in lsList)
                {
                    lName = CoUtils.GetNodeValueAsString(lnPropertyNode, EaBExConversionConstants.WorkbookProperties.Internal.PROPERTY_ID);
                    lValue = CoUtils.GetNodeValueAsString(lnPropertyNode, EaBExConversionConstants.WorkbookProperties.Internal.PROPERTY_VALUE);
                    mWorkbookProperties.Add(lName, lValue);
                }
            }
        }
    }
}
