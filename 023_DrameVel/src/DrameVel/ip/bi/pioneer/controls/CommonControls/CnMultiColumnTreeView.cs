/*
 * Extends the Syncfusion multi-column tree view with column-header sorting, mirrored node expand
 * and collapse, and clicking a node's text to toggle its check box or option button. Sorting and
 * expand/collapse both go through the shared command processor. A header click or an expand fills
 * a command and executes it. The processor then calls ProcessingFinishedHandler, which applies the
 * command back to this control. For sorting, that handler calls SortHandler, then DoSort, then
 * SortRecursive. The active comparer in mActiveComparer decides the next sort direction and which
 * column shows the sort icon.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Images;
using System.Diagnostics.CodeAnalysis;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
  /// <summary>
  /// Implementation of a multi column tree view that allows sorting by clicking on the column header
  /// </summary>
  [Serializable]
  public class CnMultiColumnTreeView : MultiColumnTreeView, ICnCommandEnabledControl
  {
    #region Fields
    /// <summary>
    /// Matches sort commands to this instance: a GUID at construction, replaced by the SenderName
    /// of a deserialized sort command.
    /// </summary>
    private string mUniqueName;
    private bool mSortEnabled;
    /// <summary>
    /// Last comparer used by DoSort. It starts as column 0 ascending, and header clicks read it to
    /// choose the next direction.
    /// </summary>
    private CnMultiColumnTreeViewComparer mActiveComparer;
    /// <summary>
    /// Without a processor, header clicks and expands fire no commands, so clicking a header does
    /// not sort.
    /// </summary>
    private CoCommandProcessor mControlCommandProcessor;
    /// <summary>
    /// Registered name of the sort command; a processor holds one command per name, shared by every
    /// control registered with it.
    /// </summary>
    const string msCommandSort = "CnMultiColumnTreeView.Sort";
    const string msCommandNodeExpanded = "CnMultiColumnTreeView.NodeExpanded";
    /// <summary>
    /// When set, root node 0 keeps its position and is never compared during DoSort.
    /// </summary>
    private bool mSkipFirstNodeWhileSorting;
    private bool mExpandOnDoubleClick = true;
    /// <summary>
    /// Kept for the control's lifetime so GetTreeNodeTextBounds can measure node text without
    /// making a new Graphics per click.
    /// </summary>
    private Graphics _graphicsObject;
    #endregion Fields

    #region Constructor

    /// <summary>
    /// Wires the header, click and expand handlers. AfterExpand and AfterCollapse share one
    /// handler, which tells them apart by e.Node.Expanded.
    /// </summary>
    public CnMultiColumnTreeView()
      : base()
    {
      _graphicsObject = this.CreateGraphics();
      this.mUniqueName = System.Guid.NewGuid().ToString();
      this.ColumnClick += new TreeColumnChangedEventHandler(this.CnMultiColumnTreeView_ColumnClick);
      this.NodeMouseClick += OnNodeMouseClick;
      this.AfterExpand += this.CnMultiColumnTreeView_AfterExpand;
      this.AfterCollapse += this.CnMultiColumnTreeView_AfterExpand;
      this.mActiveComparer = new CnMultiColumnTreeViewComparer(0,true);
    }

    #endregion Constructor

    #region Properties

    /// <summary>
    /// Comparer class which uses the setting of the control for comparison
    /// </summary>
    public CnMultiColumnTreeViewComparer Comparer
    {
      get { return this.mActiveComparer; }
      set { this.mActiveComparer = value; }
    }

    /// <summary>
    /// Property to enable/disable sorting
    /// </summary>
    public Boolean DoSortingByControl
    {
      get { return this.mSortEnabled; }
      set { this.mSortEnabled = value; }
    }

    public Boolean SkipFirstNodeWhileSorting
    {
      get { return this.mSkipFirstNodeWhileSorting; }
      set { this.mSkipFirstNodeWhileSorting = value; }
    }

    /// <summary>
    /// Determine if a node's check status must be changed if the node's text is clicked
    /// </summary>
    [DefaultValue(false), Browsable(true)]
    public bool ChangeNodeCheckStateOnNodeTextClick { get; set; }

    #endregion Properties

    #region Methods

    #region Methods to handle the actual sort process

    /// <summary>
    /// Re-sorts with the current comparer and redraws. Unlike header clicks, this runs directly and
    /// not through a command.
    /// </summary>
    public void Sort()
    {
      this.DoSort(this.mActiveComparer);
      this.Invalidate(); //force a screen redraw - bad performance
    }

    /// <summary>
    /// Handler, which is triggered by clicking on the column header. This handler sets some stuff in the control and triggers the method to do the actual sorting.
    /// </summary>
    /// <param name="selectedColIndex"></param>
    /// <param name="isAscending"></param>
    private void SortHandler(int selectedColIndex, bool isAscending)
    {
      // selectedColIndex must be a valid column index; the check only guards against a view with
      // no columns.
      if (this.Columns.Count > 0)
      {
        var selectedCol = this.Columns[selectedColIndex];
        this.SortWithChildNodes = true;
        // The column's existing comparer is reused when it already has the requested column and
        // direction. Otherwise a new one replaces it.
        var oldComparer = selectedCol.Comparer as CnMultiColumnTreeViewComparer;
        if (oldComparer == null || oldComparer.Ascending != isAscending || oldComparer.SortColumn != selectedColIndex)
        {
          selectedCol.Comparer = new CnMultiColumnTreeViewComparer(selectedColIndex, isAscending);
        }
        this.DoSort((CnMultiColumnTreeViewComparer)selectedCol.Comparer);
      }
    }
    /// <summary>
    /// Should do the actual sort job
    /// </summary>
    /// <param name="iComparer"></param>
    private void DoSort(CnMultiColumnTreeViewComparer iComparer)
    {
      // With SkipFirstNodeWhileSorting set, at least one root node must exist, because Nodes[0] is
      // read unconditionally.
      TreeNodeAdv skiped = null;
      if (this.mSkipFirstNodeWhileSorting)
      {
        skiped = this.Nodes[0];
        this.Nodes.RemoveAt(0);
      }
      // Maps each removed SkipSorting root node to its index in the list after the first node was
      // taken out. SortedDictionary gives ascending order for reinsertion.
      SortedDictionary<int, CnTreeNodeAdv> lSkippedNodes = new SortedDictionary<int, CnTreeNodeAdv>();
      // Walks backwards so RemoveAt does not shift the indices still to be visited. Children of
      // pinned nodes are not sorted, because those nodes are out of the list during SortRecursive.
      for (int i = this.Nodes.Count - 1; i > -1; i--)
      {
        var nAdv = this.Nodes[i] as CnTreeNodeAdv;
        if (nAdv != null && nAdv.SkipSorting)
        {
          lSkippedNodes[i] = nAdv;
          this.Nodes.RemoveAt(i);
        }
      }
      this.SortRecursive(this.Nodes, iComparer);
      // The comparer is stored before the icon is drawn, so the next header click toggles relative
      // to this sort.
      mActiveComparer = iComparer;
      this.RenderSortIcon(this.mActiveComparer.SortColumn, this.mActiveComparer.Ascending);

      if (this.mSkipFirstNodeWhileSorting)
      {
        this.Nodes.Insert(0, skiped);
      }

      // Reinserting in ascending index order puts each pinned node back at its old slot. Example:
      // roots [H, A, S(pinned), B] with the first node skipped. Removing H gives [A, S, B] and
      // records S at 1. That leaves [A, B] to sort; H goes back to 0, and S goes to 1 + 1 = 2,
      // giving [H, A, S, B].
      foreach (var kvp in lSkippedNodes)
      {
        var iNew = this.mSkipFirstNodeWhileSorting ? kvp.Key + 1 : kvp.Key;
        this.Nodes.Insert(iNew, kvp.Value);
      }
    }

    /// <summary>
    /// recursive sorting that actually does the sort of the treenodes
    /// </summary>
    /// <param name="iNodes"></param>
    /// <param name="iComparer"></param>
    private void SortRecursive(ArrayList iNodes, IComparer iComparer)
    {
      // Sorts this level in place with ArrayList.Sort, then descends into every node that has
      // children, so the whole tree uses one comparer.
      iNodes.Sort(iComparer);
      foreach (TreeNodeAdv tempNode in iNodes)
      {
        if (tempNode.Nodes != null && tempNode.Nodes.Count > 0)
        {
          this.SortRecursive(tempNode.Nodes, iComparer);
        }
      }
    }

    /// <summary>
    /// Removes the sort icon from all columns
    /// </summary>
    public void RemoveSortIcon()
    {
      foreach (TreeColumnAdv lColumn in this.Columns)
      {
        lColumn.LeftImage = null;
      }
    }

    /// <summary>
    /// Shows the sort icon in the given column
    /// </summary>
    /// <param name="iColumnIndex"></param>
    /// <param name="iAscending"></param>
    public void RenderSortIcon(int iColumnIndex, bool iAscending)
    {
      // Clears every column's icon first so only one column shows a sort arrow; iColumnIndex must
      // be in range.
      foreach (TreeColumnAdv lColumn in this.Columns)
      {
        lColumn.LeftImage = null;
      }
      if (iAscending)
        this.Columns[iColumnIndex].LeftImage = CoSharedImageList.GetImageByName("General_sortasc");
      else
        this.Columns[iColumnIndex].LeftImage = CoSharedImageList.GetImageByName("General_sortdec");
    }
    #endregion Methods to handle the actual sort process

    /// <summary>
    /// Executes the node expanded command, when a node is expanded
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CnMultiColumnTreeView_AfterExpand(object sender, TreeViewAdvNodeEventArgs e)
    {
      // Builds the command only when a processor is attached and the processor holds a registered
      // CommandNodeExpanded.
      if (sender is CnMultiColumnTreeView && this.ControlCommandProcessor != null)
      {
        CommandNodeExpanded lExpandCommand = this.ControlCommandProcessor.GetCommand(msCommandNodeExpanded) as CommandNodeExpanded;
        if (lExpandCommand != null)
        {
          // The node is identified by its text path, using PathSeparator, so
          // ProcessingFinishedHandler can find it again with GetNodeFromPath.
          lExpandCommand.ExpandedNode = e.Node.GetPath(this.PathSeparator);
          lExpandCommand.NodeIsExpanded = e.Node.Expanded;
          lExpandCommand.SenderName = this.Name;
          this.ControlCommandProcessor.DoExecuteCommand(lExpandCommand);
        }
      }
    }
    #endregion Methods

    #region ICnCommandEnabledControl Members

    /// <summary>
    /// ProcessingFinishedHandler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="eventArgs"></param>
    public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
    {
      CommandNodeExpanded lExpandCommand = eventArgs.Command as CommandNodeExpanded;
      // Expand commands are matched by the control's Name, while sort commands below are matched
      // by mUniqueName.
      if (lExpandCommand != null && lExpandCommand.SenderName.Equals(this.Name))
      {
        //Search node
        TreeNodeAdv lNode = this.GetNodeFromPath(lExpandCommand.ExpandedNode);
        if (lNode != null)
        {
          // Sets the node to the state recorded in the command, expanding or collapsing it.
          if (lExpandCommand.NodeIsExpanded)
            lNode.Expand();
          else
            lNode.Expanded = false;
        }     
      }

      CommandSort lSortCommand = eventArgs.Command as CommandSort;
      // Only sort commands raised by this instance, or restored with its name by
      // CommandDeserializedHandler, trigger SortHandler.
      if (lSortCommand != null && lSortCommand.SenderName == this.mUniqueName)
      {
        int lColumn = lSortCommand.Column;
        bool lAsc = lSortCommand.Ascending;
        SortHandler(lColumn, lAsc);
      }
    }

    /// <summary>
    /// CommandDeserializedHandler
    /// </summary>
    /// <param name="commandProcessor"></param>
    /// <param name="eventArgs"></param>
    public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs eventArgs)
    {
      // Taking the deserialized sender name lets replayed sort commands pass the mUniqueName check
      // in ProcessingFinishedHandler.
      CommandSort lCommand = eventArgs.Command as CommandSort;
      if (lCommand != null)
      {
        this.mUniqueName = lCommand.SenderName;
      }
    }

    public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
    {
    }

    /// <summary>
    /// InitializeCommandsHandler
    /// </summary>
    /// <param name="commandProcessor"></param>
    public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
    {
      CommandNodeExpanded lExpandCommand = new CommandNodeExpanded(commandProcessor);
      // Each command is added only if the processor does not already hold one with that name, so
      // several tree views can share one processor.
      if (commandProcessor.GetCommand(lExpandCommand.Name) == null)
        commandProcessor.AddCommand(lExpandCommand);

      CommandSort lSortCommand = new CommandSort(commandProcessor);
      if (commandProcessor.GetCommand(CnMultiColumnTreeView.msCommandSort) == null)
      {
        commandProcessor.AddCommand(lSortCommand);
      }

    }

    public CoCommandProcessor ControlCommandProcessor
    {
      get
      {
        return this.mControlCommandProcessor;
      }
      set
      {
        this.mControlCommandProcessor = value;
      }
    }

    #endregion ICnCommandEnabledControl Members

    /// <summary>
    /// Carries the clicked column, the chosen direction and the sender identity from a header click
    /// to ProcessingFinishedHandler.
    /// </summary>
    [Serializable]
    private class CommandSort : CoCommandBase
    {
      #region Fields

      bool mAscending = true;
      int mColumn;
      string mSenderName = "";

      #endregion Fields

      #region Properties

      public int Column
      {
        get
        {
          return this.mColumn;
        }
        set
        {
          this.mColumn = value;
        }
      }
      public Boolean Ascending
      {
        get
        {
          return this.mAscending;
        }
        set
        {
          this.mAscending = value;
        }
      }

      public string SenderName
      {
        get
        {
          return mSenderName;
        }
        set { mSenderName = value; }
      }
      #endregion Properties

      #region Methods

      public CommandSort(CoCommandProcessor iCommandProcessor)
        : base(iCommandProcessor)
      {
      }

      /// <summary>
      /// init
      /// </summary>
      protected override void Init()
      {
        this.Init(msCommandSort, -1, "Sort");
      }
      #endregion Methods
    }

    /// <summary>
    /// Carries a node's path, its new expanded state and the sending control's Name.
    /// </summary>
    [Serializable]
    public class CommandNodeExpanded : CoCommandBase
    {
      #region Fields

      string mExpandedNode = "";
      bool mExpanded = true;
      string mSenderName = "";

      #endregion Fields

      #region Properties

      public Boolean NodeIsExpanded
      {
        get
        {
          return this.mExpanded;
        }
        set
        {
          this.mExpanded = value;
        }
      }

      public string ExpandedNode
      {
        get
        {
          return this.mExpandedNode;
        }
        set
        {
          this.mExpandedNode = value;
        }
      }

      public string SenderName
      {
        get
        {
          return mSenderName;
        }
        set { mSenderName = value; }
      }
      #endregion Properties

      #region Methods

      public CommandNodeExpanded(CoCommandProcessor iCommandProcessor)
        : base(iCommandProcessor)
      {
      }

      /// <summary>
      /// init
      /// </summary>
      protected override void Init()
      {
        this.Init(msCommandNodeExpanded, -1, "NodeExpanded/Collabsed");
      }
      #endregion Methods
    }

    #region Public Delegates
    public delegate void ColumnHeaderClickedEventHandler(int iColumIndex);
    #endregion


    #region Public Events
    /// <summary>
    /// Raised with the clicked column index only while control sorting is disabled.
    /// </summary>
    [field: NonSerialized]
    public event ColumnHeaderClickedEventHandler OnColumnHeaderClicked;
    #endregion

    [DefaultValue(true)]
    [Browsable(false)]
    public bool ExpandOnDoubleClick
    {
      get { return this.mExpandOnDoubleClick; }
      set { this.mExpandOnDoubleClick = value; }
    }

    /// <summary>
    /// When expanding on double-click is off, the node's plus/minus is hidden during base handling
    /// and then restored. With no node under the cursor, base handling is skipped entirely.
    /// </summary>
    protected override void OnDoubleClick(EventArgs e)
    {
      //To avoid implicit expanding we turn off the node's control if ExpandOnDoubleClick is false.
      if (!ExpandOnDoubleClick)
      {
        Point location = this.PointToClient(Cursor.Position);
        TreeNodeAdv node = GetNodeAtPoint(location);
        bool bNodeControlState;
        if (node != null)
        {
          bNodeControlState = node.PlusMinus.Visible;
          node.PlusMinus.Visible = false;
          base.OnDoubleClick(e);
          node.PlusMinus.Visible = bNodeControlState;
        }
      }
      else
        base.OnDoubleClick(e);
    }

    #region Private Helpers


    /// <summary>
    /// Returns Bounds with its location replaced by the screen position of the client origin; only
    /// the location is used by the caller.
    /// </summary>
    private Rectangle GetTreeViewRectangle()
    {
      Rectangle lTreeViewRectangle = this.Bounds;
      Point lTreeViewLocationOnScreen = this.PointToScreen(Point.Empty);
      lTreeViewRectangle.X = lTreeViewLocationOnScreen.X;
      lTreeViewRectangle.Y = lTreeViewLocationOnScreen.Y;
      return lTreeViewRectangle;
    }

    /// <summary>
    /// Converts the cursor's screen position to client coordinates. Example: client origin at
    /// screen (100, 200) and cursor at (130, 215) gives (30, 15).
    /// </summary>
    private Point GetCursorPositionInTreeView()
    {
      Point lCursorPosition = Cursor.Position;
      Rectangle lTreeViewRectangle = GetTreeViewRectangle();
      Point lCursorPositionInTreeView = new Point(lCursorPosition.X - lTreeViewRectangle.Location.X, lCursorPosition.Y - lTreeViewRectangle.Location.Y);
      return lCursorPositionInTreeView;
    }

    /// <summary>
    /// Starts from the node bounds and moves X past the plus/minus, then past the check box or
    /// option button. The final width is the measured text width.
    /// </summary>
    private Rectangle GetTreeNodeTextBounds(TreeNodeAdv treeNode)
    {
      Rectangle lNodeTextRectangle = treeNode.Bounds;
      if(treeNode.ShowPlusMinus)
      {
        lNodeTextRectangle.X = treeNode.PlusMinus.Bounds.Right;
        lNodeTextRectangle.Width = lNodeTextRectangle.Width - treeNode.PlusMinus.Bounds.Width;
      }

      if (treeNode.ShowCheckBox)
      {
        lNodeTextRectangle.X = treeNode.CheckBox.Bounds.Right;
        lNodeTextRectangle.Width = lNodeTextRectangle.Width - treeNode.CheckBox.Bounds.Width;
      }
      else if (treeNode.ShowOptionButton)
      {
        lNodeTextRectangle.X = treeNode.OptionButton.Bounds.Right;
        lNodeTextRectangle.Width = lNodeTextRectangle.Width - treeNode.OptionButton.Bounds.Width;
      }

      // Measured with the node's own font, so the hit area fits the rendered text and not the
      // whole row.
      SizeF lTextSize = _graphicsObject.MeasureString(treeNode.Text, treeNode.Font);

      lNodeTextRectangle.Width = (int)lTextSize.Width;

      return lNodeTextRectangle;
    }
    #endregion

    /// <summary>
    /// Toggles the check box or option button only when the feature is on and the click lands
    /// inside the node's text bounds.
    /// </summary>
    private void OnNodeMouseClick(object sender, MultiColumnTreeViewAdvMouseClickEventArgs e)
    {
      if(!ChangeNodeCheckStateOnNodeTextClick)
        return;

      TreeNodeAdv lClickedNode = e.Node;
      if(lClickedNode == null)
        return;

      Point lCursorPositionInTreeView = GetCursorPositionInTreeView();

      Rectangle lNodeTextRectangle = GetTreeNodeTextBounds(lClickedNode);

      if (!lNodeTextRectangle.Contains(lCursorPositionInTreeView))
        return;

      if (lClickedNode.ShowCheckBox)
        lClickedNode.Checked = !lClickedNode.Checked;
      else if (lClickedNode.ShowOptionButton)
        lClickedNode.Optioned = !lClickedNode.Optioned;

    }

    /// <summary>
    /// Chooses the next sort column and direction and sends them as a command, or only reports the
    /// column index when control sorting is disabled.
    /// </summary>
    private void CnMultiColumnTreeView_ColumnClick(object sender, TreeViewColumnSelectedChangedEventArgs e)
    {
      int lCol = 0;
      if (!this.mSortEnabled)
      {
        if (this.OnColumnHeaderClicked != null)
        {
          lCol = this.Columns.IndexOf(e.Column);
          this.OnColumnHeaderClicked(lCol);
        }
        return;
      }

      if (mActiveComparer != null && Nodes != null && e.Column != null)
      {
        lCol = Columns.IndexOf(e.Column);
        // Picks the direction. A column with its own comparer flips that comparer. Otherwise,
        // clicking the active sort column flips the active direction, and any other column keeps
        // it. Example: from the initial (0, ascending), clicking column 0 gives descending and
        // clicking column 2 gives ascending.
        var lAsc = mActiveComparer.Ascending;
        if(e.Column.Comparer != null)
        {
          lAsc = !((CnMultiColumnTreeViewComparer)e.Column.Comparer).Ascending;
        }
        else if (lCol == mActiveComparer.SortColumn)
        {
          lAsc = !mActiveComparer.Ascending;
        }

        // The sort itself happens later, when the processor reports completion to
        // ProcessingFinishedHandler.
        if (ControlCommandProcessor != null && sender is CnMultiColumnTreeView)
        {
          CommandSort lSortCommand = (CommandSort)this.ControlCommandProcessor.GetCommand(msCommandSort);
          if (lSortCommand != null)
          {
            lSortCommand.Column = lCol;
            lSortCommand.Ascending = lAsc;
            lSortCommand.SenderName = mUniqueName;
            ControlCommandProcessor.DoExecuteCommand(lSortCommand);
          }
        }
      }
    }

    #region Private Methods

    private void Nodes_CollectionChanged(object sender, CollectionChangeEventArgs e)
    {
      if (mSortEnabled)
      {
        if (e.Action == CollectionChangeAction.Add)
        {
          this.DoSort(mActiveComparer);
          this.Invalidate(); //force a screen redraw - bad performance
        }
      }
    }
    #endregion Private Methods
  }
}
