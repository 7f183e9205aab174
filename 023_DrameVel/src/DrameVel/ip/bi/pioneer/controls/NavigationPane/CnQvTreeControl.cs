/*
 * Builds and maintains a Syncfusion tree that presents an IQueryView for navigation: an optional
 * data-source node, the key-figure structure, the other structures, and then the characteristics,
 * either grouped under dimension nodes or in one list sorted by text. Each characteristic gets
 * members, attributes and hierarchies folders, built at once or stubbed with a CnLoading child
 * when pLoadOnDemand is set. GetValues issues member, attribute and hierarchy commands through the
 * CommandProcessor and records each characteristic in a loading list. ProcessingFinished moves it
 * to the matching loaded list, so a later request displays the children directly. Node styles,
 * separator painting, drop targets and selection filtering sit on top of CnTreeControl.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.parameter;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.ExtensionMethods;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.FrameworkExt.Extensions;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Tools;
using BiControls;
using System.IO;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    /// <summary>
    /// Specialisation of CnTreeControl whose content comes from mQueryView. The view-option
    /// properties below only flag RedrawNecessary and never touch nodes themselves. DisplayTree
    /// clears all nodes and builds the tree again from the query view.
    /// </summary>
    public class CnQvTreeControl : CnTreeControl
    {
        #region Private Member

        /// <summary>
        /// Source of all tree content; the QueryView setter also stores it in pDisplayObject.
        /// DisplayTree adds no nodes while it is null.
        /// </summary>
        private IQueryView mQueryView;
        /// <summary>
        /// Fallback icon index for the data-source node. The constructor sets it to the small
        /// data-source image, and GetImageIndexDataSource returns it whenever the data source type
        /// is missing or not one it maps.
        /// </summary>
        private int mImageIndexDataSource = -1;
        /// <summary>
        /// When true, non-key-figure structures get no member children and characteristics show
        /// only a values node plus hierarchies. No separator is inserted in any of the places that
        /// check it.
        /// </summary>
        private bool mSimpleMode = false;
        /// <summary>
        /// Separators are only added when this is true and SimpleMode is false; every insertion
        /// point checks both flags.
        /// </summary>
        private bool mShowSeparators = false;
        /// <summary>
        /// When true, DisplayTree first tries to place characteristics under dimension nodes and
        /// falls back to the flat sorted list only if no dimension node was added.
        /// CreateModelAdapter also uses it to add the dimension segment to node paths.
        /// </summary>
        private bool mShowGroupedDimensions = false;
        /// <summary>
        /// Nothing in this class assigns it, so it stays true. The data-source node, when shown,
        /// then becomes the parent of the rest of the tree, and CreateModelAdapter prefixes its
        /// node paths with the data-source text.
        /// </summary>
        private bool mShowDataSourceAsRootNode = true;

        /// <summary>
        /// Selects getAllMdHierarchies instead of getMdHierarchies when DisplayHierarchies lists
        /// the hierarchies of a characteristic.
        /// </summary>
        private bool mShowAllHierarchies = false;
        // Additional condition with "validTo" for hierarchy text representation   
        private bool mShowValidToInHierarchyText = false;
        /// <summary>
        /// Cache filled by DisplayHeader. While it is null or empty, DataSourceText falls back to
        /// HeaderText.
        /// </summary>
        private string mDataSourceText = "";
        /// <summary>
        /// Defaults to false, so DisplayDataSource returns null and the header panel stays visible.
        /// The header panel visibility is set from this field only in the constructor.
        /// </summary>
        private bool mShowDataSourceAsNode = false;
        /// <summary>
        /// Characteristics whose members came back through a finished CrCommandGetMembers.
        /// GetValues checks this list before fetching again. Lookups use List.Contains, so matching
        /// depends on the characteristic's Equals.
        /// </summary>
        private List<ICharacteristic> mValuesLoaded = new List<ICharacteristic>();
        /// <summary>
        /// Characteristics with a members command issued but not yet finished. While a
        /// characteristic is listed, GetValues issues no second members command for it;
        /// ProcessingFinished removes it.
        /// </summary>
        private List<ICharacteristic> mValuesLoading = new List<ICharacteristic>();
        /// <summary>
        /// Same loaded bookkeeping as mValuesLoaded, but for attributes. It is kept apart, so a
        /// characteristic can be loaded for members and still pending for attributes.
        /// </summary>
        private List<ICharacteristic> mAttributesLoaded = new List<ICharacteristic>();
        /// <summary>
        /// Characteristics with a CrCommandGetAttributes issued but not yet reported finished.
        /// </summary>
        private List<ICharacteristic> mAttributesLoading = new List<ICharacteristic>();
        /// <summary>
        /// Characteristics whose hierarchies have been fetched. A hit lets GetValues show the
        /// hierarchies folder content without a new command.
        /// </summary>
        private List<ICharacteristic> mHierarchiesLoaded = new List<ICharacteristic>();
        /// <summary>
        /// Characteristics with a CrCommandGetHierarchies in flight; ProcessingFinished moves them
        /// to mHierarchiesLoaded.
        /// </summary>
        private List<ICharacteristic> mHierarchiesLoading = new List<ICharacteristic>();

        /// <summary>
        /// Empty node, 10 pixels high, used only as a visual divider. pTree_AfterNodePaint draws
        /// it, RemoveSeparatorNodes drops it from selections, and pTree_KeyDown moves the keyboard
        /// focus past it.
        /// </summary>
        private class CnSeparatorNode : TreeNodeAdv
        {
            #region contructors

            public CnSeparatorNode()
            {
                this.Text = "";
                this.Height = 10;
                this.Enabled = true; //Because otherwise the separator doesn't get a click first if model explorer was not in focus
            }

            #endregion contructors

        }

        #endregion // Private Member

        /// <summary>
        /// Changing the value only marks the tree for redraw. The header panel visibility is not
        /// touched here; the constructor sets it once from the field.
        /// </summary>
        public bool ShowDataSourceAsNode
        {
            get
            {
                return this.mShowDataSourceAsNode;
            }

            set
            {
                if (value != this.mShowDataSourceAsNode)
                {
                    this.mShowDataSourceAsNode = value;
                    this.RedrawNecessary = true;
                }
            }
        }

        /// <summary>
        /// These setters compare with the current value first, so assigning the same value leaves
        /// RedrawNecessary unchanged.
        /// </summary>
        public bool SimpleMode
        {
            get { return this.mSimpleMode; }
            set
            {
                if (value != this.mSimpleMode)
                {
                    this.mSimpleMode = value;
                    this.RedrawNecessary = true;
                }
            }
        }

        /// <summary>
        /// Enables CnSeparatorNode dividers, which take effect only while SimpleMode is false.
        /// </summary>
        public bool ShowSeparators
        {
            get { return this.mShowSeparators; }
            set
            {
                if (value != this.mShowSeparators)
                {
                    this.mShowSeparators = value;
                    this.RedrawNecessary = true;
                }
            }
        }

        /// <summary>
        /// Read by DisplayTree and CreateModelAdapter. The two must agree, because hierarchy
        /// adapters are found by a node path that includes the dimension segment only in grouped
        /// mode.
        /// </summary>
        public bool ShowGroupedDimensions
        {
            get { return mShowGroupedDimensions; }
            set
            {
                if (value != mShowGroupedDimensions)
                {
                    this.mShowGroupedDimensions = value;
                    this.RedrawNecessary = true;
                }
            }
        }

        /// <summary>
        /// Switches DisplayHierarchies from the default hierarchy list to the full one on the next
        /// rebuild.
        /// </summary>
        public bool ShowAllHierarchies
        {
            get { return this.mShowAllHierarchies; }
            set
            {
                if (value != this.mShowAllHierarchies)
                {
                    this.mShowAllHierarchies = value;
                    this.RedrawNecessary = true;
                }
            }
        }
        /// <summary>
        /// Passed as the last argument to CrBicsTextHelper.GetText when hierarchy node texts are
        /// built, so a change shows after the next rebuild.
        /// </summary>
        public bool ShowValidToInHierarchyText
        {
            get { return this.mShowValidToInHierarchyText; }
            set
            {
                if (value != this.mShowValidToInHierarchyText)
                {
                    this.mShowValidToInHierarchyText = value;
                    this.RedrawNecessary = true;
                }
            }
        }
        /// <summary>
        /// Assigning null clears both fields but neither updates the tooltip nor requests a redraw.
        /// Any non-null value, even the current one, refreshes the header tooltip and requests a
        /// redraw.
        /// </summary>
        public IQueryView QueryView
        {
            get { return mQueryView; }
            set
            {
                mQueryView = value;
                pDisplayObject = value;

                if (mQueryView != null)
                {
                    // The tooltip text comes from GetDataSourceText, which reads MaQueryView
                    // rather than the value just assigned and falls back to HeaderText.
                    toolTip1.SetToolTip(this.pLabelHeaderText, this.GetDataSourceText());
                    this.RedrawNecessary = true;
                }
            }
        }

        /// <summary>
        /// Returns the text cached by the last DisplayHeader call, or HeaderText when that cache is
        /// null or empty. DisplayDataSource and CreateModelAdapter both use it, so the node text
        /// and the path prefix stay the same.
        /// </summary>
        public string DataSourceText
        {
            get
            {
                if (string.IsNullOrEmpty(this.mDataSourceText))
                {
                    return this.HeaderText;
                }
                else
                {
                    return this.mDataSourceText;
                }
            }
        }

        #region Construction, Destruction and Initialization

        /// <summary>
        /// InitializeComponent runs first: it creates the tooltip and wires the paint, select and
        /// key handlers of pTree before the tree options below are changed.
        /// </summary>
        public CnQvTreeControl()
        {
            this.InitializeComponent();

            // Tree-specific defaults apply only when pTree exists. With pFetchValuesAsync false,
            // the Nodes.Clear calls in the Display methods are skipped, so new nodes are added
            // next to the existing children.
            if (this.pTree != null)
            {
                this.pAllowNodeHighlighting = false;
                this.pFetchValuesAsync = false;
                // Drops onto empty tree space are routed to the shared CrAvailables instance.
                // CalculateDragDropEffects turns every drop into a drop on this target, and
                // CreateModelAdapter returns it as its own adapter.
                this.pEmptyDragDropTarget = CrAvailables.Instance;

                // Get the image list
                this.pTree.LeftImageList = CoSharedImageList.GetImageList(CoSharedImageList.ImageSizesEnum.Image16x16);
            }

            // The fallback icon is set here, after image list setup, and is returned by
            // GetImageIndexDataSource for unknown data source types.
            this.mImageIndexDataSource = (int)CrImageIndex.Data_Source_Small;

            // re-enable the header only, if it's intended to be shown and the display
            // style (Excel 2010) is not set. In the latter case the data source is
            // visualized by the root node "<data source>", therefore the additional
            // header is redundant information.
            pPanelHeader.Visible = !this.mShowDataSourceAsNode;
        }
        #endregion Construction, Destruction and Initialization

        /// <summary>
        /// Refreshes the localized header text and accessible name, then recomputes mDataSourceText
        /// from the new header. This keeps DataSourceText, the data-source node text and the
        /// tooltip on the same fallback.
        /// </summary>
        protected override void DisplayHeader()
        {
            base.DisplayHeader();

            this.HeaderText = CoLanguageOptions.GetLocalizedText(this.pLabelHeaderText.TextKey, "Data Source");
            this.AccessibleName = CoLanguageOptions.GetLocalizedText(this.pLabelHeaderText.TextKey, "Data Source");

            // Convert header text to upper case if office version is 15
            if ((CrCofGlobals.CofApplication != null) && (CrCofGlobals.CofApplication.OfficeVersion == DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013))
            {
                this.HeaderText = this.HeaderText.ToUpperInvariant();
            }

            // This must come after the header text is final, because GetDataSourceText returns
            // HeaderText or passes it to the data provider.
            this.mDataSourceText = this.GetDataSourceText();
        }

        /// <summary>
        /// Returns HeaderText when MaQueryView or its DataProvider is null. Otherwise it returns
        /// the provider's data source key text, with HeaderText passed in as the argument.
        /// </summary>
        private string GetDataSourceText()
        {
            if (this.MaQueryView == null)
            {
                return this.HeaderText;
            }

            if (this.MaQueryView.DataProvider == null)
            {
                return this.HeaderText;
            }

            return this.MaQueryView.DataProvider.GetDataSourceKeyText(this.HeaderText);
        }

        /// <summary>
        /// Rebuilds the whole tree between SuspendLayout and ResumeLayout. All nodes are cleared,
        /// then content is appended under the tree root, or under the node DisplayDataSource
        /// returns when the data source is shown as the root.
        /// </summary>
        protected override void DisplayTree()
        {
            TreeNodeAdv lTreeRootNode = null;

            this.SuspendLayout();

            this.pTree.Nodes.Clear();
            lTreeRootNode = this.pTree.Root;

            // The call order sets the visual order: data source, key-figure structure,
            // non-key-figure structures, then characteristics.
            if (this.mQueryView != null)
            {
                //========== query view ==========
                var lDataSourceNode = this.DisplayDataSource(lTreeRootNode, this.mQueryView);

                // When separators are active, DisplayDataSource returns the separator that follows
                // the data-source node. Everything after it is then nested under that expanded
                // separator.
                if ((this.mShowDataSourceAsRootNode) && (lDataSourceNode != null))
                {
                    lTreeRootNode = lDataSourceNode;
                }

                this.DisplayKyfStructure(lTreeRootNode, this.mQueryView);
                this.DisplayNonKyfStructure(lTreeRootNode, this.mQueryView);

                // Starts as true so the flat sorted list is shown whenever grouping is off or adds
                // no dimension node.
                var lSortedDimensions = true;

                //========== dimensions ==========
                if (ShowGroupedDimensions)
                {
                    // DisplayGroupedCharacteristics returns true once it has added a dimension
                    // node. The negation makes the sorted flat list a fallback only.
                    lSortedDimensions = !DisplayGroupedCharacteristics(lTreeRootNode);
                }

                //========== characteristics on no axis ==========
                if (lSortedDimensions)
                {
                    this.DisplaySortedCharacteristics(lTreeRootNode);
                }
            }
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Collects the non-structure characteristics of every axis into one SortedList keyed by
        /// getText, so they appear alphabetically whatever their axis. Nothing is displayed if the
        /// axes list or its iterator is null.
        /// </summary>
        protected void DisplaySortedCharacteristics(TreeNodeAdv iNode)
        {
            IUnmodifiableList lQvAxes = mQueryView.getAxesExt();

            if (lQvAxes != null)
            {
                Iterator lOuterIterator = lQvAxes.unmodifiableIterator();

                if (lOuterIterator != null)
                {
                    SortedList<string, IQvCharacteristic> lList = new SortedList<string, IQvCharacteristic>();
                    while (lOuterIterator.hasNext())
                    {
                        IQvAxis lQvAxis = (IQvAxis)lOuterIterator.next();

                        if (lQvAxis != null)
                        {
                            IRestrictedModifiableList lQvCharacteristics = lQvAxis.getCharacteristics();

                            if (lQvCharacteristics != null)
                            {
                                Iterator lInnerIterator = lQvCharacteristics.iterator();

                                if (lInnerIterator != null)
                                {
                                    while (lInnerIterator.hasNext())
                                    {
                                        IQvCharacteristic lQvCharacteristic = (IQvCharacteristic)lInnerIterator.next();

                                        // Structures are skipped here because DisplayKyfStructure
                                        // and DisplayNonKyfStructure have already placed them.
                                        if (!lQvCharacteristic.isStructure())
                                        {
                                            if (!lList.ContainsKey(lQvCharacteristic.getText()))
                                            {
                                                lList.Add(lQvCharacteristic.getText(), lQvCharacteristic);
                                            }
                                            else
                                            {
                                                int lIndex = 1;
                                                // A repeated text gets the first unused numeric
                                                // suffix. With three characteristics whose text is
                                                // "Region", the keys become "Region", "Region1" and
                                                // "Region2". The suffix only affects the key;
                                                // DisplayCharacteristic builds the visible text
                                                // itself.
                                                while (lList.ContainsKey(lQvCharacteristic.getText() + lIndex))
                                                {
                                                    lIndex++;
                                                }
                                                lList.Add(lQvCharacteristic.getText() + lIndex, lQvCharacteristic);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Nodes are added in key order. SortedList with string keys uses
                    // Comparer<string>.Default, which compares by the current culture.
                    DisplayCharacteristics(iNode, lList.Values);
                }
            }   
        }

        //returns true if at least one dimension was found and displayed
        protected bool DisplayGroupedCharacteristics(TreeNodeAdv iNode)
        {
            // Adds one node per dimension, labelled with its sorted key, and below it that
            // dimension's non-structure characteristics sorted by text. A dimension counts as
            // found once its characteristic iterator is non-null. If all its characteristics are
            // structures, its node has no children.
            bool lFoundDimensionNodes = false;

            //SortedList containing key = dimension name
            //                      value = corresponding IMdDimension
            SortedList<string, IMdDimension> lSortedDimensions = GetSortedDimensions();
            if (lSortedDimensions == null)
            {
                return false;
            }

            foreach (KeyValuePair<string, IMdDimension> lItem in lSortedDimensions)
            {
                IUnmodifiableList lMdCharacteristics = lItem.Value.getMdCharacteristics();
                if (lMdCharacteristics != null)
                {
                    Iterator lInnerIterator = lMdCharacteristics.iterator();
                    if (lInnerIterator != null)
                    {
                        SortedList<string, IQvCharacteristic> lList = new SortedList<string, IQvCharacteristic>();
                        while (lInnerIterator.hasNext())
                        {
                            // Entries of getMdCharacteristics are cast directly to
                            // IQvCharacteristic. Duplicate texts get the same numeric suffix
                            // scheme as the flat list, counted within this dimension only.
                            IQvCharacteristic lQvCharacteristic =
                                (IQvCharacteristic)lInnerIterator.next();

                            if (!lQvCharacteristic.isStructure())
                            {
                                if (!lList.ContainsKey(lQvCharacteristic.getText()))
                                {
                                    lList.Add(lQvCharacteristic.getText(), lQvCharacteristic);
                                }
                                else
                                {
                                    int lIndex = 1;
                                    while (lList.ContainsKey(lQvCharacteristic.getText() + lIndex))
                                    {
                                        lIndex++;
                                    }
                                    lList.Add(lQvCharacteristic.getText() + lIndex, lQvCharacteristic);
                                }
                            }
                        } //end while

                        //Add dimension node and it's descendants
                        TreeNodeAdv lDimensionNode = new TreeNodeAdv();
                        // The node shows the SortedList key, so the second dimension named "Time"
                        // appears as "Time1". The node has no Tag, unlike characteristic and
                        // folder nodes.
                        lDimensionNode.Text = lItem.Key;
                        iNode.Nodes.Add(lDimensionNode);

                        DisplayCharacteristics(lDimensionNode, lList.Values);

                        //Found at least one Dimension
                        lFoundDimensionNodes = true;
                    }
                }
            }

            return lFoundDimensionNodes;
        }

        //Returns a SortedList containing key = dimension name
        //                                value = corresponding Dimenionsion
        protected SortedList<string, IMdDimension> GetSortedDimensions()
        {
            //Unmodifiable list containing all IMdDimensions of queryview
            IUnmodifiableList lMdDimensionList = ((ISelector)mQueryView).getMdDimensions();


            // Returns null when the query view, cast to ISelector, has no dimension list or
            // iterator. Otherwise it returns a SortedList, possibly empty, from the dimension
            // label to the dimension. CreateModelAdapter calls it again to get the same labels for
            // its paths, so both callers rely on this one naming.
            if (lMdDimensionList == null)
            {
                return null;
            }


            //Iterator to iterate through unmodifiable list of all Dimensions
            Iterator lIterator = lMdDimensionList.unmodifiableIterator();

            if (lIterator == null)
            {
                return null;
            }

            //SortedList, containing the dimension and its name
            SortedList<string, IMdDimension> lSortedDimensions = new SortedList<string, IMdDimension>();



            while (lIterator.hasNext())
            {
                IMdDimension lMdDimension = (IMdDimension)lIterator.next();
                if (lMdDimension != null)
                {
                    //Create dimension name text
                    string lDimensionName = CrBicsTextHelper.GetText(this.mKeyTextDisplay, lMdDimension);
                    // The label follows mKeyTextDisplay and falls back to the technical name when
                    // the helper returns null or empty.
                    if (string.IsNullOrEmpty(lDimensionName))
                    {
                        lDimensionName = lMdDimension.getName();
                    }
                    // Colliding labels get suffixes 1, 2, ... in iteration order. Two dimensions
                    // labelled "Time" become "Time" and "Time1".
                    if (!lSortedDimensions.ContainsKey(lDimensionName))
                    {
                        lSortedDimensions.Add(lDimensionName, lMdDimension);
                    }
                    else
                    {
                        int lIndex = 1;
                        while (lSortedDimensions.ContainsKey(lDimensionName + lIndex))
                        {
                            lIndex++;
                        }
                        lSortedDimensions.Add(lDimensionName + lIndex, lMdDimension);
                    }
                }
            }

            return lSortedDimensions;
        }

        /// <summary>
        /// Adds nothing and returns null unless mShowDataSourceAsNode is set and both arguments are
        /// non-null. Otherwise it adds a node tagged with the query view, with the icon for its
        /// type and DataSourceText as text, and returns the node that later content should hang
        /// under.
        /// </summary>
        protected TreeNodeAdv DisplayDataSource(TreeNodeAdv iNode, IQueryView iQueryView)
        {
            if (!this.mShowDataSourceAsNode)
            {
                return null;
            }

            if (iNode == null)
            {
                return null;
            }

            if (iQueryView == null)
            {
                return null;
            }

            TreeNodeAdv lDataSourceNode = null;

            lDataSourceNode = new TreeNodeAdv();
            lDataSourceNode.Tag = iQueryView;
            lDataSourceNode.LeftImageIndices = new int[] { this.GetImageIndexDataSource() };
            lDataSourceNode.Text = this.DataSourceText;

            if (string.IsNullOrEmpty(lDataSourceNode.Text))
            {
                lDataSourceNode.Text = this.HeaderText;
            }

            // As root node without separators, the node is 22 pixels high, expanded and drawn
            // without a connecting line, so it stands out from the rows below it.
            if (this.mShowDataSourceAsRootNode)
            {
                if (!this.ShowSeparators)
                {
                    lDataSourceNode.Height = 22;
                    lDataSourceNode.Expanded = true;
                    lDataSourceNode.ShowLine = false;
                }
            }

            iNode.Nodes.Add(lDataSourceNode);

            // With separators active, a separator is appended after the data-source node and
            // returned in its place. DisplayTree then nests all further content under the
            // separator, while the data-source node stays a sibling.
            if (!this.SimpleMode && this.ShowSeparators)
            {
                CnSeparatorNode lSeparatorNode = new CnSeparatorNode();
                iNode.Nodes.Add(lSeparatorNode);
                lSeparatorNode.Expanded = true;
                lDataSourceNode = lSeparatorNode;
            }

            return lDataSourceNode;
        }

        /// <summary>
        /// Maps DataSourceInfo.Type to an icon index by exact, case-sensitive comparison. A null
        /// link in the MaQueryView chain, an empty type or an unlisted type gives
        /// mImageIndexDataSource. For example, "HanaCube" and "BocModel" share the InfoCube icon
        /// with "Cube", while "cube" in lower case gets the default.
        /// </summary>
        protected int GetImageIndexDataSource()
        {
            string lDatasourceType;

            if (this.MaQueryView == null)
            {
                return this.mImageIndexDataSource;
            }

            if (this.MaQueryView.DataProvider == null)
            {
                return this.mImageIndexDataSource;
            }

            if (this.MaQueryView.DataProvider.DataSourceInfo == null)
            {
                return this.mImageIndexDataSource;
            }
            lDatasourceType = this.MaQueryView.DataProvider.DataSourceInfo.Type;

            if (string.IsNullOrEmpty(lDatasourceType))
            {
                return this.mImageIndexDataSource;
            }

            if (lDatasourceType.Equals("Query"))
            {
                return (int)CrImageIndex.Query;
            }

            if (lDatasourceType.Equals("QueryView"))
            {
                return (int)CrImageIndex.Query_View;
            }

            if (lDatasourceType.Equals("Cube"))
            {
                return (int)CrImageIndex.InfoCube;
            }

            if (lDatasourceType.Equals("HanaCube") || lDatasourceType.Equals("BocModel"))
            {
                return (int)CrImageIndex.InfoCube;
            }

            if (lDatasourceType.Equals("HanaAttributeView"))
            {
                return (int)CrImageIndex.Attribute_View;
            }

            if (lDatasourceType.Equals("HanaDimensionView"))
            {
                return (int)CrImageIndex.Dimension;
            }

            return this.mImageIndexDataSource;
        }

        /// <summary>
        /// Adds a node for the first structure whose containsKeyfigures() is true, then returns, so
        /// any later key-figure structure gets no node. The node is tagged with the structure, so
        /// GetValues and DisplayChildNodes match it as IQvStructure.
        /// </summary>
        protected void DisplayKyfStructure(TreeNodeAdv iNode, IQueryView iQv)
        {
            TreeNodeAdv lCharacteristicNode = null;
            IQvStructure lQvStructure = null;

            if (iQv != null)
            {
                for (int i = 0; i < iQv.countStructures(); i++)
                {
                    lQvStructure = iQv.getStructure(i);

                    if (lQvStructure.containsKeyfigures())
                    {
                        lCharacteristicNode = new TreeNodeAdv();
                        // The text is set to empty and then checked, so the node always gets the
                        // localized "Measures" label.
                        lCharacteristicNode.Text = "";
                        if (string.IsNullOrEmpty(lCharacteristicNode.Text))
                        {
                            lCharacteristicNode.Text = CoLanguageOptions.GetLocalizedText("lbl.Measures", "Measures");
                        }
                        lCharacteristicNode.Tag = lQvStructure;
                        // In load-on-demand mode, a CnLoading child makes the node expandable, and
                        // its members are requested later through GetValues. Otherwise they are
                        // filled now, as a hierarchy when one is assigned.
                        if (this.pLoadOnDemand)
                        {
                            TreeNodeAdv lChildNode = new TreeNodeAdv();
                            lChildNode.Tag = CnLoading.Instance;
                            lChildNode.Text = CnLoading.Instance.Text;
                            lCharacteristicNode.Nodes.Add(lChildNode);
                        }
                        else
                        {
                            if (lQvStructure.isHierarchyAssigned())
                            {
                                // The cast selects the DisplayLevelMembers overload that starts
                                // from the root nodes of the assigned hierarchy, not the INode
                                // overload.
                                this.DisplayLevelMembers(lCharacteristicNode, (IQvCharacteristic)lQvStructure);
                            }
                            else
                            {
                                this.DisplayMembers(lCharacteristicNode, lQvStructure);
                            }
                        }

                        // With a null parent the node is built but left out of the tree. The
                        // synchronization icon is updated only after the node has been added.
                        if (iNode != null)
                        {
                            iNode.Nodes.Add(lCharacteristicNode);
                            this.UpdateDimensionSynchronizationIcon(lCharacteristicNode);
                        }

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the key-figure case, every structure without key figures gets a node, labelled
        /// through CrBicsTextHelper. Its members are filled at once, without a CnLoading stub,
        /// except in SimpleMode, where the node has no children.
        /// </summary>
        protected void DisplayNonKyfStructure(TreeNodeAdv iNode, IQueryView iQv)
        {
            TreeNodeAdv lCharacteristicNode = null;
            IQvStructure lQvStructure = null;

            if (iQv != null)
            {
                for (int i = 0; i < iQv.countStructures(); i++)
                {
                    lQvStructure = iQv.getStructure(i);

                    if (!lQvStructure.containsKeyfigures())
                    {
                        lCharacteristicNode = new TreeNodeAdv();
                        lCharacteristicNode.Text = CrBicsTextHelper.GetText(this.mKeyTextDisplay, lQvStructure);
                        lCharacteristicNode.Tag = lQvStructure;

                        if (!this.SimpleMode)
                        {
                            if (lQvStructure.isHierarchyAssigned())
                            {
                                DisplayLevelMembers(lCharacteristicNode, (IQvCharacteristic)lQvStructure);
                            }
                            else
                            {
                                this.DisplayMembers(lCharacteristicNode, lQvStructure);
                            }
                        }

                        if (iNode != null)
                        {
                            if (!this.SimpleMode)
                            {
                                // When separators are active, each such structure gets its own
                                // separator placed directly before it.
                                if (this.ShowSeparators)
                                {
                                    CnSeparatorNode lSeparatorNode = new CnSeparatorNode();
                                    iNode.Nodes.Add(lSeparatorNode);
                                }
                            }
                            iNode.Nodes.Add(lCharacteristicNode);
                            this.UpdateDimensionSynchronizationIcon(lCharacteristicNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a node for each characteristic on the axis. The key-figure structure is skipped
        /// when iWithKyfStr is false; other structures and plain characteristics are always added.
        /// </summary>
        private void DisplayCharacteristics(TreeNodeAdv iNode, IQvAxis iQvAxis, bool iWithKyfStr)
        {
            Iterator li = null;
            IQvCharacteristic lQvCharacteristic = null;

            if (iQvAxis != null)
            {
                IRestrictedModifiableList lQvCharacteristics = iQvAxis.getCharacteristics();

                if (lQvCharacteristics != null)
                {
                    li = lQvCharacteristics.iterator();

                    if (li != null)
                    {
                        while (li.hasNext())
                        {
                            lQvCharacteristic = (IQvCharacteristic)li.next();
                            // The condition excludes an entry only when it is a structure,
                            // contains key figures, and key-figure structures are not wanted.
                            if (!(lQvCharacteristic.isStructure() && ((IQvStructure)lQvCharacteristic).containsKeyfigures() && !iWithKyfStr))
                            {
                                this.DisplayCharacteristic(iNode, lQvCharacteristic);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one characteristic node under iNode for each entry, in list order, so a
        /// SortedList's Values keep their key order. A null list adds nothing.
        /// </summary>
        private void DisplayCharacteristics(TreeNodeAdv iNode, IList<IQvCharacteristic> iCharacteristics)
        {
            if (iCharacteristics != null)
            {
                foreach (IQvCharacteristic lQvCharacteristic in iCharacteristics)
                {
                    // With separators active, a separator is appended to pTree.Nodes before each
                    // characteristic.
                    if (!this.SimpleMode && this.ShowSeparators)
                    {
                        CnSeparatorNode lSeparatorNode = new CnSeparatorNode();
                        this.pTree.Nodes.Add(lSeparatorNode);
                    }
                    this.DisplayCharacteristic(iNode, lQvCharacteristic);
                }
            }
        }

        /// <summary>
        /// Ignores null arguments. Labels the node with the configured key or text form, or with
        /// the technical name if that is empty, tags it with the characteristic, then adds a
        /// CnLoading stub or the full children. The node is attached to iNode last, after its
        /// children exist.
        /// </summary>
        protected void DisplayCharacteristic(TreeNodeAdv iNode, IQvCharacteristic iCharacteristic)
        {
            if (iNode == null)
            {
                return;
            }

            if (iCharacteristic == null)
            {
                return;
            }

            TreeNodeAdv lCharacteristicNode = new TreeNodeAdv();

            string lText = CrBicsTextHelper.GetText(this.mKeyTextDisplay, iCharacteristic);
            if (string.IsNullOrEmpty(lText))
            {
                lText = iCharacteristic.getName();
            }
            lCharacteristicNode.Text = lText;
            lCharacteristicNode.Tag = iCharacteristic;
            // The synchronization icon is set while the node is not yet in the tree, unlike
            // structure nodes, where it follows the Add.
            this.UpdateDimensionSynchronizationIcon(lCharacteristicNode);

            if (this.pLoadOnDemand)
            {
                DisplayLoadingNode(lCharacteristicNode);
            }
            else
            {
                this.DisplayCharacteristicChildren(lCharacteristicNode, iCharacteristic);
            }

            iNode.Nodes.Add(lCharacteristicNode);
        }

        /// <summary>
        /// Outside SimpleMode, the children depend on what the characteristic offers. If it has
        /// hierarchies or attributes, a members folder comes first, then an attributes folder and a
        /// hierarchies folder as applicable. If it has neither, its members are listed directly
        /// when it supports flat mode and selection state. For example, attributes without
        /// hierarchies give a Members folder and an Attributes folder.
        /// </summary>
        private void DisplayCharacteristicChildren(TreeNodeAdv iNode, IQvCharacteristic iCharacteristic)
        {
            // Members node           
            TreeNodeAdv lNode = iNode;

            if (this.SimpleMode)
            {
                this.DisplayCharacteristicChildrenSimpleMode(iCharacteristic, lNode);
                return;
            }

            // size() is called directly on both metadata lists, so this relies on getMdHierarchies
            // and getAttributes returning non-null lists.
            bool lHierarchiesExist = iCharacteristic.getMdHierarchies().size() > 0;
            bool lAttributesExist = iCharacteristic.getAttributes().size() > 0;
            // members node
            if (lHierarchiesExist || lAttributesExist)
            {
                this.DisplayMembersNode(iCharacteristic, iNode);
            }
            else if (iCharacteristic.supportsFlatMode() && iCharacteristic.supportsSelectionState())
            {
                this.DisplayMembers(lNode, iCharacteristic);
            }

            // attributes node
            if (lAttributesExist)
            {
                this.DisplayAttributesNode(iCharacteristic, lNode);
            }

            // hierarchies node
            if (lHierarchiesExist)
            {
                this.DisplayHierarchiesNode(iCharacteristic, lNode);
            }
        }

        /// <summary>
        /// Only characteristics with hierarchies get children here: a values node wrapping the
        /// characteristic's BICS wrapper, then whatever DisplayHierarchies adds, all directly under
        /// lNode. A characteristic without hierarchies stays a leaf.
        /// </summary>
        private void DisplayCharacteristicChildrenSimpleMode(IQvCharacteristic iCharacteristic, TreeNodeAdv lNode)
        {
            if (lNode == null)
            {
                return;
            }

            if (iCharacteristic == null)
            {
                return;
            }

            if (iCharacteristic.getMdHierarchies().size() > 0)
            {
                CrQvCharacteristicValues lCharacteristicValues = new CrQvCharacteristicValues();
                lCharacteristicValues.Characteristic = (CrQvCharacteristic)this.MaQueryView.GetBicsWrapper(iCharacteristic);

                TreeNodeAdv lChildNode = new TreeNodeAdv();
                lChildNode.Tag = lCharacteristicValues;
                lChildNode.Text = lCharacteristicValues.Text;
                lNode.Nodes.Add(lChildNode);

                // DisplayHierarchies starts with its own CrQvCharacteristicValues
                // flat-presentation node when flat mode is supported, then any custom or transient
                // hierarchy, then the metadata hierarchies.
                this.DisplayHierarchies(lNode, iCharacteristic);
            }
        }

        /// <summary>
        /// Adds nothing for characteristics without flat-mode support. Otherwise it adds a folder
        /// tagged with a CrQvCharacteristicMembers wrapper, labelled with the wrapper's Text, and
        /// gives it a CnLoading stub or the member list.
        /// </summary>
        private void DisplayMembersNode(IQvCharacteristic iCharacteristic, TreeNodeAdv iNode)
        {
            if (iNode == null)
            {
                return;
            }

            if (iCharacteristic == null)
            {
                return;
            }

            if (!iCharacteristic.supportsFlatMode())
            {
                return;
            }

            CrQvCharacteristicMembers lCharacteristicMembers = new CrQvCharacteristicMembers();
            // The GetBicsWrapper result is cast to CrQvCharacteristic. GetValues and
            // DisplayChildNodes later reach the IQvCharacteristic again through
            // Characteristic.Characteristic.
            lCharacteristicMembers.Characteristic = (CrQvCharacteristic)this.MaQueryView.GetBicsWrapper(iCharacteristic);

            TreeNodeAdv lChildNode = new TreeNodeAdv();
            lChildNode.Tag = lCharacteristicMembers;
            lChildNode.Text = lCharacteristicMembers.Text;
            iNode.Nodes.Add(lChildNode);

            if (this.pLoadOnDemand)
            {
                DisplayLoadingNode(lChildNode);
            }
            else
            {
                this.DisplayMembers(lChildNode, iCharacteristic);
            }
        }

        /// <summary>
        /// Adds the expand placeholder used in load-on-demand mode. CreateModelAdapter returns null
        /// for its CnLoading tag, so the placeholder never gets a model adapter.
        /// </summary>
        private void DisplayLoadingNode(TreeNodeAdv iParentNode)
        {
            if (iParentNode == null)
            {
                return;
            }

            TreeNodeAdv lChildNode = new TreeNodeAdv();
            // Every placeholder shares the singleton CnLoading.Instance as Tag and takes its text
            // from it.
            lChildNode.Tag = CnLoading.Instance;
            lChildNode.Text = CnLoading.Instance.Text;

            iParentNode.Nodes.Add(lChildNode);
        }

        /// <summary>
        /// Adds an attributes folder tagged with a CrQvCharacteristicAttributes wrapper.
        /// UpdateNodeStyleAssignedAttribute later finds this wrapper as the parent Tag of each
        /// attribute node.
        /// </summary>
        private void DisplayAttributesNode(IQvCharacteristic iCharacteristic, TreeNodeAdv lNode)
        {
            if (lNode == null)
            {
                return;
            }

            if (iCharacteristic == null)
            {
                return;
            }

            CrQvCharacteristicAttributes lCharacteristicAttributes = new CrQvCharacteristicAttributes();
            lCharacteristicAttributes.Characteristic = (CrQvCharacteristic)this.MaQueryView.GetBicsWrapper(iCharacteristic);

            TreeNodeAdv lChildNode = new TreeNodeAdv();
            lChildNode.Tag = lCharacteristicAttributes;
            lChildNode.Text = lCharacteristicAttributes.Text;
            lNode.Nodes.Add(lChildNode);

            if (this.pLoadOnDemand)
            {
                DisplayLoadingNode(lChildNode);
            }
            else
            {
                this.DisplayAttributes(lChildNode, iCharacteristic);
            }
        }

        /// <summary>
        /// Adds one node per attribute, labelled through CrBicsTextHelper and tagged with the
        /// IQvAttribute, so UpdateNodeStyles can style it. A null characteristic or attribute list
        /// adds nothing.
        /// </summary>
        protected void DisplayAttributes(TreeNodeAdv iCharNode, IQvCharacteristic iCharacteristic)
        {
            TreeNodeAdv lNode = null;
            Iterator li = null;
            IQvAttribute lAttribute = null;

            if (iCharacteristic != null)
            {
                IUnmodifiableList lAttributesList = iCharacteristic.getAttributes();

                if (lAttributesList != null)
                {
                    // Existing children, such as a CnLoading stub, are removed only when
                    // pFetchValuesAsync is on; the constructor sets it to false.
                    if ((this.pFetchValuesAsync) && (iCharNode != null))
                    {
                        iCharNode.Nodes.Clear();
                    }

                    li = lAttributesList.unmodifiableIterator();

                    if (li != null)
                    {
                        while (li.hasNext())
                        {
                            lAttribute = (IQvAttribute)li.next();
                            lNode = new TreeNodeAdv();
                            lNode.Text = CrBicsTextHelper.GetText(this.mKeyTextDisplay, lAttribute);
                            lNode.Tag = lAttribute;

                            if (iCharNode != null)
                            {
                                iCharNode.Nodes.Add(lNode);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists the members of a characteristic that supports selection state, with texts from its
        /// result-set presentation. When mValuesFetchedLimited is set it requests one member more
        /// than the limit to find out whether more exist. With a limit of 100, up to 101 are
        /// fetched; if 101 come back, the last is dropped and a "more values" node follows the 100
        /// shown.
        /// </summary>
        protected void DisplayMembers(TreeNodeAdv iCharNode, IQvCharacteristic iCharacteristic)
        {
            TreeNodeAdv lNode = null;
            Iterator li = null;
            IInfoObjectMember lInfoObjectMember = null;
            List lMembers = null;
            bool lMembersLimited = false;

            if ((iCharacteristic != null) && (iCharacteristic.supportsSelectionState()))
            {
                if (this.mValuesFetchedLimited)
                {
                    lMembers = iCharacteristic.getMembers(this.mLimitValuesFetched + 1);
                    if (lMembers.size() > this.mLimitValuesFetched)
                    {
                        lMembersLimited = true;
                        // Dropping the extra probe member leaves exactly mLimitValuesFetched
                        // member nodes.
                        lMembers.remove(lMembers.size() - 1);
                    }
                }
                else
                {
                    lMembers = iCharacteristic.getMembers();
                }

                if (lMembers != null)
                {
                    if ((this.pFetchValuesAsync) && (iCharNode != null))
                    {
                        iCharNode.Nodes.Clear();
                    }

                    li = lMembers.iterator();

                    if (li != null)
                    {
                        CrPresentation lPresentation = CrBicsTextHelper.GetResultSetPresentation(iCharacteristic);

                        while (li.hasNext())
                        {
                            lInfoObjectMember = (IInfoObjectMember)li.next();
                            lNode = new TreeNodeAdv();
                            // ProcessNodeText reworks the presentation text. A member whose text
                            // ends up empty is shown by its technical name in square brackets.
                            lNode.Text = this.ProcessNodeText(CrBicsTextHelper.GetResultSetText(lPresentation, lInfoObjectMember));

                            if (string.IsNullOrEmpty(lNode.Text))
                            {
                                lNode.Text = string.Format("[{0}]", lInfoObjectMember.getName());
                            }

                            lNode.Tag = lInfoObjectMember;

                            // Nodes whose text spans several lines are marked with
                            // Environment.NewLine in TagObject.
                            if (lNode.Text.Contains(Environment.NewLine))
                            {
                                lNode.TagObject = Environment.NewLine;
                            }

                            if (iCharNode != null)
                            {
                                iCharNode.Nodes.Add(lNode);
                            }
                        }
                    }

                    // The trailing node carries the characteristic in a CnQvMoreValuesAvailable
                    // tag and uses pNodeStyleMoreValuesAvailable, which sets it apart from member
                    // rows.
                    if (lMembersLimited)
                    {
                        CnQvMoreValuesAvailable lMoreValuesAvailable = new CnQvMoreValuesAvailable();
                        lMoreValuesAvailable.Characteristic = iCharacteristic;

                        lNode = new TreeNodeAdv();
                        lNode.Tag = lMoreValuesAvailable;
                        lNode.Text = lMoreValuesAvailable.Text;
                        lNode.BaseStyle = pNodeStyleMoreValuesAvailable;

                        iCharNode.Nodes.Add(lNode);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the root nodes of the characteristic's assigned hierarchy with result-set
        /// presentation texts. A non-leaf hierarchy node gets a CnLoading stub or is expanded at
        /// once through the INode overload, so in eager mode the whole hierarchy is built in one
        /// pass.
        /// </summary>
        private void DisplayLevelMembers(TreeNodeAdv iParentNode, IQvCharacteristic iCharacteristic)
        {
            TreeNodeAdv lNode = null;
            Iterator li = null;
            IInfoObjectMember lInfoObjectMember = null;

            if ((iCharacteristic != null) && (iCharacteristic.isHierarchyAssigned()))
            {
                IUnmodifiableList lRootNodes = iCharacteristic.getHierarchy().getRootNodes();

                // With pFetchValuesAsync on, previous children such as a loading stub are cleared
                // before the roots are added.
                if ((this.pFetchValuesAsync) && (iParentNode != null))
                {
                    iParentNode.Nodes.Clear();
                }

                li = lRootNodes.iterator();

                if (li != null)
                {
                    CrPresentation lPresentation = CrBicsTextHelper.GetResultSetPresentation(iCharacteristic);

                    while (li.hasNext())
                    {
                        lInfoObjectMember = (IInfoObjectMember)li.next();
                        lNode = new TreeNodeAdv();

                        lNode.Text = this.ProcessNodeText(CrBicsTextHelper.GetResultSetText(lPresentation, lInfoObjectMember));
                        lNode.Tag = lInfoObjectMember;

                        if (lNode.Text.Contains(Environment.NewLine))
                        {
                            lNode.TagObject = Environment.NewLine;
                        }

                        // Only HIERARCHY_NODE members are cast to INode and checked for children;
                        // all other member types stay leaves.
                        if (lInfoObjectMember.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.HIERARCHY_NODE)
                        {
                            INode lHierarchyNode = (INode)lInfoObjectMember;

                            if (!lHierarchyNode.isLeaf())
                            {
                                if (this.pLoadOnDemand)
                                {
                                    TreeNodeAdv lChildNode = new TreeNodeAdv();
                                    lChildNode.Tag = CnLoading.Instance;
                                    lChildNode.Text = CnLoading.Instance.Text;
                                    lNode.Nodes.Add(lChildNode);
                                }
                                else
                                {
                                    this.DisplayLevelMembers(lNode, lHierarchyNode);
                                }
                            }
                        }

                        if (iParentNode != null)
                        {
                            iParentNode.Nodes.Add(lNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the children of a non-leaf hierarchy node and applies the same stub-or-recurse
        /// rule to each non-leaf child. Texts here use GetText with mKeyTextDisplay instead of the
        /// result-set presentation. DisplayChildNodes also calls this overload when an INode node
        /// is expanded on demand.
        /// </summary>
        private void DisplayLevelMembers(TreeNodeAdv iParentNode, INode iHierNode)
        {
            TreeNodeAdv lNode = null;
            IUnmodifiableList lChildren = null;
            Iterator li = null;
            IInfoObjectMember lInfoObjectMember = null;

            if ((iHierNode != null) && (!iHierNode.isLeaf()))
            {
                lChildren = iHierNode.getChildren();

                if (lChildren != null)
                {
                    li = lChildren.iterator();

                    if (li != null)
                    {
                        while (li.hasNext())
                        {
                            lInfoObjectMember = (IInfoObjectMember)li.next();

                            // FORMULA members are left out at child levels; the root-level
                            // overload has no such filter.
                            if (lInfoObjectMember.getType() != dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.FORMULA)
                            {
                                lNode = new TreeNodeAdv();
                                lNode.Text = this.ProcessNodeText(CrBicsTextHelper.GetText(this.mKeyTextDisplay, lInfoObjectMember));
                                lNode.Tag = lInfoObjectMember;

                                if (lNode.Text.Contains(Environment.NewLine))
                                {
                                    lNode.TagObject = Environment.NewLine;
                                }

                                if (lInfoObjectMember.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.HIERARCHY_NODE)
                                {
                                    INode lHierarchyNode = (INode)lInfoObjectMember;

                                    if (!lHierarchyNode.isLeaf())
                                    {
                                        if (this.pLoadOnDemand)
                                        {
                                            TreeNodeAdv lChildNode = new TreeNodeAdv();
                                            lChildNode.Tag = CnLoading.Instance;
                                            lChildNode.Text = CnLoading.Instance.Text;
                                            lNode.Nodes.Add(lChildNode);
                                        }
                                        else
                                        {
                                            this.DisplayLevelMembers(lNode, lHierarchyNode);
                                        }
                                    }
                                }

                                if (iParentNode != null)
                                {
                                    iParentNode.Nodes.Add(lNode);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a hierarchies folder tagged with a CrMdHierarchies wrapper.
        /// UpdateNodeStyleAssignedHierarchy only styles hierarchy nodes whose parent carries this
        /// wrapper.
        /// </summary>
        private void DisplayHierarchiesNode(IQvCharacteristic iCharacteristic, TreeNodeAdv lNode)
        {
            if (lNode == null)
            {
                return;
            }

            if (iCharacteristic == null)
            {
                return;
            }

            CrMdHierarchies lHierarchies = new CrMdHierarchies();
            lHierarchies.Characteristic = (CrQvCharacteristic)this.MaQueryView.GetBicsWrapper(iCharacteristic);

            TreeNodeAdv lChildNode = new TreeNodeAdv();
            lChildNode.Tag = lHierarchies;
            lChildNode.Text = lHierarchies.Text;
            lNode.Nodes.Add(lChildNode);

            if (this.pLoadOnDemand)
            {
                DisplayLoadingNode(lChildNode);
            }
            else
            {
                this.DisplayHierarchies(lChildNode, iCharacteristic);
            }
        }

        /// <summary>
        /// Fills a hierarchy list in a fixed order: the flat-presentation values node, the current
        /// custom or transient hierarchy if any, then one node per non-transient metadata
        /// hierarchy.
        /// </summary>
        protected void DisplayHierarchies(TreeNodeAdv iCharNode, IQvCharacteristic iCharacteristic)
        {
            TreeNodeAdv lNode = null;
            Iterator li = null;
            IMdHierarchy lMdHierarchy = null;

            //display flat presentation
            DisplayFlatPresentation(iCharNode, iCharacteristic);

            DisplayCustomHierarchies(iCharNode, iCharacteristic);

            if (iCharacteristic != null)
            {
                IUnmodifiableList lMdHierarchies;
                // mShowAllHierarchies selects the full list instead of the default one. Both lists
                // are treated the same way afterwards.
                if (mShowAllHierarchies)
                {
                    lMdHierarchies = iCharacteristic.getAllMdHierarchies();
                }
                else
                {
                    lMdHierarchies = iCharacteristic.getMdHierarchies();
                }

                // the hierarchy from the query view is only of type IQvCharacteristic,
                // i.e. of type IHierarchy and no tranient query view hierarchy
                // is returned, thus this solution for 1445834 - query view
                // will now return the query view tranisent hierarchy, too
                if (iCharacteristic.isHierarchyAssigned())
                {
                    IHierarchy lQueryViewHierarchy = iCharacteristic.getHierarchy();
                    if (lQueryViewHierarchy != null)
                    {
                        IMdHierarchy lQueryViewTransientHierarchy = lQueryViewHierarchy.getMdHierarchy();
                    }
                }

                if ((lMdHierarchies != null) && (lMdHierarchies.size() > 0))
                {
                    // With pFetchValuesAsync on, this Clear also removes the flat-presentation and
                    // custom nodes added just above.
                    if ((this.pFetchValuesAsync) && (iCharNode != null))
                    {
                        iCharNode.Nodes.Clear();
                    }

                    li = lMdHierarchies.unmodifiableIterator();

                    if (li != null)
                    {
                        while (li.hasNext())
                        {
                            lMdHierarchy = (IMdHierarchy)li.next();

                            // Transient hierarchies are skipped here; DisplayCustomHierarchies
                            // shows the transient hierarchy assigned to the characteristic.
                            if (!lMdHierarchy.isTransient())
                            {
                                lNode = new TreeNodeAdv();
                                // The last argument passes ShowValidToInHierarchyText on to the
                                // text helper, so the option takes effect only for these hierarchy
                                // nodes.
                                lNode.Text = CrBicsTextHelper.GetText(this.mKeyTextDisplay, lMdHierarchy, false, true, this.mShowValidToInHierarchyText);
                                lNode.Tag = lMdHierarchy;

                                if (iCharNode != null)
                                {
                                    iCharNode.Nodes.Add(lNode);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a CrQvCharacteristicValues node for characteristics that support flat mode; when
        /// expanded, DisplayChildNodes fills it with the member list.
        /// </summary>
        private void DisplayFlatPresentation(TreeNodeAdv iCharNode, IQvCharacteristic iCharacteristic)
        {
            if (iCharNode == null)
            {
                return;
            }

            if (iCharacteristic == null)
            {
                return;
            }

            if (!iCharacteristic.supportsFlatMode())
            {
                return;
            }

            CrQvCharacteristicValues lFlatPresentationCharacteristic = new CrQvCharacteristicValues();
            lFlatPresentationCharacteristic.Characteristic = (CrQvCharacteristic)this.MaQueryView.GetBicsWrapper(iCharacteristic);

            TreeNodeAdv lFlatPresentation = new TreeNodeAdv();
            lFlatPresentation.Tag = lFlatPresentationCharacteristic;
            lFlatPresentation.Text = lFlatPresentationCharacteristic.Text;

            iCharNode.Nodes.Add(lFlatPresentation);
        }

        /// <summary>
        /// Picks the hierarchy to show as the current custom entry. It first uses the hierarchy
        /// named by the adhochierarchyname value in the characteristic's membergrouping custom
        /// parameters, then the assigned hierarchy if that one is transient. If neither exists,
        /// nothing is added.
        /// </summary>
        private void DisplayCustomHierarchies(TreeNodeAdv iCharNode, IQvCharacteristic iCharacteristic)
        {
            if (iCharNode == null)
            {
                return;
            }

            if (iCharacteristic == null)
            {
                return;
            }

            //get current hierarchy name
            IParameterList lCustomParameterList = iCharacteristic.getCustomParameters("dramevel.ip.bi.bics.office.membergrouping");
            IMdHierarchy lCurrentHierarchy = null;
            if (lCustomParameterList != null)
            {
                if (lCustomParameterList.exists("adhochierarchyname"))
                {
                    string lCurrentHierarchyName = lCustomParameterList.getValue("adhochierarchyname");

                    if (!string.IsNullOrEmpty(lCurrentHierarchyName))
                    {
                        // A name that getMdHierarchy cannot resolve leaves lCurrentHierarchy null,
                        // so the transient-hierarchy check below runs next.
                        lCurrentHierarchy = iCharacteristic.getMdHierarchy(lCurrentHierarchyName);
                    }
                }
            }

            // handling of transient query view hierarchies
            // 1445834 - query view will return query view hierarchies now
            if (lCurrentHierarchy == null)
            {
                // A non-transient assigned hierarchy, or none at all, ends the method without a
                // node.
                if (iCharacteristic.isHierarchyAssigned())
                {
                    if (iCharacteristic.getHierarchy().isTransient())
                    {
                        lCurrentHierarchy = iCharacteristic.getHierarchy();

                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            CrCustomHierarchies lCustomHierarchy = new CrCustomHierarchies();
            lCustomHierarchy.Characteristic = (CrQvCharacteristic)this.MaQueryView.GetBicsWrapper(iCharacteristic);

            TreeNodeAdv lCurrentHierarchyNode = new TreeNodeAdv();
            // The node text comes from the CrCustomHierarchies wrapper, but its Tag is the
            // hierarchy itself. UpdateNodeStyles and CreateModelAdapter therefore handle it
            // through their IMdHierarchy branches.
            lCurrentHierarchyNode.Tag = lCurrentHierarchy;
            lCurrentHierarchyNode.Text = lCustomHierarchy.Text;

            iCharNode.Nodes.Add(lCurrentHierarchyNode);
        }

        /// <summary>
        /// Lists the level-0 nodes of a hierarchy that supports member access, one node per root
        /// labelled through CrBicsTextHelper. No deeper levels are added, and a hierarchy without
        /// member access adds nothing.
        /// </summary>
        private void DisplayHierarchy(TreeNodeAdv iHierarchyNode, IMdHierarchy iHierarchy)
        {
            IHierarchy lHierarchy = null;
            IUnmodifiableList lRootNodes = null;
            INode lRootNode = null;
            Iterator li = null;
            TreeNodeAdv lRootNodeNode = null;

            if ((iHierarchy != null) && (iHierarchy.supportsMemberAccess()))
            {
                lHierarchy = iHierarchy.getMemberAccessHierarchy();
            }

            if (lHierarchy != null)
            {
                lRootNodes = lHierarchy.getNodes(0);

                if (lRootNodes != null)
                {
                    li = lRootNodes.unmodifiableIterator();

                    if (li != null)
                    {
                        while (li.hasNext())
                        {
                            lRootNode = (INode)li.next();

                            lRootNodeNode = new TreeNodeAdv();
                            lRootNodeNode.Text = CrBicsTextHelper.GetText(this.mKeyTextDisplay, lRootNode);
                            lRootNodeNode.Tag = lRootNode;

                            if (iHierarchyNode != null)
                            {
                                iHierarchyNode.Nodes.Add(lRootNodeNode);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Dispatches on the runtime type of the node's object to the matching private overload or
        /// helper. IQvStructure is tested before IQvCharacteristic, so a structure that also
        /// implements IQvCharacteristic takes the structure branch. The base implementation always
        /// runs afterwards, whichever branch matched.
        /// </summary>
        protected override void DisplayChildNodes(
            TreeNodeAdv iNode,
            object iBICSObject)
        {
            if (iBICSObject is IQvStructure)
            {
                IQvStructure lStructure = (IQvStructure)iBICSObject;
                this.DisplayChildNodes(iNode, lStructure);
            }

            else if (iBICSObject is CrQvCharacteristicValues)
            {
                CrQvCharacteristicValues lValues = (CrQvCharacteristicValues)iBICSObject;
                this.DisplayChildNodes(iNode, lValues);
            }

            else if (iBICSObject is CrQvCharacteristicAttributes)
            {
                CrQvCharacteristicAttributes lAttributes = (CrQvCharacteristicAttributes)iBICSObject;
                this.DisplayChildNodes(iNode, lAttributes);
            }

            else if (iBICSObject is CrMdHierarchies)
            {
                CrMdHierarchies lHierarchies = (CrMdHierarchies)iBICSObject;
                this.DisplayChildNodes(iNode, lHierarchies);
            }

            else if (iBICSObject is CrQvCharacteristicMembers)
            {
                CrQvCharacteristicMembers lMembers = (CrQvCharacteristicMembers)iBICSObject;
                this.DisplayChildNodes(iNode, lMembers);
            }

            else if (iBICSObject is IQvCharacteristic)
            {
                IQvCharacteristic lCharacteristic = (IQvCharacteristic)iBICSObject;
                this.DisplayCharacteristicChildren(iNode, lCharacteristic);
            }

            else if (iBICSObject is INode)
            {
                INode lHierarchyNode = (INode)iBICSObject;
                this.DisplayLevelMembers(iNode, lHierarchyNode);
            }

            // The base call runs even when no branch matched, for example for CnLoading or
            // attribute objects.
            base.DisplayChildNodes(iNode, iBICSObject);
        }

        /// <summary>
        /// Only key-figure structures get children this way: hierarchy levels when a hierarchy is
        /// assigned, otherwise the member list.
        /// </summary>
        private void DisplayChildNodes(TreeNodeAdv iNode, IQvStructure iStructure)
        {
            if ((iStructure != null) && (iStructure.containsKeyfigures()))
            {
                if (iStructure.isHierarchyAssigned())
                {
                    this.DisplayLevelMembers(iNode, (IQvCharacteristic)iStructure);
                }
                else
                {
                    this.DisplayMembers(iNode, iStructure);
                }
            }
        }

        /// <summary>
        /// Both wrapper levels are null-checked before the members of the wrapped characteristic
        /// are listed.
        /// </summary>
        private void DisplayChildNodes(TreeNodeAdv iNode, CrQvCharacteristicValues iCharacteristicValues)
        {
            if ((iCharacteristicValues != null) && (iCharacteristicValues.Characteristic != null) && (iCharacteristicValues.Characteristic.Characteristic != null))
            {
                this.DisplayMembers(iNode, iCharacteristicValues.Characteristic.Characteristic);
            }
        }

        /// <summary>
        /// Only the outer wrapper is checked. A null inner characteristic still reaches
        /// DisplayAttributes, which then adds nothing.
        /// </summary>
        private void DisplayChildNodes(TreeNodeAdv iNode, CrQvCharacteristicAttributes iCharacteristicAttributes)
        {
            if ((iCharacteristicAttributes != null) && (iCharacteristicAttributes.Characteristic != null))
            {
                this.DisplayAttributes(iNode, iCharacteristicAttributes.Characteristic.Characteristic);
            }
        }

        /// <summary>
        /// Each wrapper level is checked in turn; any null stops quietly without touching the node.
        /// </summary>
        private void DisplayChildNodes(TreeNodeAdv iNode, CrMdHierarchies iMdHierarchies)
        {
            if (iNode == null)
            {
                return;
            }

            if (iMdHierarchies == null)
            {
                return;
            }

            if (iMdHierarchies.Characteristic == null)
            {
                return;
            }

            if (iMdHierarchies.Characteristic.Characteristic == null)
            {
                return;
            }

            this.DisplayHierarchies(iNode, iMdHierarchies.Characteristic.Characteristic);
        }

        /// <summary>
        /// Same checks as the hierarchies overload, then the members of the wrapped characteristic
        /// are listed under the members folder.
        /// </summary>
        private void DisplayChildNodes(TreeNodeAdv iNode, CrQvCharacteristicMembers iCharacteristicMembers)
        {
            if (iNode == null)
            {
                return;
            }

            if (iCharacteristicMembers == null)
            {
                return;
            }

            if (iCharacteristicMembers.Characteristic == null)
            {
                return;
            }

            if (iCharacteristicMembers.Characteristic.Characteristic == null)
            {
                return;
            }

            this.DisplayMembers(iNode, iCharacteristicMembers.Characteristic.Characteristic);
        }

        /// <summary>
        /// Applies the class-specific style for the Tag type, then lets the base add its own
        /// styles. Each helper first resets the style it manages, so a node that no longer
        /// qualifies loses that style on the next update.
        /// </summary>
        protected override void UpdateNodeStyles(TreeNodeAdv iNode)
        {
            if (iNode == null)
            {
                return;
            }

            if (iNode.Tag is IMdHierarchy)
            {
                this.UpdateNodeStyleAssignedHierarchy(iNode);
            }
            else if (iNode.Tag is IQvAttribute)
            {
                this.UpdateNodeStyleAssignedAttribute(iNode);
            }
            else if (iNode.Tag is IQvCharacteristic)
            {
                this.UpdateNodeStyleNoPresentation(iNode);
                this.UpdateNodeStyleUsedDimension(iNode);
            }

            // The base runs last, even for tags that matched none of the branches above.
            base.UpdateNodeStyles(iNode);
        }

        /// <summary>
        /// Update the node style "NoPresentation" (a red "T" in the node icon) under the following conditions:
        ///   - The presentation type is missing for the Iqvcharacteristic.
        /// </summary>
        private void UpdateNodeStyleNoPresentation(TreeNodeAdv iNode)
        {
            // Marks characteristic nodes that have no result-set presentation with
            // pNodeStyleNoMemberPresentation.
            if (iNode == null)
            {
                return;
            }

            //initialize node style to standard style
            if (iNode.BaseStyle == pNodeStyleNoMemberPresentation)
            {
                // Only the style this method manages is reset, so a style set by another updater
                // stays. RecalculateAllDimensions resizes the node after each style change.
                iNode.ResetBaseStyle();
                iNode.RecalculateAllDimensions();
            }

            IQvCharacteristic lCharacteristic = iNode.Tag as IQvCharacteristic;

            if (lCharacteristic == null)
            {
                return;
            }

            IUnmodifiableList lPresentations = lCharacteristic.getResultSetPresentations();
            // An empty presentation list sets the style; one or more presentations leave the node
            // with its reset style.
            if (lPresentations.size() == 0)
            {
                iNode.BaseStyle = pNodeStyleNoMemberPresentation;
                iNode.RecalculateAllDimensions();
            }
        }

        /// <summary> 
        /// Update the node style "pNodeStyleUsedDimension" under the following conditions:
        ///   - The display attribute "SelectionState" is supported for the IQvCharacteristic.
        ///   - The selection state is not empty for the IQvCharacteristic.
        ///   - The Iqvcharacteristic is on the free axis, and an filter (via header context menu) is applied. 
        ///     The filter has a global cache entry under the key "dramevel.ip.bi.bics.office.navigation.filter".
        /// </summary>
        private void UpdateNodeStyleUsedDimension(TreeNodeAdv iNode)
        {
            // UpdateNodeStyles calls this only for IQvCharacteristic tags, so lCharacteristic is
            // non-null on that path.
            if (iNode == null)
            {
                return;
            }

            // Removing the style first means a dimension that lost its selection or filter returns
            // to normal on this pass.
            if (iNode.BaseStyle == pNodeStyleUsedDimension)
            {
                iNode.ResetBaseStyle();
                iNode.RecalculateAllDimensions();
            }

            // Structure nodes never get the used-dimension style.
            if (iNode.Tag is IQvStructure)
            {
                return;
            }

            IQvCharacteristic lCharacteristic = iNode.Tag as IQvCharacteristic;
            // Characteristics without selection-state support keep the default style.
            if (lCharacteristic != null && lCharacteristic.supportsSelectionState() == false)
            {
                return;
            }

            bool lHasStyleUsedDimension = false;
            IQvAxis lAxis = lCharacteristic != null ? lCharacteristic.getAxis() : null;

            // A characteristic on any axis other than the free axis always counts as used. One on
            // the free axis counts only with a non-empty selection state or a navigation filter
            // entry for it. For example, a characteristic in the rows is styled, while a free one
            // without selection or filter is not.
            if (lAxis != null && lAxis.getAxisName().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE))
            {
                IModifiableList lComponents = lCharacteristic.getSelectionState() != null ? lCharacteristic.getSelectionState().getComponents() : null;
                if ((lComponents != null) && (!lComponents.isEmpty())) //selection state is available
                {
                    lHasStyleUsedDimension = true;
                }

                if (!lHasStyleUsedDimension)
                {
                    // The filter lookup reads the axis's navigation filter custom parameters, and
                    // CrFilter.ExistsParameter decides whether this characteristic has an entry
                    // there.
                    IParameterList lParameterList = lAxis != null ? lAxis.getCustomParameters("dramevel.ip.bi.bics.office.navigation.filter") : null;
                    if (CrFilter.ExistsParameter(lParameterList, lCharacteristic) == true)
                    {
                        lHasStyleUsedDimension = true;
                    }
                }
            }
            else
            {
                lHasStyleUsedDimension = true;
            }

            if (lHasStyleUsedDimension)
            {
                iNode.BaseStyle = pNodeStyleUsedDimension;
                iNode.RecalculateAllDimensions();
            }
        }

        /// <summary>
        /// Gives an attribute node pNodeStyleAssignedMdHierarchy when its adapter reports it as
        /// assigned. The adapter is built against the characteristic of the parent
        /// CrQvCharacteristicAttributes folder, so an attribute node under any other parent keeps
        /// the default style.
        /// </summary>
        private void UpdateNodeStyleAssignedAttribute(TreeNodeAdv iNode)
        {
            if (iNode == null)
            {
                return;
            }

            // initialize node style
            if (iNode.BaseStyle == pNodeStyleAssignedMdHierarchy)
            {
                iNode.ResetBaseStyle();
                iNode.RecalculateAllDimensions();
            }

            IQvAttribute lNodeAttribute = iNode.Tag as IQvAttribute;

            if (lNodeAttribute == null)
            {
                return;
            }

            // The parent folder supplies the characteristic context; a detached node, or one under
            // a different folder type, ends the method.
            TreeNodeAdv lParentNode = iNode.Parent;
            if (lParentNode == null)
            {
                return;
            }

            CrQvCharacteristicAttributes lCrCharacteristicAttributes = lParentNode.Tag as CrQvCharacteristicAttributes;
            if (lCrCharacteristicAttributes == null)
            {
                return;
            }

            CrQvCharacteristic lCrCharacteristic = lCrCharacteristicAttributes.Characteristic;
            if (lCrCharacteristic == null)
            {
                return;
            }

            CrQvAttribute lCrAttribute = CnSession.Instance.BicsFactory.createModelAdapter(lNodeAttribute, lCrCharacteristic) as CrQvAttribute;
            if (lCrAttribute == null)
            {
                return;
            }

            // CrQvAttribute.IsAssigned decides; only an assigned attribute gets the style.
            if (!CrQvAttribute.IsAssigned(lCrAttribute))
            {
                return;
            }

            iNode.BaseStyle = pNodeStyleAssignedMdHierarchy;
            iNode.RecalculateAllDimensions();
        }

        /// <summary>
        /// Marks the hierarchy node that is active for its characteristic. Only nodes directly
        /// under a CrMdHierarchies folder qualify, because the folder supplies the
        /// CrQvCharacteristic used to build the adapter.
        /// </summary>
        private void UpdateNodeStyleAssignedHierarchy(TreeNodeAdv iNode)
        {
            if (iNode == null)
            {
                return;
            }

            // initialize node style
            if (iNode.BaseStyle == pNodeStyleAssignedMdHierarchy)
            {
                iNode.ResetBaseStyle();
                iNode.RecalculateAllDimensions();
            }

            IMdHierarchy lNodeHierarchy = iNode.Tag as IMdHierarchy;

            if (lNodeHierarchy == null)
            {
                return;
            }

            TreeNodeAdv lParentNode = iNode.Parent;
            if (lParentNode == null)
            {
                return;
            }

            CrMdHierarchies lCrMdHierarchies = lParentNode.Tag as CrMdHierarchies;
            if (lCrMdHierarchies == null)
            {
                return;
            }

            CrQvCharacteristic lCrCharacteristic = lCrMdHierarchies.Characteristic;
            if (lCrCharacteristic == null)
            {
                return;
            }

            // The adapter is created through this control's BicsFactory with the characteristic
            // adapter as parent; a null result leaves the default style.
            CrMdHierarchy lCrHierarchy = this.BicsFactory.createModelAdapter(lNodeHierarchy, lCrCharacteristic) as CrMdHierarchy;
            if (lCrHierarchy == null)
            {
                return;
            }

            IQvCharacteristic lCharacteristic = lCrCharacteristic.Characteristic;

            // change from IMdHierarchy to IHierarchy if the IMdHierarchy is transient 
            if (lNodeHierarchy.isTransient() && lCharacteristic.isHierarchyAssigned() && lCharacteristic.getHierarchy().isTransient())
            {
                // When the node's hierarchy and the assigned hierarchy are both transient, the
                // node's Tag is replaced by the assigned IHierarchy and the style is applied
                // without the active-hierarchy check.
                iNode.Tag = lCharacteristic.getHierarchy();
            }

            else
            {
                // In every other case the style is applied only when
                // CrMdHierarchy.IsActiveHierarchy confirms this hierarchy is active.
                if (!CrMdHierarchy.IsActiveHierarchy(lCrHierarchy, out lCharacteristic))
                {
                    return;
                }
            }

            iNode.BaseStyle = pNodeStyleAssignedMdHierarchy;
            iNode.RecalculateAllDimensions();
        }

        #region Drag and Drop

        /// <summary>
        ///     the mouse cursor is reset to the default windows setting, 
        ///     because the image for the document is not good enough
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event parameter</param>
        protected override void _OnDragOver(object sender, DragEventArgs e)
        {
            base._OnDragOver(sender, e);

            // The cursor is replaced only when the base allowed a drop effect and a command
            // processor exists. The new cursor is built from the CharDrag_remove resource bytes.
            if (this.CommandProcessor != null && e.Effect != DragDropEffects.None)
            {
                this.CommandProcessor.CommandManager.CurrentCursor = new Cursor(new MemoryStream(BiControls.Properties.Resources.CharDrag_remove));
            }
        }

        /// <summary>
        /// Returns None for a null paste info or a drag whose first source view is a
        /// CnNavigationPaneView of this same tree. For any other drag, the target context is
        /// rewritten to one view that points at pEmptyDragDropTarget, which also becomes the drop
        /// target. Every drop here is then handled as a drop onto that target before the base
        /// computes the effect.
        /// </summary>
        protected override DragDropEffects CalculateDragDropEffects(CoPasteInfo iPasteInfo)
        {
            CnNavigationPaneView lSourceView = null;
            DragDropEffects lDragDropEffects = DragDropEffects.None;

            // only determine if drop at another container is allowed
            if (iPasteInfo != null)
            {
                // Only the first source view is checked, and only when it is a
                // CnNavigationPaneView.
                if ((iPasteInfo.SourceContext != null) &&
                    (iPasteInfo.SourceContext.Views != null) &&
                    (iPasteInfo.SourceContext.Views.Count > 0) &&
                    (iPasteInfo.SourceContext.Views[0] is CnNavigationPaneView))
                {
                    lSourceView = (CnNavigationPaneView)iPasteInfo.SourceContext.Views[0];
                    if (lSourceView.Tree == this.ID)
                    {
                        return lDragDropEffects;
                    }
                }

                // Without a target context, the paste info is left as it is and goes straight to
                // the base calculation.
                if (iPasteInfo.TargetContext != null)
                {
                    lSourceView = new CnNavigationPaneView();
                    lSourceView.ModelObject = (ICoModel)this.pEmptyDragDropTarget;
                    // The tree ID stored here is what the self-drop check above compares with when
                    // this tree is the drag source.
                    lSourceView.Tree = this.ID;

                    // Any target views already present are replaced, so the base sees exactly one
                    // view.
                    iPasteInfo.TargetContext.Views.Clear();
                    iPasteInfo.TargetContext.Views.Add(lSourceView);
                    iPasteInfo.DropTarget = (ICoModelPasteable)this.pEmptyDragDropTarget;
                }

                // The base computes the effect from the rewritten paste info, so the result
                // describes a drop onto pEmptyDragDropTarget.
                lDragDropEffects = base.CalculateDragDropEffects(iPasteInfo);
            }

            return lDragDropEffects;
        }

        #endregion

        #region ICoProcessingAware implementation

        /// <summary>
        /// Reacts only to commands from its own CommandProcessor. For each finished fetch command
        /// it requests a redraw and moves the command's characteristic from the loading list to the
        /// loaded list. The Contains checks keep each list free of duplicates, and other command
        /// types are ignored.
        /// </summary>
        public override void ProcessingFinished(object iSender,
                                                CoProcessingFinishedEventArgs iEventArgs)
        {
            //
            // ignore all other command processors
            //
            if (iSender == this.CommandProcessor && iEventArgs != null)
            {
                // The members, attributes and hierarchies branches match the three commands
                // GetValues issues and update the matching pair of lists.
                if (iEventArgs.Command is CrCommandGetMembers)
                {
                    RedrawNecessary = true;
                    CrCommandGetMembers lCommand = (CrCommandGetMembers)iEventArgs.Command;
                    if (mValuesLoading.Contains(lCommand.Characteristic))
                    {
                        mValuesLoading.Remove(lCommand.Characteristic);
                    }
                    if (!mValuesLoaded.Contains(lCommand.Characteristic))
                    {
                        mValuesLoaded.Add(lCommand.Characteristic);
                    }
                }
                else if (iEventArgs.Command is CrCommandGetAttributes)
                {
                    RedrawNecessary = true;
                    CrCommandGetAttributes lCommand = (CrCommandGetAttributes)iEventArgs.Command;
                    if (mAttributesLoading.Contains(lCommand.Characteristic))
                    {
                        mAttributesLoading.Remove(lCommand.Characteristic);
                    }
                    if (!mAttributesLoaded.Contains(lCommand.Characteristic))
                    {
                        mAttributesLoaded.Add(lCommand.Characteristic);
                    }
                }
                else if (iEventArgs.Command is CrCommandGetHierarchies)
                {
                    RedrawNecessary = true;
                    CrCommandGetHierarchies lCommand = (CrCommandGetHierarchies)iEventArgs.Command;
                    if (mHierarchiesLoading.Contains(lCommand.Characteristic))
                    {
                        mHierarchiesLoading.Remove(lCommand.Characteristic);
                    }
                    if (!mHierarchiesLoaded.Contains(lCommand.Characteristic))
                    {
                        mHierarchiesLoaded.Add(lCommand.Characteristic);
                    }
                }
            }
        }

        #endregion // ICoProcessingAware implementation

        #region ICoModelAdapter implementation

        /// <summary>
        /// Maps a node's object to an ICoModel. CrAvailables and the folder wrappers are their own
        /// adapters, CnLoading placeholders get null, and anything else goes to the base.
        /// IMdHierarchy is the exception: it needs its characteristic's adapter as parent, which is
        /// found by locating the characteristic's node in the tree.
        /// </summary>
        protected override ICoModel CreateModelAdapter(object bicsObject,
                                                       object semanticParent)
        {
            ICoModel lModelAdapter = null;
            CrAvailables lAvailables;

            // CrAvailables is both the bics object and its own adapter, so it is returned
            // unchanged.
            if ((lAvailables = bicsObject as CrAvailables) != null)
            {
                lModelAdapter = lAvailables;
            }

            else if (bicsObject is IMdHierarchy)
            {
                IMdHierarchy lMdHierarchy = (IMdHierarchy)bicsObject;
                IMdCharacteristic lMdCharacteristic = lMdHierarchy.getMdCharacteristic();
                if (lMdCharacteristic != null)
                {
                    //get data source text or key
                    string lDsText = "";
                    string lDsName = "";

                    // The path prefix follows DisplayTree: when the data-source node is the root,
                    // paths start with its text plus PathSeparator.
                    if (this.mShowDataSourceAsRootNode)
                    {
                        lDsText = this.DataSourceText;
                        lDsName = this.DataSourceText.UrlEncode();

                        if (String.IsNullOrEmpty(lDsText))
                        {
                            lDsText = this.HeaderText;
                        }

                        if (String.IsNullOrEmpty(lDsName))
                        {
                            lDsName = this.HeaderText.UrlEncode();
                        }

                        // With DataSourceText "Sales" and a PathSeparator of "\", the text path
                        // starts with "Sales\" and the name path with the URL-encoded form of
                        // "Sales" followed by "\".
                        lDsText += this.pTree.PathSeparator;
                        lDsName += this.pTree.PathSeparator;
                    }

                    string lDimName = "";
                    string lCharNameText = "";
                    string lCharNameName = "";
                    // In grouped mode characteristic nodes sit below dimension nodes, so the
                    // dimension label becomes part of both paths.
                    if (ShowGroupedDimensions)
                    {
                        IMdDimension lMdDimension = lMdCharacteristic.getMdDimension();
                        if (lMdDimension != null)
                        {
                            string lDimensionName = CrBicsTextHelper.GetText(mKeyTextDisplay, lMdDimension);
                            // For plain Text or Key display, the label is looked up again in
                            // GetSortedDimensions to get the same suffix
                            // DisplayGroupedCharacteristics gave the node, such as "Time1" for the
                            // second dimension labelled "Time".
                            if ((mKeyTextDisplay.Equals(CoeKeyTextDisplay.Text))
                                || (mKeyTextDisplay.Equals(CoeKeyTextDisplay.Key))
                                )
                            {
                                SortedList<string, IMdDimension> lSortedDimensions = this.GetSortedDimensions();
                                if (lSortedDimensions.ContainsValue(lMdDimension))
                                {
                                    foreach (KeyValuePair<string, IMdDimension> lItem in lSortedDimensions)
                                    {
                                        if (lItem.Value.Equals(lMdDimension))
                                        {
                                            lDimensionName = lItem.Key;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (String.IsNullOrEmpty(lDimensionName))
                            {
                                lDimensionName = lMdDimension.getName();
                            }

                            // lDimName builds the URL-encoded path and lCharNameName the plain
                            // text path; GetNodeFromPaths receives both.
                            lDimName = lDimensionName.UrlEncode() + this.pTree.PathSeparator;
                            lCharNameName = lDimensionName + this.pTree.PathSeparator;
                        }
                    }

                    // The characteristic label completes both paths. With the prefix above, the
                    // text path becomes "Sales\Time1\" followed by the characteristic text.
                    lCharNameName += CrBicsTextHelper.GetText(this.mKeyTextDisplay, lMdCharacteristic);
                    lDimName += CrBicsTextHelper.GetText(this.mKeyTextDisplay, lMdCharacteristic).UrlEncode();

                    TreeNodeAdv lCharacteristicNode = this.pTree.GetNodeFromPaths(lDsText + lCharNameName, lDsName + lDimName);

                    // If no node matches, the technical name of the characteristic is tried, and
                    // this retry leaves out the dimension segment in both paths.
                    if (lCharacteristicNode == null)
                    {
                        lCharNameName = lMdCharacteristic.getName();
                        lDimName = lMdCharacteristic.getName().UrlEncode();
                        lCharacteristicNode = this.pTree.GetNodeFromPaths(lDsText + lCharNameName, lDsName + lDimName);
                    }

                    if (lCharacteristicNode != null)
                    {
                        // The recursive call builds the characteristic adapter from the found
                        // node's Tag, with MaQueryView as semantic parent. That adapter becomes
                        // the parent of the hierarchy adapter. If no node is found, the result
                        // stays null.
                        ICoModel lCharacteristicModelAdapter = this.CreateModelAdapter(
                            lCharacteristicNode.Tag,
                            this.MaQueryView);

                        if (lCharacteristicModelAdapter != null)
                        {
                            lModelAdapter = this.BicsFactory.createModelAdapter(
                                lMdHierarchy,
                                lCharacteristicModelAdapter);
                        }
                    }
                }
            }

            else if (bicsObject is CrQvCharacteristicValues ||
                     bicsObject is CrQvCharacteristicAttributes ||
                     bicsObject is CrQvCharacteristicMembers ||
                     bicsObject is CrMdHierarchies)
            {
                // These wrappers already implement ICoModel and are returned as their own
                // adapters.
                lModelAdapter = (ICoModel)bicsObject;
            }

            else if (!(bicsObject is CnLoading))
            {
                // CnLoading placeholders fall through all branches, so CreateModelAdapter returns
                // null for them.
                lModelAdapter = base.CreateModelAdapter(bicsObject, semanticParent);
            }

            return lModelAdapter;
        }
        #endregion // ICoModelAdapter implementation

        /// <summary>
        /// Requests the content behind a node through the command processor, or displays it at once
        /// when that characteristic is already loaded. A characteristic already in a loading list
        /// is skipped, so expanding twice during a fetch issues a single command. Structures and
        /// values folders use the members command; attribute and hierarchy folders use their own
        /// commands.
        /// </summary>
        protected override void GetValues(TreeNodeAdv iNode, object iBICSObject)
        {
            CrCommandGetMembers lCrCommandGetMembers = null;
            CrCommandGetAttributes lCrCommandGetAttributes = null;
            CrCommandGetHierarchies lCrCommandGetHierarchies = null;

            if (iBICSObject is IQvStructure)
            {
                ICharacteristic lCharacteristic = (ICharacteristic)iBICSObject;

                // For structures the loaded case calls base.DisplayChildNodes directly, while the
                // wrapper branches below call this class's private overloads.
                if (mValuesLoaded.Contains(lCharacteristic))
                {
                    base.DisplayChildNodes(iNode, iBICSObject);
                    return;
                }

                // The characteristic is marked as loading before the command runs;
                // ProcessingFinished removes it and adds it to the loaded list.
                if (!mValuesLoading.Contains(lCharacteristic))
                {
                    this.mValuesLoading.Add((ICharacteristic)iBICSObject);

                    // retrieve the members command from the command processor
                    lCrCommandGetMembers =
                        (CrCommandGetMembers)this.CommandProcessor.GetCommand(
                            "dramevel.ip.bi.pioneer.excel.commands.getMembers");

                    // set the characteristic attribute 
                    lCrCommandGetMembers.Characteristic = lCharacteristic;

                    // When fetching is limited, the command gets the same mLimitValuesFetched that
                    // DisplayMembers uses.
                    if (mValuesFetchedLimited)
                    {
                        lCrCommandGetMembers.Limit = mLimitValuesFetched;
                    }

                    // execute the command
                    this.CommandProcessor.DoExecuteCommand(lCrCommandGetMembers);
                }
            }
            else if (iBICSObject is CrQvCharacteristicValues)
            {
                ICharacteristic lCharacteristic = null;
                CrQvCharacteristicValues lCrQvCharacteristicValues = null;
                CrQvCharacteristic lCharacteristicModel = null;

                lCrQvCharacteristicValues = (CrQvCharacteristicValues)iBICSObject;
                lCharacteristicModel = lCrQvCharacteristicValues.Characteristic;

                if (lCharacteristicModel != null)
                {
                    lCharacteristic = lCharacteristicModel.Characteristic;

                    if (lCharacteristic != null)
                    {
                        // A values folder whose characteristic is already loaded is filled from
                        // the loaded data, without a new members command.
                        if (mValuesLoaded.Contains(lCharacteristic))
                        {
                            DisplayChildNodes(iNode, lCrQvCharacteristicValues);
                            return;
                        }

                        if (!mValuesLoading.Contains(lCharacteristic))
                        {
                            this.mValuesLoading.Add(lCharacteristic);

                            // retrieve the members command from the command processor
                            lCrCommandGetMembers =
                                (CrCommandGetMembers)this.CommandProcessor.GetCommand(
                                    "dramevel.ip.bi.pioneer.excel.commands.getMembers");

                            // set the characteristic attribute 
                            lCrCommandGetMembers.Characteristic = lCharacteristic;

                            if (mValuesFetchedLimited)
                            {
                                lCrCommandGetMembers.Limit = mLimitValuesFetched;
                            }

                            // execute the command
                            this.CommandProcessor.DoExecuteCommand(lCrCommandGetMembers);
                        }
                    }
                }
            }

            else if (iBICSObject is CrQvCharacteristicAttributes)
            {
                CrQvCharacteristic lCharacteristicModel = null;
                ICharacteristic lCharacteristic = null;
                CrQvCharacteristicAttributes lCrQvCharacteristicAttributes = null;

                lCrQvCharacteristicAttributes = (CrQvCharacteristicAttributes)iBICSObject;
                lCharacteristicModel = lCrQvCharacteristicAttributes.Characteristic;

                if (lCharacteristicModel != null)
                {
                    lCharacteristic = lCharacteristicModel.Characteristic;

                    // Attribute state lives in its own lists, so an earlier members fetch does not
                    // count as loaded attributes.
                    if (mAttributesLoaded.Contains(lCharacteristic))
                    {
                        DisplayChildNodes(iNode, lCrQvCharacteristicAttributes);
                        return;
                    }

                    if (!mAttributesLoading.Contains(lCharacteristic))
                    {
                        this.mAttributesLoading.Add(lCharacteristic);

                        // retrieve the attributes command from the command processor
                        lCrCommandGetAttributes =
                            (CrCommandGetAttributes)this.CommandProcessor.GetCommand(
                                "dramevel.ip.bi.pioneer.excel.commands.getAttributes");

                        // set the characteristic attribute 
                        lCrCommandGetAttributes.Characteristic = lCharacteristic;

                        // execute the command
                        this.CommandProcessor.DoExecuteCommand(lCrCommandGetAttributes);
                    }
                }
            }

            else if (iBICSObject is CrMdHierarchies)
            {
                CrQvCharacteristic lCharacteristicModel = null;
                ICharacteristic lCharacteristic = null;
                CrMdHierarchies lCrMdHierarchies = null;

                lCrMdHierarchies = (CrMdHierarchies)iBICSObject;
                lCharacteristicModel = lCrMdHierarchies.Characteristic;

                if (lCharacteristicModel != null)
                {
                    lCharacteristic = lCharacteristicModel.Characteristic;

                    // Hierarchies follow the same pattern: show them if the characteristic is
                    // already loaded, otherwise start one CrCommandGetHierarchies unless one is
                    // pending.
                    if (mHierarchiesLoaded.Contains(lCharacteristic))
                    {
                        DisplayChildNodes(iNode, lCrMdHierarchies);
                        return;
                    }

                    if (!mHierarchiesLoading.Contains(lCharacteristic))
                    {
                        this.mHierarchiesLoading.Add(lCharacteristic);

                        // retrieve the hierarchies command from the command processor
                        lCrCommandGetHierarchies =
                            (CrCommandGetHierarchies)this.CommandProcessor.GetCommand(
                                "dramevel.ip.bi.pioneer.excel.commands.getHierarchies");

                        // set the characteristic attribute 
                        lCrCommandGetHierarchies.Characteristic = lCharacteristic;

                        // execute the command
                        this.CommandProcessor.DoExecuteCommand(lCrCommandGetHierarchies);
                    }
                }
            }
        }

        #region tree events

        /// <summary>
        /// Paints separator nodes itself. It blanks the icon area and the text area with the tree
        /// background, then draws a one-pixel line across the middle of the text area in ForeColor
        /// at alpha 64 of 255. Setting HandledText suppresses the default text drawing.
        /// </summary>
        private void pTree_AfterNodePaint(object sender, TreeNodeAdvPaintEventArgs e)
        {
            Rectangle lRect = Rectangle.Empty;
            BrushInfo lBackBrush = null;

            // paint seperator
            if (e.Node is CnSeparatorNode)
            {
                // The index is looked up among top-level nodes only; it decides where the cleared
                // band starts and whether a line is drawn.
                int lIndex = this.pTree.Nodes.IndexOf(e.Node);
                int lY = e.Node.Bounds.Y;
                int lHeight = e.Node.Bounds.Height;

                // When a node follows the separator, the cleared band is stretched. With a
                // previous node it starts at that node's bottom if it has children, otherwise at
                // its top; for the first node it starts at the top of the tree.
                if (this.pTree.Nodes.Count > lIndex + 1)
                {
                    if (lIndex > 0)
                    {
                        TreeNodeAdv lPrevNode = this.pTree.Nodes[lIndex - 1];

                        if (lPrevNode.HasChildren)
                        {
                            lY = lPrevNode.Bounds.Bottom;
                        }
                        else
                        {
                            lY = lPrevNode.Bounds.Top;
                        }

                        lHeight = e.Node.Bounds.Bottom - lPrevNode.Bounds.Top;
                    }
                    else
                    {
                        lY = 0;
                        lHeight = e.Node.Bounds.Bottom;
                    }
                }

                // Filling with the tree background hides whatever default painting the separator
                // received before the line is drawn.
                lBackBrush = new BrushInfo(this.pTree.BackColor);

                // The first rectangle covers the icon column and is widened by 3 pixels above and
                // below the computed band.
                lRect = new Rectangle(e.Node.LeftImagesX, lY - 3, e.Node.TextBounds.X - e.Node.Bounds.X, lHeight + 6);

                BrushPaint.FillRectangle(e.Graphics, lRect, lBackBrush);

                lRect = new Rectangle(e.Node.TextBounds.X, e.Node.TextBounds.Y, e.Node.TextBounds.Width, e.Node.TextBounds.Height);

                BrushPaint.FillRectangle(e.Graphics, lRect, lBackBrush);

                // The divider line is drawn only when the separator has a previous top-level node.
                if (lIndex > 0)
                {
                    lBackBrush = new BrushInfo(Color.FromArgb(64, this.ForeColor));

                    lRect = new Rectangle(e.Node.TextBounds.X, e.Node.TextBounds.Y + e.Node.TextBounds.Height / 2, e.Node.Bounds.Width - (e.Node.TextBounds.X + e.Node.TextBounds.X + e.Node.Bounds.X), 1);

                    BrushPaint.FillRectangle(e.Graphics, lRect, lBackBrush);
                }

                // Marks the text as painted so the tree skips its own text drawing for this node.
                e.HandledText = true;
            }
        }

        /// <summary>
        /// Cleans up the selection before the base reacts: separators are removed first, then a
        /// selection of mixed node types is narrowed.
        /// </summary>
        public override void OnAfterSelect(object sender, EventArgs e)
        {
            this.RemoveSeparatorNodes();
            this.RemoveNodesNotMatchingTypeIfMixedSelection();
            base.OnAfterSelect(sender, e);
        }

        /// <summary>
        /// Separators carry no model object, so they are taken out of the multi-selection.
        /// </summary>
        private void RemoveSeparatorNodes()
        {
            TreeNodeAdv lNode = null;

            // remove seperator node from selection
            for (int i = 0; i < this.pTree.SelectedNodes.Count; i++)
            {
                lNode = this.pTree.SelectedNodes[i];

                if (lNode is CnSeparatorNode)
                {
                    this.pTree.SelectedNodes.Remove(lNode);
                    // Stepping the index back after a removal makes sure the node that moved into
                    // slot i is checked too.
                    i--;
                }
            }
        }

        /// <summary>
        /// Does nothing with fewer than two selected nodes. Otherwise it keeps only nodes whose Tag
        /// has exactly the runtime type of the first selected node's Tag, so a subclass counts as a
        /// different type. The kept nodes are cleared and re-added through SelectedNodesAdd.
        /// </summary>
        private void RemoveNodesNotMatchingTypeIfMixedSelection()
        {
            if (this.pTree.SelectedNodes.Count < 2)
            {
                return;
            }

            List<TreeNodeAdv> lSelectedNodes = new List<TreeNodeAdv>();
            TreeNodeAdv lFirstSelectedNode = this.pTree.SelectedNodes[0];
            // GetType is called on the Tag of each selected node, so every selected node must
            // carry a non-null Tag.
            Type lSelectedType = lFirstSelectedNode.Tag.GetType();
            lSelectedNodes.Add(lFirstSelectedNode);

            // If the first node allows only single selection, the selection shrinks to that node
            // and it becomes the active node.
            if (IsOnlySingleSelectionAllowed(lFirstSelectedNode))
            {
                //select only this node
                this.pTree.SelectedNodes.Clear();
                this.SelectedNodesAdd(lFirstSelectedNode);
                this.pTree.ActiveNode = lFirstSelectedNode;
                return;
            }

            for (int i = 1; i < this.pTree.SelectedNodes.Count; i++)
            {
                TreeNodeAdv lSelectedNode = this.pTree.SelectedNodes[i];
                if (lSelectedType == lSelectedNode.Tag.GetType())
                {
                    lSelectedNodes.Add(lSelectedNode);
                }
            }

            //remove all selected nodes
            this.pTree.SelectedNodes.Clear();

            //add allowed nodes again (so ULV will be notified)
            foreach (TreeNodeAdv lNode in lSelectedNodes)
            {
                // Nodes are re-added in their original order, starting with the first selected
                // node.
                this.SelectedNodesAdd(lNode);
            }
        }

        /// <summary>
        /// When the active node is a separator, the arrow keys move on to the next selectable node
        /// in that direction, select it and make it active. With Shift, the selectable node on the
        /// other side is selected as well, so a range selection continues across the separator.
        /// OnAfterSelect is then raised directly.
        /// </summary>
        private void pTree_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.pTree != null && this.pTree.ActiveNode is CnSeparatorNode)
            {
                if (e.KeyCode == Keys.Up)
                {
                    if (this.pTree.ActiveNode.PrevSelectableNode != null)
                    {
                        // The Shift case keeps the node on the far side of the separator in the
                        // selection.
                        if (e.Shift && this.pTree.ActiveNode.NextSelectableNode != null)
                        {
                            this.SelectedNodesAdd(this.pTree.ActiveNode.NextSelectableNode);
                        }
                        this.SelectedNodesAdd(this.pTree.ActiveNode.PrevSelectableNode);
                        this.pTree.ActiveNode = this.pTree.ActiveNode.PrevSelectableNode;
                        this.pTree.ActiveNode.BringIntoView();
                        this.OnAfterSelect(this, EventArgs.Empty);
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (this.pTree.ActiveNode.NextSelectableNode != null)
                    {
                        if (e.Shift && this.pTree.ActiveNode.PrevSelectableNode != null)
                        {
                            this.SelectedNodesAdd(this.pTree.ActiveNode.PrevSelectableNode);
                        }
                        this.SelectedNodesAdd(this.pTree.ActiveNode.NextSelectableNode);
                        this.pTree.ActiveNode = this.pTree.ActiveNode.NextSelectableNode;
                        this.pTree.ActiveNode.BringIntoView();
                        this.OnAfterSelect(this, EventArgs.Empty);
                    }
                }
            }
        }

        #endregion

        #region component designer variables

        /// <summary>
        /// Container that owns the designer-created tooltip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shows the data-source text over the header label; the QueryView setter updates it.
        /// </summary>
        private ToolTip toolTip1;

        #endregion

        #region component designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal; the base class then disposes its
            // own parts.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pTree)).BeginInit();
            this.pPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pTree
            // 
            this.pTree.AccelerateScrolling = Syncfusion.Windows.Forms.AccelerateScrollingBehavior.Both;
            // 
            // pTree.HelpTextControl
            // 
            this.pTree.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pTree.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.pTree.HelpTextControl.Name = "helpText";
            this.pTree.HelpTextControl.Size = new System.Drawing.Size(49, 15);
            this.pTree.HelpTextControl.TabIndex = 0;
            this.pTree.HelpTextControl.Text = "help text";

            this.pTree.OwnerDrawNodes = true;
            this.pTree.OwnerDrawNodesBackground = true;
            this.pTree.ShowRootLines = false;
            // 
            // pTree.ToolTipControl
            // 
            this.pTree.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.pTree.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pTree.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.pTree.ToolTipControl.Name = "toolTip";
            this.pTree.ToolTipControl.Size = new System.Drawing.Size(41, 15);
            this.pTree.ToolTipControl.TabIndex = 1;
            this.pTree.ToolTipControl.Text = "toolTip";
            this.pTree.AfterNodePaint += new Syncfusion.Windows.Forms.Tools.TreeNodeAdvPaintEventHandler(this.pTree_AfterNodePaint);
            this.pTree.BeforeSelect += new Syncfusion.Windows.Forms.Tools.TreeNodeAdvBeforeSelectEventHandler(this.pTree_BeforeSelect);
            this.pTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pTree_KeyDown);
            // 
            // pLabelHeaderText
            // 
            this.pLabelHeaderText.Text = "Data Source";
            this.pLabelHeaderText.AccessibleName = CoLanguageOptions.GetLocalizedText(this.pLabelHeaderText.TextKey, "Data Source");
            // 
            // CnQvTreeControl
            //
            this.pLabelHeaderIcon.ImageListKey = "NavigationPane_DataSource";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.HeaderText = "Data Source";
            this.Name = "CnQvTreeControl";
            ((System.ComponentModel.ISupportInitialize)(this.pTree)).EndInit();
            this.pPanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
