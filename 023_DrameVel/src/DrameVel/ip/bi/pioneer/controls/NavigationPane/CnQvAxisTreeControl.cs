using System;
using System.ComponentModel;
using System.Windows.Forms;

using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using Syncfusion.Windows.Forms.Tools;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
  /// <summary>
  /// This control is used to let the user select members of a query "axis".
  /// </summary>
  public class CnQvAxisTreeControl : CnTreeControl
  {
    private IQvAxis mQvAxis;
    private bool mSimpleMode = false; // indicates if this is just the base axis of a query or a fully restricted axis
    private bool mShowValidToInHierarchyText;
    private int mImageIndexFilter = -1;

    private IContainer components = null;
    private CnCommandButton pSwapAxesButton;
    private ToolTip pSwapAxesButtonTooltip;

    #region Properties and Methods

    /// <summary>
    /// Indicates, whether this control is used in the normal mode or in the simple mode (the latter is for the base axis
    /// in the work space pane) 
    /// </summary>
    public bool SimpleMode
    {
      get
      {
        return mSimpleMode;
      }
      set
      {
        // Only a real change marks the control for redraw, so setting the same value repeatedly
        // costs nothing.
        if (value != mSimpleMode)
        {
          mSimpleMode = value;
          RedrawNecessary = true;
        }
      }
    }

    /// <summary>
    /// The axis of the query, that is used to fill the tree
    /// </summary>
    public IQvAxis QvAxis
    {
      get { return mQvAxis; }
      set
      {
        // The axis doubles as the object whose header is displayed and as the drop target when the
        // tree has no nodes.
        mQvAxis = value;
        pDisplayObject = value;
        pEmptyDragDropTarget = value;
      }
    }

    /// <summary>
    /// Should the validity-flags for the nodes be shown in the hierarchy navigation ?
    /// Do not show them in the analysis application navigation pane.
    /// </summary>
    public bool ShowValidToInHierarchyText
    {
      get
      {
        return mShowValidToInHierarchyText;
      }
      set
      {
        if (value != mShowValidToInHierarchyText)
        {
          mShowValidToInHierarchyText = value;
          RedrawNecessary = true;
        }
      }
    }

    /// <summary>
    /// Returns the label for the axis header text
    /// </summary>
    [Category("P4O"), Browsable(true)]
    public CnLabel LabelHeaderText
    {
      get
      {
        return pLabelHeaderText;
      }
    }

    /// <summary>
    /// Returns the label for the axis header icon
    /// </summary>
    [Category("P4O"), Browsable(true)]
    public CnLabel LabelHeaderIcon
    {
      get
      {
        return pLabelHeaderIcon;
      }
    }

    /// <summary>
    /// Controls the visibility of the swap axes button.
    /// </summary>
    public bool ShowSwapAxesButton
    {
      get
      {
        // Both properties act on the designer-created button, so they are usable straight after
        // construction.
        return pSwapAxesButton.Visible;
      }
      set
      {
        pSwapAxesButton.Visible = value;
      }
    }

    /// <summary>
    /// Controls the enabled state of the swap axes button.
    /// </summary>
    public bool EnableSwapAxisButton
    {
      get
      {
        return pSwapAxesButton.Enabled;
      }
      set
      {
        pSwapAxesButton.Enabled = value;
      }
    }

    /// <summary>
    /// Creates an instance of this class.
    /// </summary>
    public CnQvAxisTreeControl()
    {
      InitializeComponent();

      // postpone these operations afer setting the tree propeties as the operations
      // may recognized as command states and hence disable the commands
      pLoadOnDemand = false;
      pFetchValuesAsync = false;

      // initialize the right-aligned icons used for nodes
      pTree.RightImageList = CoSharedImageList.GetImageList(CoSharedImageList.ImageSizesEnum.Image16x16);

      // see the image list declared in *.short.res for the correct index
      mImageIndexFilter = 279;

      // The command processor may not be available yet; Redraw calls this again until a command is
      // attached.
      AssignCommandToSwapAxesButton();
    }

    protected override void DisplayHeader()
    {
      base.DisplayHeader();
    }

  protected void DisplayAttributes(TreeNodeAdv iCharNode, IQvCharacteristic iCharacteristic)
  {
    java.util.Iterator lIterator = null;
    IQvAttribute lAttribute = null;
    dramevel.ip.bi.@base.application.@base.IModifiableList lAttributes;
    CrQvCharacteristicAttributes lAttributeNode = null;
    TreeNodeAdv node = null;
    TreeNodeAdv lAttributesNode = null;

    if (iCharacteristic != null)
    {
        // The cast assumes every characteristic shown here also implements IQvAttributeContainer;
        // otherwise an InvalidCastException is thrown.
        lAttributes = ((IQvAttributeContainer)iCharacteristic).getResultSetAttributes();

        if (lAttributes != null && lAttributes.size() > 0)
        {
            lAttributeNode = new CrQvCharacteristicAttributes();
            lAttributeNode.Characteristic = (CrQvCharacteristic)MaQueryView.GetBicsWrapper(iCharacteristic);

            lAttributesNode = new TreeNodeAdv();
            lAttributesNode.Tag = lAttributeNode;
            lAttributesNode.Text = lAttributeNode.Text;
            // The expanded state is restored from the custom parameter written by OnAfterExpand
            // for attribute group nodes.
            if(iCharacteristic.getCustomParameters("dramevel.ip.bi.bics.office.navigation.attributes").existsAny("expanded"))
            {
                lAttributesNode.Expanded = true;
            }
            iCharNode.Nodes.Add(lAttributesNode);

            lIterator = lAttributes.iterator();

            if (lIterator != null)
            {
                while (lIterator.hasNext())
                {
                    lAttribute = (IQvAttribute)lIterator.next();

                    node = new TreeNodeAdv();
                      node.Text = CrBicsTextHelper.GetText(mKeyTextDisplay, lAttribute);

                    node.Tag = lAttribute;

                    // iCharNode was already dereferenced above, so this check never skips an
                    // attribute.
                    if (iCharNode != null)
                        lAttributesNode.Nodes.Add(node);
                }
            }
        }
        }
    }

    // Display the member of the given node
    private void DisplayLevelMembers(TreeNodeAdv iParentNode, IQvCharacteristic iCharacteristic)
    {
      TreeNodeAdv lNewNode = null;
      java.util.Iterator lIterator = null;
      IInfoObjectMember lMember = null;
      IHierarchy lHierarchy = null;

      if (iCharacteristic != null && iCharacteristic.supportsSelectionState())
      {
        if (iCharacteristic.isHierarchyAssigned())
        {
          lHierarchy = iCharacteristic.getHierarchy();

          if (lHierarchy != null)
          {
            dramevel.ip.bi.@base.application.@base.IUnmodifiableList lNodes = lHierarchy.getRootNodes();

            // Children are cleared only in async mode, where a placeholder node may have been
            // added earlier; synchronous fills append to the given node.
            if (pFetchValuesAsync && iParentNode != null)
            {
              iParentNode.Nodes.Clear();
            }
            lIterator = lNodes.iterator();

            if (lIterator != null)
            {
              while (lIterator.hasNext())
              {
                lMember = (IInfoObjectMember)lIterator.next();

                if (lMember.getType() == MemberType.HIERARCHY_NODE)
                {
                  INode lHierNode = (INode)lMember;

                  Selection.IntersectionType lIntersectionType = lHierNode.containedInSelection(iCharacteristic.getSelectionState());
                  if (lIntersectionType != Selection.IntersectionType.NOT_CONTAINED)
                  {
                    // A fully contained hierarchy node gets its own tree node; a partially
                    // contained one is flattened so its children attach to the parent.
                    if (lIntersectionType != Selection.IntersectionType.PARTIALLY_CONTAINED)
                    {
                      // create a new node
                      lNewNode = new TreeNodeAdv();
                      lNewNode.Text = ProcessNodeText(lMember.getText());
                      lNewNode.Tag = lMember;
                      // Multi-line texts are marked with the newline in TagObject so drawing can
                      // treat them differently.
                      if (lNewNode.Text.Contains(System.Environment.NewLine))
                        lNewNode.TagObject = System.Environment.NewLine;
                    }
                    else
                    {
                      // the intersection is only partially contained or all results can be retrieved, 
                      // so skip the group node entry and consider the children nodes
                      lNewNode = iParentNode;
                    }

                    // the node is not empty (has children), so add child nodes recursively
                    if (!lHierNode.isLeaf())
                    {
                      // With load-on-demand a single loading placeholder is added instead of
                      // recursing; its children are filled when the node is expanded.
                      if (pLoadOnDemand)
                      {
                        TreeNodeAdv lLevelLoadingNode = new TreeNodeAdv();
                        lLevelLoadingNode.Tag = CnLoading.Instance;
                        lLevelLoadingNode.Text = CnLoading.Instance.Text;
                        lNewNode.Nodes.Add(lLevelLoadingNode);
                      }
                      else
                      {
                        DisplayLevelMembers(lNewNode, lHierNode, iCharacteristic);
                      }
                    }

                    // When the node was flattened, lNewNode is the parent itself, and adding it to
                    // itself must be skipped.
                    if (iParentNode != null && !iParentNode.Equals(lNewNode))
                      iParentNode.Nodes.Add(lNewNode);
                  }
                  else // lIntersectionType == Selection.IntersectionType.NOT_CONTAINED
                  {
                    // none of the children nodes are contained, so show all children nodes
                    // by not converting the intersection type, recursion goes on with all child members
                    DisplayLevelMembers(iParentNode, lHierNode, iCharacteristic);
                  }
                }
                else if (lMember.getType() == MemberType.MEMBER || lMember.getType() == MemberType.FORMULA || lMember.getType() == MemberType.RESTRICTION)
                {
                  if (lMember.containedInSelection(iCharacteristic.getSelectionState()) != Selection.IntersectionType.NOT_CONTAINED)
                  {
                    // create a new node
                    lNewNode = new TreeNodeAdv();
                    lNewNode.Text = ProcessNodeText(lMember.getText());
                    lNewNode.Tag = lMember;
                    if (lNewNode.Text.Contains(System.Environment.NewLine))
                      lNewNode.TagObject = System.Environment.NewLine;

                    if (iParentNode != null)
                      iParentNode.Nodes.Add(lNewNode);
                  }
                }
              }
            }
          }
        }

        // Structures with hierarchies are sorted afterwards by their predefined member order; this
        // needs iParentNode to be non-null.
        if (iCharacteristic.isHierarchyAssigned() && iCharacteristic.isStructure())
        {
          SortNodesInHierarchyStructure(iParentNode, new PredefinedMembersOrderComparer(iCharacteristic));
        }
      }
    }

    #region Node-Sorting for Hierarchy Structures
      /// <summary>
      /// Sorts all child nodes of a parent node in a custom-sorted hierarchy structure of a characteristic structure.
      /// The wildcards are considered as well.
      /// </summary>
      /// <param name="iParentNode">Parent node</param>
      /// <param name="iComparer">comparer for sorting nodes containing members</param>
      private void SortNodesInHierarchyStructure(TreeNodeAdv iParentNode, System.Collections.IComparer iComparer)
      {
        TreeNodeAdvCollection lChildNodes = iParentNode.Nodes; // all nodes in this collection will be sorted

        if ((lChildNodes == null) || (lChildNodes.Count == 0))
          return;

        // The comparer is applied on every level, depth first, so the whole subtree ends up in
        // predefined order.
        lChildNodes.Sort(iComparer);

        foreach (TreeNodeAdv lNode in lChildNodes)
        {
          // sort the current child node that contains the sorted children
          SortNodesInHierarchyStructure(lNode, iComparer);
        }
      }
    #endregion Node-Sorting for Hierarchy Structures

    // Display the member of the given node
    private void DisplayLevelMembers(TreeNodeAdv iParentNode, INode iHierNode, IQvCharacteristic iCharacteristic)
    {
      TreeNodeAdv lNewNode = null;
      dramevel.ip.bi.@base.application.@base.IUnmodifiableList lChildren = null;
      java.util.Iterator lIterator = null;
      IInfoObjectMember lMember = null;

      if (iCharacteristic != null && iCharacteristic.supportsSelectionState())
      {
        if (iHierNode != null && !iHierNode.isLeaf())
        {
          lChildren = iHierNode.getChildren();

          if (lChildren != null)
          {
            lIterator = lChildren.iterator();

            if (lIterator != null)
            {
              while (lIterator.hasNext())
              {
                lMember = (IInfoObjectMember)lIterator.next();

                if (lMember.getType() == MemberType.HIERARCHY_NODE)
                {
                  INode lHierNode = (INode)lMember;

                  Selection.IntersectionType lIntersectionType = lHierNode.containedInSelection(iCharacteristic.getSelectionState());
                  if (lIntersectionType != Selection.IntersectionType.NOT_CONTAINED)
                  {
                    if (lIntersectionType != Selection.IntersectionType.PARTIALLY_CONTAINED)
                    {
                      // create a new node
                      lNewNode = new TreeNodeAdv();
                      lNewNode.Text = ProcessNodeText(lMember.getText());
                      lNewNode.Tag = lMember;
                      if (lNewNode.Text.Contains(System.Environment.NewLine))
                        lNewNode.TagObject = System.Environment.NewLine;
                    }
                    else
                    {
                      // the intersection is only partially contained or all results can be retrieved, 
                      // so skip the group node entry and consider the children nodes
                      lNewNode = iParentNode;
                    }

                    // the node is not empty (has children), so add child nodes recursively
                    if (!lHierNode.isLeaf())
                    {
                      if (pLoadOnDemand)
                      {
                        TreeNodeAdv lLevelLoadingNode = new TreeNodeAdv();
                        lLevelLoadingNode.Tag = CnLoading.Instance;
                        lLevelLoadingNode.Text = CnLoading.Instance.Text;
                        lNewNode.Nodes.Add(lLevelLoadingNode);
                      }
                      else
                      {
                        DisplayLevelMembers(lNewNode, lHierNode, iCharacteristic);
                      }
                    }

                    if (iParentNode != null && !iParentNode.Equals(lNewNode))
                      iParentNode.Nodes.Add(lNewNode);
                  }
                  else // lIntersectionType == Selection.IntersectionType.NOT_CONTAINED
                  {
                    // none of the children nodes are contained, so show all children nodes
                    // by not converting the intersection type, recursion goes on with all child members
                    DisplayLevelMembers(iParentNode, lHierNode, iCharacteristic);
                  }
                }
                else if (lMember.getType() == MemberType.MEMBER) // not supported: FORMULA, RESTRICTION
                {
                  if (lMember.containedInSelection(iCharacteristic.getSelectionState()) != Selection.IntersectionType.NOT_CONTAINED)
                  {
                    // create a new node
                    lNewNode = new TreeNodeAdv();
                    lNewNode.Text = ProcessNodeText(lMember.getText());
                    lNewNode.Tag = lMember;
                    if (lNewNode.Text.Contains(System.Environment.NewLine))
                      lNewNode.TagObject = System.Environment.NewLine;

                    if (iParentNode != null)
                      iParentNode.Nodes.Add(lNewNode);
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <see cref="Syncfusion.Windows.Forms.Tools.TreeView.UpdateNodeStyles(Syncfusion.Windows.Forms.Tools.TreeNodeAdv)"/>
    protected override void UpdateNodeStyles(TreeNodeAdv iNode)
    {
      if (iNode != null && iNode.Tag is IQvCharacteristic)
      {
        // A node that had the no-presentation style is reset first, so a characteristic that gains
        // presentations loses that style.
        if (iNode.BaseStyle == pNodeStyleNoMemberPresentation)
        {
          // a new navigation style was read from "all views ..." skin
          iNode.ResetBaseStyle();
          iNode.RecalculateAllDimensions();
        }

        // A characteristic with no member presentation in the result gets a separate style;
        // dimensions are recalculated after each style change.
        if (((IQvInfoObject)iNode.Tag as IQvCharacteristic).getResultSetPresentations().size() == 0)
        {
          // there is no member presentation in the result
          iNode.BaseStyle = pNodeStyleNoMemberPresentation;
          iNode.RecalculateAllDimensions();
        }
      }

      base.UpdateNodeStyles(iNode);
    }

    /// <see cref="System.Windows.Forms.TreeView.OnAfterCollapse(TreeViewEventArgs)"/>
    protected override void OnAfterCollapse(object sender, TreeViewAdvNodeEventArgs e)
    {
      base.OnAfterCollapse(sender, e);

      // Storing the expanded state changes the query's custom parameters; the flag keeps that
      // change from causing a redraw, and it is cleared afterwards.
      msIgnoreRedrawNecessary = true;

      if (e.Node.Tag is IQvCharacteristic)
      {
          // Each node kind uses its own parameter namespace so the characteristic, its values and
          // its attributes keep separate expanded states.
          CrUtils.RemoveCustomParameter((IQvCharacteristic)e.Node.Tag, "dramevel.ip.bi.bics.office.navigation", "expanded");
      }
      else if (e.Node.Tag is CrQvCharacteristicValues)
      {
        CrQvCharacteristic lCharacteristic = ((CrQvCharacteristicValues)e.Node.Tag).Characteristic;
        if (lCharacteristic != null)
          CrUtils.RemoveCustomParameter(lCharacteristic.Characteristic, "dramevel.ip.bi.bics.office.navigation.values", "expanded");
      }
      else if (e.Node.Tag is CrQvCharacteristicAttributes)
      {
          CrQvCharacteristic lCharacteristic = ((CrQvCharacteristicAttributes)e.Node.Tag).Characteristic;
          if (lCharacteristic != null)
          {
            CrUtils.RemoveCustomParameter(lCharacteristic.Characteristic, "dramevel.ip.bi.bics.office.navigation.attributes", "expanded");
          }
      }

      msIgnoreRedrawNecessary = false;
    }

    /// <see cref="System.Windows.Forms.TreeView.OnAfterExpand(TreeViewEventArgs)"/>
    protected override void OnAfterExpand(object sender, TreeViewAdvNodeEventArgs e)
    {
      base.OnAfterExpand(sender, e);

      // Same guard as in OnAfterCollapse: writing the expanded flag must not trigger a redraw of
      // the tree.
      msIgnoreRedrawNecessary = true;

      if (e.Node.Tag is IQvCharacteristic)
      {
        CrUtils.SetCustomParameter((IQvCharacteristic)e.Node.Tag, "dramevel.ip.bi.bics.office.navigation", "expanded");
      }
      else if (e.Node.Tag is CrQvCharacteristicValues)
      {
        CrQvCharacteristic lCharacteristic = ((CrQvCharacteristicValues)e.Node.Tag).Characteristic;
        if (lCharacteristic != null)
          CrUtils.SetCustomParameter(lCharacteristic.Characteristic, "dramevel.ip.bi.bics.office.navigation.values", "expanded");
      }
      else if (e.Node.Tag is CrQvCharacteristicAttributes)
      {
          CrQvCharacteristic lCharacteristic = ((CrQvCharacteristicAttributes)e.Node.Tag).Characteristic;
          if (lCharacteristic != null)
          {
            CrUtils.SetCustomParameter(lCharacteristic.Characteristic, "dramevel.ip.bi.bics.office.navigation.attributes", "expanded");
          }
      }

      msIgnoreRedrawNecessary = false;
    }
    #endregion

    /// <see cref="CnTreeControl.CreateModelAdapter(object, object)"/>
    protected override ICoModel CreateModelAdapter(object iBicsObject, object iSemanticParent)
    {
      ICoModel lResult = null;

      // Axis objects are used as parents of the values of this axis and as parents of the attributes of this axis
      if (iBicsObject is CrQvCharacteristicValues || iBicsObject is CrQvCharacteristicAttributes)
        lResult = (ICoModel)iBicsObject;
      else
        lResult = base.CreateModelAdapter(iBicsObject, iSemanticParent);

      return lResult;
    }

    private void AssignCommandToSwapAxesButton()
    {
      // Once a command is attached, later calls return at once; its enabled state then follows the
      // command through CommandChangedFlags.ENABLED.
      if (pSwapAxesButton.Command != null)
        return;

      CoCommandBase lSwapAxesCommand = null;
      if (CommandProcessor != null)
      {
        lSwapAxesCommand = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.swapAxes");
      }

      if (lSwapAxesCommand == null)
      {
        // Without the swap-axes command the button stays disabled, and the lookup is retried on
        // the next redraw.
        pSwapAxesButton.Enabled = false;
        return;
      }

      pSwapAxesButton.Command = lSwapAxesCommand;
      pSwapAxesButton.Enabled = lSwapAxesCommand.Enabled;
      pSwapAxesButtonTooltip.SetToolTip(pSwapAxesButton, lSwapAxesCommand.Text);
    }

    /// <see cref="Control.Redraw()"/>
    public override void Redraw()
    {
      // The command is attached before redrawing so the button shows the right enabled state and
      // tooltip.
      AssignCommandToSwapAxesButton();
      base.Redraw();
    }

    #region Component Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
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
      this.pSwapAxesButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandButton();
      this.pSwapAxesButtonTooltip = new System.Windows.Forms.ToolTip(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.pTree)).BeginInit();
      this.pPanelHeader.SuspendLayout();
      this.SuspendLayout();
      // 
      // pTree
      // 
      this.pTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.pTree.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pTree.HelpTextControl.Location = new System.Drawing.Point(0, 0);
      this.pTree.HelpTextControl.Name = "helpText";
      this.pTree.HelpTextControl.Size = new System.Drawing.Size(49, 15);
      this.pTree.HelpTextControl.TabIndex = 0;
      this.pTree.HelpTextControl.Text = "help text";
      this.pTree.OwnerDrawNodes = true;
      this.pTree.OwnerDrawNodesBackground = true;
      this.pTree.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
      this.pTree.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pTree.ToolTipControl.Location = new System.Drawing.Point(0, 0);
      this.pTree.ToolTipControl.Name = "toolTip";
      this.pTree.ToolTipControl.Size = new System.Drawing.Size(41, 15);
      this.pTree.ToolTipControl.TabIndex = 1;
      this.pTree.ToolTipControl.Text = "toolTip";
      this.pTree.BeforeSelect += new Syncfusion.Windows.Forms.Tools.TreeNodeAdvBeforeSelectEventHandler(this.pTree_BeforeSelect);
      // 
      // pPanelHeader
      // 
      this.pPanelHeader.Controls.Add(this.pSwapAxesButton);
      this.pPanelHeader.Controls.SetChildIndex(this.pLabelHeaderIcon, 0);
      this.pPanelHeader.Controls.SetChildIndex(this.pLabelHeaderText, 0);
      this.pPanelHeader.Controls.SetChildIndex(this.pSwapAxesButton, 0);
      // 
      // pSwapAxesButton
      // 
      this.pSwapAxesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pSwapAxesButton.BorderColor = System.Drawing.Color.Empty;
      this.pSwapAxesButton.Command = null;
      this.pSwapAxesButton.CommandChangedFlags = dramevel.ip.bi.pioneer.common.commands.CoeCommandChangedFlags.Enabled;
      this.pSwapAxesButton.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pSwapAxesButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlLight;
      this.pSwapAxesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.pSwapAxesButton.ForeColor = System.Drawing.SystemColors.Control;
      this.pSwapAxesButton.ImageListKey = "Ribbon.swap_axes";
      this.pSwapAxesButton.Location = new System.Drawing.Point(170, 6);
      this.pSwapAxesButton.Name = "pSwapAxesButton";
      this.pSwapAxesButton.Size = new System.Drawing.Size(16, 16);
      this.pSwapAxesButton.TabIndex = 4;
      this.pSwapAxesButton.TextKey = "";
      this.pSwapAxesButton.ToggleState = false;
      this.pSwapAxesButton.UseVisualStyleBackColor = true;
      this.pSwapAxesButton.UseWaitCursorEnum = dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes;
      this.pSwapAxesButton.Visible = false;
      // 
      // CnQvAxisTreeControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Name = "CnQvAxisTreeControl";
      ((System.ComponentModel.ISupportInitialize)(this.pTree)).EndInit();
      this.pPanelHeader.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
