/*
 * Builds a tree of a workbook's structure, grouped either by data provider or by sheet, and turns
 * the user's selection in it into selectable views for the command processor. DisplayTree clears
 * the tree and the model-to-path index, then one of two builders adds a workbook root node and its
 * child nodes; nodes registered through AddNodeToIndices record their model object's path so that
 * Reselect can later find, expand and select the node for a given model object. OnAfterSelect
 * wraps each selected model node in an EaStructurePaneView keyed with a view-type prefix,
 * remembers the selected objects plus a chain of fallback objects, may refresh a single planning
 * object, and then calculates command context. Drag and drop, paste and mouse-down handling are
 * switched off by empty overrides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Tools;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Excel;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using DrameVel.Cof.FrameworkExt.Extensions;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.Configuration;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.ExtensionMethods;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.excel.main;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
  /// <summary>
  /// Tree control that displays Bics structure.
  /// </summary>
  public class EaStructureTreeDpControl : dramevel.ip.bi.pioneer.controls.NavigationPane.CnTreeControl
  {

    /// <summary>
    /// Prefixes that AddViewTypeKey puts in front of view keys, so the same node path yields
    /// different keys in the by-data-provider and by-sheet layouts.
    /// </summary>
    public const string VIEWTYPE_BY_DATAPROVIDER = "DP";
    public const string VIEWTYPE_BY_SHEET = "SHEET";
    private EaModelWbApplication mModelWbApp = null;
    public EaModelWbApplication ModelWbApp { get { return mModelWbApp; } set { mModelWbApp = value; } }
    private EaStructurePane mStructurePane = null;
    /// <summary>
    /// Set only while OnAfterSelect runs a single planning-object refresh, so a selection change
    /// raised during that command does not start a second refresh.
    /// </summary>
    private Boolean mPlanningRefreshInAfterSelectRunning = false;
    /// <summary>
    /// Picks the layout built by DisplayTree and the prefix used by AddViewTypeKey; a change shows
    /// in the tree only after the next DisplayTree.
    /// </summary>
    private Boolean mShowBySheet = false;
    public Boolean ShowBySheet { get { return mShowBySheet; } set { mShowBySheet = value; } }
    public EaStructurePane StructurePane { get { return mStructurePane; } set { mStructurePane = value; } }
    /// <summary>
    /// Maps each model object registered by AddNodeToIndices to its node path. It is null until the
    /// first DisplayTree, and Reselect(list) does nothing until then.
    /// </summary>
    private Dictionary<object, String> mModelObjectToPath = null;
    /// <summary>
    /// Filled by PrepareFddByDp and read by DisplayFddByDp; each data provider maps to the filter
    /// drop-down items that resolve to it.
    /// </summary>
    private Dictionary<ICrDataProvider, List<EaFddItem>> mDpToFddDic = new Dictionary<ICrDataProvider, List<EaFddItem>>();
    /// <summary>
    /// Model objects of the current selection; OnAfterSelect replaces the list, and Reselect(list)
    /// refills it from outside selectables.
    /// </summary>
    private List<object> mSelectedModelObjects = null;
    /// <summary>
    /// Fallback objects taken from the first selected node's preceding siblings and ancestors;
    /// Reselect selects one of them when none of the selected objects can be found.
    /// </summary>
    private List<object> mDeleteSelectionOptions = null;
    /// <summary>
    /// True only while the tree is being cleared, so selection events raised by the clear make
    /// OnAfterSelect skip its work.
    /// </summary>
    private Boolean mIgnoreSelect = false;
    private System.ComponentModel.IContainer components = null;

    public EaStructureTreeDpControl()
    {
      // InitializeComponent runs first because it configures pTree, which the following lines also
      // use.
      InitializeComponent();

      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      // The shared 16x16 image list is the list that the LeftImageIndices set on nodes below index
      // into.
      Tree.LeftImageList = dramevel.ip.bi.pioneer.common.Images.CoSharedImageList.GetImageList(dramevel.ip.bi.pioneer.common.Images.CoSharedImageList.ImageSizesEnum.Image16x16);
    }

    public void Reset()
    {
    }
  

    /// <summary>
    /// Collects the non-null model objects of the given selectables and selects their nodes;
    /// selectables whose ModelObject is null are skipped.
    /// </summary>
    public void Reselect(List<ICoSelectable> iSelectables)
    {
      if (mModelObjectToPath == null) return;
      if (mSelectedModelObjects != null)
        mSelectedModelObjects.Clear();
      else
        mSelectedModelObjects = new List<object>();

      // Existing tree selection is cleared so that afterwards only the nodes found for the new
      // objects are selected.
      pTree.SelectedNodes.Clear();
      foreach (ICoSelectable lxSelectable in iSelectables)
      {
        if (lxSelectable.ModelObject != null)
        {
          mSelectedModelObjects.Add(lxSelectable.ModelObject);    
        }
      }
      Reselect();
    }

    public void Reselect()
    {
      Boolean lPermitDelete = true;
      String lFullPath = null;
      if (pTree.Nodes.Count > 0)
      {
        // The root, which is the workbook node, is always expanded so its first level is visible.
        pTree.Nodes[0].Expand();
      }

      if ((mSelectedModelObjects != null) && (mSelectedModelObjects.Count > 0))
      {
        // Once any object is found, later missing ones are skipped; a missing object met before
        // any hit stops the loop. For [A missing, B present] the loop breaks at A, B is never
        // tried, and the fallback runs; for [B present, A missing], B is selected and the fallback
        // does not run.
        foreach (Object lSelectedModelObject in mSelectedModelObjects)
        {
            if (mModelObjectToPath.ContainsKey(lSelectedModelObject))
            {
              lFullPath = mModelObjectToPath[lSelectedModelObject];
              // Ancestors are expanded before the lookup so the target node is visible once
              // selected.
              Expand(lFullPath);
              // The lookup receives both the plain and the URL-encoded form of the path.
              string lsrcUrlEncode = lFullPath.UrlEncode();
              TreeNodeAdv lxNode = pTree.GetNodeFromPaths(lFullPath, lsrcUrlEncode);
              if (lxNode != null)
              {
                // A NotSupportedException from adding the node is swallowed so reselection carries
                // on; the object still counts as found and blocks the fallback.
                try
                {
                  SelectedNodesAdd(lxNode);
                }
                // Workaround for transient 100% CPU-load during xlsx-open / xlsb-dblclick. Sync/A-Sync issue?
                catch (NotSupportedException)
                {}
              }
              lPermitDelete = false;
            }
            else
              if (lPermitDelete)
              break;

        }
        // The first fallback object that is in the index is the only one tried: its node is
        // selected if found, and either way the loop stops there.
        if (lPermitDelete == true && mDeleteSelectionOptions != null)
        {
          // mDeleteSelectionOptions is filled only by OnAfterSelect. Until it has run once, the
          // list is null and no fallback is tried.
          foreach (Object lxObject in mDeleteSelectionOptions)
          {
            if (mModelObjectToPath.ContainsKey(lxObject))
            {
              lFullPath = mModelObjectToPath[lxObject];
              Expand(lFullPath);
              string lsrcUrlEncode = lFullPath.UrlEncode();
              TreeNodeAdv lxNode = pTree.GetNodeFromPaths(lFullPath, lsrcUrlEncode);
              if (lxNode == null)
                break;
              SelectedNodesAdd(lxNode);
              break;
            }
          }
        }
      }
      else
      {
        if (pTree.Nodes.Count > 0)
        {
          // With no remembered selection, the workbook root node is selected.
          SelectedNodesAdd(pTree.Nodes[0]);
        }
      }
      // Focus goes to the tree, selection stays visible when focus leaves, and OnAfterSelect is
      // called directly so the selectables and command context match the reselected nodes.
      pTree.Select();
      pTree.HideSelection = false;
      this.OnAfterSelect(this, new EventArgs());
      pTree.ActiveNode = pTree.SelectedNode;
    }

    /// <summary>
    /// Appends header
    /// </summary>
    protected override void DisplayHeader()
    {  
      base.DisplayHeader();
      
    }

    /// <summary>
    /// Builds display tree.
    /// </summary>
    protected override void DisplayTree()
    {   
      // Initializations
      this.SuspendLayout();
      // mIgnoreSelect brackets the clear so OnAfterSelect does not treat the emptied tree as a
      // user selection.
      mIgnoreSelect = true;
      pTree.Nodes.Clear();
      mIgnoreSelect = false;
      // A fresh index per build drops paths from the previous layout, which would no longer match
      // the new nodes.
      mModelObjectToPath = new Dictionary<object, String>();

      if (ShowBySheet)
        DisplayTreeBySheet();
      else
        DisplayTreeByDp();


      this.ResumeLayout(false);
    }


    void DisplayTreeByDp()
    {   
      // The provider-to-filter map must be ready before the loop, because DisplayFddByDp reads it
      // for each provider node.
      PrepareFddByDp();

      // Without an application the tree stays empty.
      if (mModelWbApp != null)
      {
        TreeNodeAdv lxChildNode = null;
        TreeNodeAdv lxWBNode = DisplayWorkbookNode();
        foreach (ICrDataProvider lxDp in mModelWbApp.DataProviderManager)
        {
          // Providers of type "Filter" get no node and therefore none of their grids or filters
          // appear.
          if (lxDp.DataSourceInfo.Type != "Filter")
          {
            lxChildNode = new TreeNodeAdv();
            lxChildNode.Text = lxDp.GetDescriptionWithKey();
            lxChildNode.Tag = lxDp;

            if (lxDp.IsFormulaDriven)
            {
              // The overlay image index depends on the Office version: 2013 or later takes the
              // first value; older versions, or a null CofApplication (the lifted comparison with
              // null yields false), take the second.
              int lOfficeBiOverlayButtonIndex = (CrCofGlobals.CofApplication?.OfficeVersion >= DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013  ? 240 : 178);
              lxChildNode.LeftImageIndices = new int[] {lOfficeBiOverlayButtonIndex};
            }

            lxWBNode.Nodes.Add(lxChildNode);

            // The node is added to its parent first because AddNodeToIndices reads the node's
            // path, which depends on its ancestors.
            AddNodeToIndices(lxDp, lxChildNode);
            DisplayGridsByDp(lxChildNode, lxDp);
            DisplayFddByDp(lxChildNode, lxDp);
          }
        }


        // Add planning objects below the workbook node
        if(mModelWbApp.PlanningObjectManager.Count > 0)
        {
        // The "Planning Objects" group node is created only when there is at least one planning
        // object, and it is not registered in the index, so Reselect can never target it.
        TreeNodeAdv lxParentPoNode = DisplayPlanObjectsNode(lxWBNode);
        foreach (CrPlanningObjectUsage lxPou in mModelWbApp.PlanningObjectManager)
        {
          lxChildNode = new TreeNodeAdv();
          lxChildNode.Text = lxPou.GetTextWithKey();
          lxChildNode.Tag = lxPou;
          lxParentPoNode.Nodes.Add(lxChildNode);
          AddNodeToIndices(lxPou, lxChildNode);
        }
        }
      }

    }

    /// <summary>
    /// Adds a node for each grid item of the provider; a grid flagged master gets the master image,
    /// otherwise a dependent grid gets the dependent image, and each grid's charts are nested under
    /// it.
    /// </summary>
    void DisplayGridsByDp(TreeNodeAdv iParentNode, ICrDataProvider iDp)
    {
      // initializations
      TreeNodeAdv lxChildNode = null;

      foreach (CrModelItem lxItem in iDp.ItemList)
      {
        if (lxItem is EaItemGrid)
        {
          lxChildNode = new TreeNodeAdv();
          lxChildNode.Text = lxItem.Description.StringValue;
          lxChildNode.Tag = lxItem;

          if (((EaItemGrid)lxItem).IsMaster)
          {
            lxChildNode.LeftImageIndices = new int[] { 129 };
          }
          else if (((EaItemGrid)lxItem).IsDependent)
          {
            lxChildNode.LeftImageIndices = new int[] { 130 };
          }

          iParentNode.Nodes.Add(lxChildNode);
          AddNodeToIndices(lxItem, lxChildNode);

          // Charts are added only when the grid item is also a CrModelItemGrid, the type that
          // exposes its dependent items.
          if (lxItem is CrModelItemGrid)
          {
            DisplayChartsOfGrid(lxChildNode, (CrModelItemGrid)lxItem);
          }
        }
      }
        
      
    }
    /// <summary>
    /// Resolves each filter drop-down item in the item manager to a source provider: the single
    /// UDF's SourceDp when there is one, otherwise the data source name parsed from the formula
    /// string and looked up in the provider manager. Items resolving to no provider are left out of
    /// the map and never appear in the by-provider layout.
    /// </summary>
    void PrepareFddByDp()
    {
      mDpToFddDic.Clear();

      EaFddItem lxFdd = null;
      ICrDataProvider lxFddDp = null;
      List<EaFddItem> lxDpList = null;
      EaUdfSetFilterByDropDownBox lxFddUdf = null;
      foreach (CrModelItem lxItem in mModelWbApp.ItemManager)
      {
        if (lxItem is EaFddItem)
        {
          lxFdd = (EaFddItem)lxItem;

          lxFddDp = null;
          lxFddUdf = GetUdfFromFddItem(lxFdd);
          if (lxFddUdf != null && lxFddUdf.SourceDp != null)
          {
            lxFddDp = lxFddUdf.SourceDp;
          }
          else
          {
            String lDataSource = lxFdd.GetDataSourceFromFormulaString();
            if (lDataSource != null)
            {
              lxFddDp = mModelWbApp.DataProviderManager.GetDataProvider(lDataSource);
            }
          }

          if (lxFddDp != null)
          {
            // TryGetValue sets the out list to null when the provider is missing, so the null
            // check below creates and stores a new list.
            mDpToFddDic.TryGetValue(lxFddDp, out lxDpList);
            if (lxDpList == null)
            {
              lxDpList = new List<EaFddItem>();
              mDpToFddDic.Add(lxFddDp, lxDpList);
            }
            lxDpList.Add(lxFdd);
          }
        }
      }   
    }

    /// <summary>
    /// Adds one filter node per drop-down item mapped to this provider; providers with no entry get
    /// none.
    /// </summary>
    void DisplayFddByDp(TreeNodeAdv iParentNode, ICrDataProvider iDp)
    {
      List<EaFddItem> lxFddList = null;
      mDpToFddDic.TryGetValue(iDp, out lxFddList);

      if (lxFddList != null)
      {
        foreach (EaFddItem lxFdd in lxFddList)
        {
          CreateFddNode(iParentNode, lxFdd);
        }
      }
    }

    /// <summary>
    /// Takes the filter dimension from the UDF's SourceDimParam when there is exactly one UDF,
    /// otherwise from the formula string; when no dimension is found, no node is created and the
    /// item is not indexed.
    /// </summary>
    void CreateFddNode(TreeNodeAdv iParentNode, EaFddItem iFddItem)
    {
      TreeNodeAdv lxChildNode;
      String lDimension = null;
      EaUdfSetFilterByDropDownBox lxFddUdf = GetUdfFromFddItem(iFddItem);
      if (lxFddUdf != null)
      {
        lDimension = lxFddUdf.SourceDimParam;
      }
      else
      {
        lDimension = iFddItem.GetDimensionFromFormulaString();
      }

      if (lDimension != null)
      {
        lxChildNode = new TreeNodeAdv();
        // With the default text and dimension "Region", the node reads "Filter by Region".
        lxChildNode.Text = CoLanguageOptions.GetLocalizedText("prp.FilterDd", "Filter by {0}", lDimension);
        lxChildNode.Tag = iFddItem;
        iParentNode.Nodes.Add(lxChildNode);
        AddNodeToIndices(iFddItem, lxChildNode);
      }
    }

    /// <summary>
    /// Only chart items among the grid's dependent items get nodes; other dependent items are
    /// ignored.
    /// </summary>
    private void DisplayChartsOfGrid(TreeNodeAdv iParentNode, CrModelItemGrid iItemGrid)
    {
      TreeNodeAdv lxChildNode = null;
      foreach (CrModelItem lxItem in iItemGrid.ListOfDependantItems)
      {
        if (lxItem is EaItemChart)
        {
          EaItemChart lxChart = (EaItemChart)lxItem;
          lxChildNode = new TreeNodeAdv();
          lxChildNode.Text = lxChart.ChartObjectNameWithSheet;
          lxChildNode.Tag = lxChart;
          iParentNode.Nodes.Add(lxChildNode);
          AddNodeToIndices(lxChart, lxChildNode);
        }
      }
    }

    /// <summary>
    /// Adds one node per sheet in the item manager's sorted container order, skipping sheets that
    /// have no EaWorksheet or are not visible, and nests each sheet's items under it.
    /// </summary>
    void DisplayTreeBySheet()
    {   
      // initialization

      TreeNodeAdv lxChildNode = null;

      EaWorksheet lxWs = null;
      if (mModelWbApp != null)
      {
        TreeNodeAdv lxWBNode = DisplayWorkbookNode();

        foreach (IWorksheet lxSheet in mModelWbApp.ItemManager.GetSortedContainerKeys(true))
        {

         
          lxWs = mModelWbApp.ItemManager.GetEaWorksheetByXlSheet(lxSheet);
          //If Item is deleted don't show sheet.
          if(lxWs == null || !lxWs.Worksheet.Visible) continue;
          lxChildNode = new TreeNodeAdv();
          lxChildNode.Text = lxWs.GetDisplayText();
          lxChildNode.Tag = lxWs;
          // Sheets whose worksheet type is neither of the two type IDs are shown greyed; sheets
          // without type information keep the default colour.
          if((lxWs.CofWorksheet != null) && (lxWs.CofWorksheet.WorksheetType != null))
          {
            String lType = LoaderGlobals.AoWorksheetType.Id;
            String lNeuInputType = CofWorksheetTypeGlobals.NeutralWorksheetType.Id;
            if (!lxWs.CofWorksheet.WorksheetType.Id.Equals(lType) && !lxWs.CofWorksheet.WorksheetType.Id.Equals(lNeuInputType))
            {
              lxChildNode.TextColor = System.Drawing.SystemColors.GrayText;
            }
          }

          lxWBNode.Nodes.Add(lxChildNode);
          AddNodeToIndices(lxWs, lxChildNode);
          DisplayItemsByContainer(lxChildNode, lxWs);

        }
      }
    }

    /// <summary>
    /// Creates and registers the root node. Local mode shows the workbook name; other modes show
    /// DocumentHeader when it is not null, otherwise the document description or name, as chosen by
    /// a configuration flag that differs between web-planner mode and the rest.
    /// </summary>
    TreeNodeAdv DisplayWorkbookNode()
    { 
      //Display Workbook Node 
      TreeNodeAdv lxWBNode = new TreeNodeAdv();
      if (mModelWbApp.WorkingMode == WorkingModes.Local)
      {
        lxWBNode.Text = mModelWbApp.Workbook.Name;
      }
      else
      {
       // The configuration object is created anew on each call, so the flag is read at every tree
       // build.
       bool rcUsePlannerText = (mModelWbApp.WorkingMode == WorkingModes.WEBPLANNER)
                            ? (new dramevel.ip.bi.pioneer.common.Configuration.DocumentConfiguration().UseDocumentDescriptionToConstructBIPDocumentFileName.Value)
                            : (new dramevel.ip.bi.pioneer.common.Configuration.DocumentConfiguration().UseDocumentDescriptionToConstructBWDocumentFileName.Value);
       lxWBNode.Text = rcUsePlannerText ? mModelWbApp.DocumentHeader ?? mModelWbApp.DocumentDescription.StringValue :  
                                    mModelWbApp.DocumentHeader ?? mModelWbApp.DocumentName.StringValue;
      }

      lxWBNode.Tag = mModelWbApp;
      pTree.Nodes.Add(lxWBNode);
      // The root shows no plus/minus button and no root lines.
      pTree.Nodes[0].ShowPlusMinus = false;
      pTree.GutterSpace = 5;
      pTree.ShowRootLines = false;
      // The root is registered so Reselect and the fallback walk can select the workbook.
      AddNodeToIndices(mModelWbApp, lxWBNode);
      return lxWBNode;
    }
    /// <summary>
    /// Display Planning Objects root node
    /// </summary>
    /// <param name="iWBNode"></param>
    /// <returns></returns>
    TreeNodeAdv DisplayPlanObjectsNode(TreeNodeAdv iWBNode)
    {
      // The group node's Tag is the planning object manager, and it is added without being
      // indexed.
      TreeNodeAdv lxPoNode = new TreeNodeAdv();
      lxPoNode.Text = CoLanguageOptions.GetLocalizedText("lbl.xl.plan.objects", "Planning Objects");
      lxPoNode.Tag = mModelWbApp.PlanningObjectManager;
      iWBNode.Nodes.Add(lxPoNode);
      return lxPoNode;
    }

    /// <summary>
    /// Filter drop-downs, charts and grids of the container are always shown; other UDF items only
    /// when the AllFormulaInStructurePanel setting is on. Filter items are checked first, so they
    /// get filter nodes even if they match a later branch.
    /// </summary>
    void DisplayItemsByContainer(TreeNodeAdv iParentNode, CrItemContainer iItemContainer)
    {
      // initializations
      TreeNodeAdv lxChildNode = null;
      Boolean lShowUdfs =  StructurePanelConfiguration.Instance.AllFormulaInStructurePanel.Value;
      //Loop through Items and draw tree
      foreach (CrModelItem lxItem in iItemContainer.ItemList)
      {
        if (lxItem is EaFddItem)
        {
          CreateFddNode(iParentNode, (EaFddItem)lxItem);
        }
        else if (lxItem is EaItemChart)
        {
          EaItemChart lxChart = (EaItemChart)lxItem;
          lxChildNode = new TreeNodeAdv();
          lxChildNode.Text = lxChart.ChartObjectNameWithSheet;
          lxChildNode.Tag = lxItem;
          iParentNode.Nodes.Add(lxChildNode);
          AddNodeToIndices(lxItem, lxChildNode);
        }
        else if ((lShowUdfs && lxItem is EaUdfItem) || lxItem is EaItemGrid)
        {
          lxChildNode = new TreeNodeAdv();
          lxChildNode.Text = lxItem.Description.StringValue;
          lxChildNode.Tag = lxItem;
          if (lxItem is EaItemGrid)
          {
            if (((EaItemGrid)lxItem).IsMaster)
            {
              lxChildNode.LeftImageIndices = new int[] { 129 };
            }
            else if (((EaItemGrid)lxItem).IsDependent)
            {
              lxChildNode.LeftImageIndices = new int[] { 130 };
            }
          }
          iParentNode.Nodes.Add(lxChildNode);
          AddNodeToIndices(lxItem, lxChildNode);
        }
      }
    }
    #region Events

    /// <summary>
    /// These empty overrides replace the base handlers, so dragging nodes does nothing in this
    /// tree.
    /// </summary>
    protected override void OnQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
    { }    
    protected override void OnQueryDragInsertInfo(object sender, QueryDragInsertInfoEventArgs args)
    { }
    protected override void OnDragLeave(object sender, EventArgs e)
    { }
    protected override void OnDragOver(object sender, DragEventArgs e)
    { }
    protected override void OnDragDrop(object sender, DragEventArgs e)
    { }
    protected override void OnItemDrag(object sender, ItemDragEventArgs e)
    { }
    protected override void OnQueryAllowedPositionsForNode(object sender,  QueryAllowedPositionsEventArgs e)
    { }

    #region Overrides for Tree drag & drop
    /// <summary>
    /// Implements method for calculating, what  paste actions are allowed.
    /// </summary>
    /// <param name="iPasteInfo"> Paste info.</param>
    /// <returns>Calculated PasteLocations.</returns>
    protected override CoPasteLocations CalculatePasteLocations(CoPasteInfo iPasteInfo)
    {
      // An empty set of paste locations is stored and returned, so no paste target is offered.
      mPasteLocations = new CoPasteLocations();
      return mPasteLocations;
    }

    /// <summary>
    /// Calculates possible drag and drop effects like move or copy.
    /// </summary>
    /// <param name="iPasteInfo">paste information object.</param>
    /// <returns>Allowed drag drop effects.</returns>
    protected override DragDropEffects CalculateDragDropEffects(CoPasteInfo iPasteInfo)
    {
      return DragDropEffects.None;
    }
    #endregion Overrides for Tree drag & drop

    /// <summary>
    /// Overridden as empty, so the base mouse-down handling does not run.
    /// </summary>
    protected override void OnMouseDown(object sender, MouseEventArgs e)
    {
    }
    
    /// <summary>
    /// Handles Tree Events.
    /// </summary>
    /// <param name="sender">Object sending the message.</param>
    /// <param name="e">Arguments for event.</param>
    override public void OnAfterSelect(object sender, System.EventArgs e)
    {    
      // Runs inside the session's user-action wrapper with the wait-cursor option.
      // CurrentlyDrawing is set to true for the duration and restored to its earlier value in the
      // finally block, even if an exception occurs.
      EaSession.Instance.DoControlUserAction(this, delegate()
      {
      Boolean lOldCurrentlyDrawing = mStructurePane.CurrentlyDrawing;
      Boolean lDoContext = true;
      mStructurePane.CurrentlyDrawing = true;
      try
      {
        if (!mIgnoreSelect)
        {
          // Initialization
          EaStructurePaneView lxStructurePaneView = null;
          List<ICoSelectable> lxSelectables = new List<ICoSelectable>();
          // New lists on each call discard the selection and fallbacks gathered for the previous
          // selection.
          mSelectedModelObjects = new List<object>();
          mDeleteSelectionOptions = new List<object>();
          TreeNodeAdv lxParentNode = null;
          
          foreach (TreeNodeAdv lxNode in pTree.SelectedNodes)
          {
            // Only nodes whose Tag is an ICoModel produce a view and count as selected objects.
            if (lxNode.Tag is ICoModel)
            {
              lxStructurePaneView = new EaStructurePaneView();
              // The key is the prefixed full path: with separator '/' and full path 'Book/Sheet1'
              // in sheet layout, the key is 'SHEET/Book/Sheet1'.
              lxStructurePaneView.Key = AddViewTypeKey(lxNode.FullPath);
              lxStructurePaneView.ModelObject = (ICoModel)lxNode.Tag;
              lxSelectables.Add(lxStructurePaneView);
              mSelectedModelObjects.Add(lxNode.Tag);

              // The fallback chain is built only for the first model node in the selection.
              if (lDoContext == true)
              {
                lDoContext = false;
                lxParentNode = lxNode;
                // Steps to the previous sibling while it has a Tag, otherwise to the parent, and
                // stops when neither has one. For child C of P with earlier siblings A and B, the
                // list becomes B, A, P and then P's own predecessors, so Reselect tries the
                // nearest preceding sibling first.
                while ((lxParentNode.PrevNode != null  && lxParentNode.PrevNode.Tag != null)  ||
                        (lxParentNode.Parent != null && lxParentNode.Parent.Tag != null))                
                {
                  if (lxParentNode.PrevNode != null && lxParentNode.PrevNode.Tag != null)
                  {
                    mDeleteSelectionOptions.Add(lxParentNode.PrevNode.Tag);
                    lxParentNode = lxParentNode.PrevNode;
                  }
                  else
                  {
                    mDeleteSelectionOptions.Add(lxParentNode.Parent.Tag);
                    lxParentNode = lxParentNode.Parent;
                  }
                }              
              }
            }
          }

          // select WB node if nothing is selected
          if (pTree.SelectedNodes.Count == 0)
          {
            // The workbook view's key uses the workbook name, not the root node's text, which may
            // show a document header or description.
            EaStructurePaneView iStructurePaneView = new EaStructurePaneView();
            iStructurePaneView.Key = AddViewTypeKey(mModelWbApp.Workbook.Name);
            iStructurePaneView.ModelObject = ModelWbApp;
            lxSelectables.Add(iStructurePaneView);
          }

          Boolean lPerformContextCalculation = true;
          // When exactly one planning object usage is selected and it is neither ready nor failed,
          // the refresh command is run once; if it reports success, context calculation is skipped
          // here.
          if (mSelectedModelObjects.Count == 1)
          {
            CrPlanningObjectUsage lxPou = mSelectedModelObjects[0] as CrPlanningObjectUsage;
            if (lxPou != null)
            {
              CrCommandRefreshSinglePlanningObject lxCommandSingle = (CrCommandRefreshSinglePlanningObject)mStructurePane.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refreshSinglePlanningObject");
              if (!mPlanningRefreshInAfterSelectRunning 
                && !lxPou.IsPlanningObjectReady()
                && !lxPou.IsFailed())
              {
                mPlanningRefreshInAfterSelectRunning = true;
                try
                {
                  lxCommandSingle.PouKey = lxPou.Key.StringValue;
                  mStructurePane.CurrentlyDrawing = false; // release drawing reset to let the planning command reset currentlyDrawing at the right moment
                  mStructurePane.ControlCommandProcessor.DoExecuteCommand(lxCommandSingle);
                  lPerformContextCalculation = !lxCommandSingle.ExecutionResult;
                }
                finally
                {
                  // The guard is cleared in finally so a failing command does not block later
                  // refreshes.
                  mPlanningRefreshInAfterSelectRunning = false;
                }
              }
            }
          }

          if (lPerformContextCalculation)
          {
            // make selectables known to command processor, so that correct commands eligibility can be calculated
            this.CommandProcessor.CalculateContext(lxSelectables);
          }
        }
      }
      finally
      {
        // Restores the value saved at entry, including when the planning command released it
        // earlier.
        mStructurePane.CurrentlyDrawing = lOldCurrentlyDrawing;
      }
      }, CoUseWaitCursorEnum.WhenCallback0);
    }

    /// <summary>
    /// Example: in data-provider layout with separator '/', "Book" becomes "DP/Book".
    /// </summary>
    public String AddViewTypeKey(String iKey)
    {   
      //Initialization
      String lResult = VIEWTYPE_BY_DATAPROVIDER;
      if (mShowBySheet)
        lResult = VIEWTYPE_BY_SHEET;

      lResult = lResult + pTree.PathSeparator + iKey;

      return lResult;
    }
    public String RemoveViewTypeKey(String iKey)
    {
      // Drops everything up to and including the first separator: "DP/Book/Sheet1" becomes
      // "Book/Sheet1". With a one-character separator and none present, IndexOf returns -1 and the
      // string comes back unchanged.
      return iKey.Substring(iKey.IndexOf(pTree.PathSeparator) + pTree.PathSeparator.Length);
    }

    /// <summary>
    /// Expands Selection.
    /// </summary>
    /// <param name="iPath">Path for selection.</param>
    public void Expand(String iPath)
    {
      // The path is split on each character of PathSeparator.
      String[] lxPath = iPath.Split(pTree.PathSeparator.ToCharArray());
      Expand(lxPath);
    }

    /// <summary>
    /// Expands node selection.
    /// </summary>
    /// <param name="iPath">Path for selection.</param>
    public void Expand(String[] iPath)
    {
      // initialization
      String lsPath = "";
      String lsEncodedPath = "";
      TreeNodeAdv lxNode = null;

      // Expands each ancestor prefix in turn and leaves the last segment, the target node itself,
      // unexpanded. Only nodes never expanded before are expanded, so a node the user collapsed
      // after a first expansion stays collapsed.
      for (int i = 0; i < iPath.Length - 1; i++)
      {
        lsPath += iPath[i];
        lsEncodedPath += iPath[i].UrlEncode();
        lxNode = pTree.GetNodeFromPaths(lsPath, lsEncodedPath);
        if (lxNode != null && lxNode.ExpandedOnce == false)
        {
          lxNode.Expand();
        }
        lsPath += pTree.PathSeparator;
      }  

    }

    protected override ICoModel CreateModelAdapter(object iBicsObject, object iSemanticParent)
    {
      // Only data providers are accepted; any other non-null object makes the cast throw
      // InvalidCastException.
      return (ICrDataProvider)iBicsObject;

    }

    private void AddNodeToIndices(ICoModel iModel, TreeNodeAdv iNode)
    {
      String lPath = iNode.GetPath(pTree.PathSeparator);
      // Dictionary.Add throws if the same model object is registered twice within one build.
      mModelObjectToPath.Add(iModel, lPath);
    }

    private EaUdfSetFilterByDropDownBox GetUdfFromFddItem(EaFddItem iFddItem)
    {
      EaUdfSetFilterByDropDownBox lxFddUdf = null;

      // A UDF is returned only when the item has exactly one; with none or several, callers fall
      // back to parsing the formula string. A single UDF of another type makes the cast throw.
      if (iFddItem.GetUdfFunctions().Length == 1)
      {
        lxFddUdf = (EaUdfSetFilterByDropDownBox)iFddItem.GetUdfFunctions()[0];
      }

      return lxFddUdf;
    }
    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed.</param>
    protected override void Dispose(bool disposing)
    {
      // Only designer-created components are disposed here; the base class handles the rest.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: BeginInit and SuspendLayout at the start are paired with EndInit and
    /// ResumeLayout at the end, so the property settings between them are applied without
    /// intermediate relayouts.
    /// </summary>
    private void InitializeComponent()
    {
      ((System.ComponentModel.ISupportInitialize)(this.pTree)).BeginInit();
      this.pPanelHeader.SuspendLayout();
      this.SuspendLayout();
      // 
      // pTree
      // 
      this.pTree.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.pTree.Dock = System.Windows.Forms.DockStyle.None;
      // 
      // 
      // 
      this.pTree.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pTree.HelpTextControl.Location = new System.Drawing.Point(0, 0);
      this.pTree.HelpTextControl.Name = "helpText";
      this.pTree.HelpTextControl.Size = new System.Drawing.Size(49, 15);
      this.pTree.HelpTextControl.TabIndex = 0;
      this.pTree.HelpTextControl.Text = "help text";
      this.pTree.Location = new System.Drawing.Point(0, 0);
      this.pTree.Margin = new System.Windows.Forms.Padding(0);
      this.pTree.Size = new System.Drawing.Size(186, 248);
      // 
      // 
      // 
      this.pTree.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
      this.pTree.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pTree.ToolTipControl.Location = new System.Drawing.Point(0, 0);
      this.pTree.ToolTipControl.Name = "toolTip";
      this.pTree.ToolTipControl.Size = new System.Drawing.Size(41, 15);
      this.pTree.ToolTipControl.TabIndex = 1;
      this.pTree.ToolTipControl.Text = "toolTip";
      // 
      // pLabelHeaderText
      // 
      this.pLabelHeaderText.Margin = new System.Windows.Forms.Padding(0);
      // 
      // pPanelHeader
      // 
      this.pPanelHeader.Margin = new System.Windows.Forms.Padding(0);
      // 
      // EaStructureTreeDpControl
      // 
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "EaStructureTreeDpControl";
      ((System.ComponentModel.ISupportInitialize)(this.pTree)).EndInit();
      this.pPanelHeader.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
