/*
 * Builds the navigation pane's filter tree for a query view's free axis. DisplayTree gathers each
 * characteristic that either carries a selection or is listed in the axis's saved filter
 * parameters, sorts them by display text, and hands each one to DisplayCharacteristic. That method
 * nests the selection underneath through DisplayMembers or the DisplayLevelMembers pair, unless
 * simple mode is on. Expand and collapse events write the expanded state back into custom
 * parameters, which the display methods read on the next rebuild. Setting a property, a filter
 * change or a finished paste sets RedrawNecessary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using java.lang;
using java.util;

using Syncfusion.Windows.Forms.Tools;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.Images;

using IntersectionType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
	/// Implements the treecontrol to display the filter. Commands can be invoked by drag and drop, 
	/// toolbar buttons, context menu entries and menu entries in the 'Analysis' menu.
	public class CnFilterTreeControl : CnTreeControl
	{
		/// Contains the query view to be displayed
		private IQueryView mQueryView;

		/// <summary>
		/// Free axis of the current query view. Set only by the QueryView setter, and the source of
		/// the characteristics and of the saved filter parameter list.
		/// </summary>
		private IQvAxis mQvAxis;

		/// <summary>
		/// When true, DisplayCharacteristic adds characteristic nodes only, with no member or
		/// selection children.
		/// </summary>
		private bool mSimpleMode = false;

		private bool mShowValidToInHierarchyText = false;

		/// <summary>
		/// Index into pTree.RightImageList of the icon shown on filtered characteristic nodes. It
		/// stays -1 until the constructor sets it.
		/// </summary>
		private int mImageIndexFilter = -1;

		private System.ComponentModel.IContainer components;

		#region properties

		public bool SimpleMode
		{
			get { return this.mSimpleMode; }
			set
			{
				// Only a real change flags RedrawNecessary, so assigning the same value again does
				// not cause a rebuild.
				if(value != this.mSimpleMode)
				{
					this.mSimpleMode = value;
					this.RedrawNecessary = true;
				}
			}
		}

		/// Gets and sets the query view
		public IQueryView QueryView
		{
			get { return this.mQueryView; }
			set
			{
				this.mQueryView = value;
				// Assigning null only replaces mQueryView; mQvAxis keeps its old axis, but
				// DisplayTree checks mQueryView first and so shows nothing.
				if(this.mQueryView != null)
				{
					this.mQvAxis = this.mQueryView.getFreeAxis();
					this.pDisplayObject = this.mQvAxis;
					// Drops on the empty area of the tree are directed at the shared CrFilter
					// instance.
					this.pEmptyDragDropTarget = CrFilter.Instance;

					this.RedrawNecessary = true;
				}
			}
		}

		/// Shows the "valid to" attribute in hierarchy names
		public bool ShowValidToInHierarchyText
		{
			get
			{
				return this.mShowValidToInHierarchyText;
			}

			set
			{
				if (value != this.mShowValidToInHierarchyText)
				{
					this.mShowValidToInHierarchyText = value;
					this.RedrawNecessary = true;
				}
			}
		}

		#endregion

		#region constructors

		/// Constructor
		public CnFilterTreeControl() : base()
		{
			InitializeComponent();
			// With load on demand off, DisplayLevelMembers builds the whole selected hierarchy at
			// once instead of adding CnLoading placeholder nodes.
			this.pLoadOnDemand = false;
			this.pFetchValuesAsync = false;
			this.pTree.RightImageList = CoSharedImageList.GetImageList(CoSharedImageList.ImageSizesEnum.Image16x16);
			// This index into the 16x16 shared image list is what DisplayCharacteristic places on
			// filtered characteristic nodes.
			this.mImageIndexFilter = 279;
			// Subscribes to the shared filter's change event; Dispose removes this handler again.
			CrFilter.Instance.FilterChanged += CrFilter_FilterChanged;
		}

		#endregion

		#region protected methods

		/// Displays the header of the data model
		protected override void DisplayHeader()
		{
			base.DisplayHeader();
		}

		/// Displays the tree containing query view information
		protected override void DisplayTree()
		{
			Iterator iChars = null;
			IQvCharacteristic iChar = null;
			IComponentList iComponentList = null;
			IRestrictedModifiableList iCharList = null;
			IModifiableList iComponentlist = null;
			SortedList<string, IQvCharacteristic> iSortedChars;
			iSortedChars = new SortedList<string, IQvCharacteristic>();

			// Layout is suspended while all nodes are rebuilt; ResumeLayout(false) at the end does
			// not force an immediate layout pass.
			SuspendLayout();

			// clear tree
			this.pTree.Nodes.Clear();

			if (this.mQueryView != null && this.mQvAxis != null)
			{
				iCharList = this.mQvAxis.getCharacteristics();
				if (iCharList != null)
				{
					iChars = iCharList.iterator();
					if (iChars != null)
					{
						// Suffix counter for duplicate texts in the first pass. Two
						// characteristics both titled "Region" are keyed "Region" and "Region1",
						// and x becomes 2.
						int x = 1;
						while (iChars.hasNext())
						{
							iChar = (IQvCharacteristic)iChars.next();
							// First pass: takes every free-axis characteristic whose selection
							// state has at least one component, which means it actively filters.
							if (iChar.supportsSelectionState())
							{
								iComponentList = iChar.getSelectionState();
								if (iComponentList != null)
								{
									iComponentlist = iComponentList.getComponents();
									// Characteristics with an empty selection are skipped here;
									// they appear only if the saved parameter list below names
									// them.
									if (iComponentlist != null && !iComponentlist.isEmpty())
									{
										string iString = iChar.getText();
										if (iSortedChars.ContainsKey(iString))
										{
											iString += x.ToString();
											x++;
										}
										iSortedChars.Add(iString, iChar);
									}
								}
							}
						}
					}
				}

				// Second pass: this list holds the characteristics the user kept in the filter
				// pane, stored as indexed "characteristic" entries whose value is a characteristic
				// name.
				IParameterList iFilterChars = this.mQvAxis.getCustomParameters("dramevel.ip.bi.bics.office.navigation.filter");

				if (iFilterChars.existsAny("characteristic"))
				{
					int x = -1;
					// Indices run from 0 up to and including the maximum; exists skips gaps in the
					// numbering.
					for (int i = 0; i <= iFilterChars.getMaximumIndex("characteristic"); i++)
					{
						if (iFilterChars.exists("characteristic", i))
						{
							IParameter iFilterChar = iFilterChars.getParameter("characteristic", i);
							IQvCharacteristic iQvChar = this.mQueryView.getCharacteristic(iFilterChar.getValue());
							if (iQvChar != null)
							{
								// An entry is dropped from the saved list once its characteristic
								// can no longer drill down or has left the free axis.
								if (!iQvChar.supportsDrillDown() || iQvChar.getAxis() == null || iQvChar.getAxis().getAxisName() != Axis.FREE)
								{
									iFilterChars.remove("characteristic", i);
								}
								else if (iQvChar.supportsSelectionState())
								{
									iComponentList = iQvChar.getSelectionState();
									if (iComponentList != null)
									{
										iComponentlist = iComponentList.getComponents();
										if (iComponentlist != null && !iComponentlist.isEmpty())
										{
											// A characteristic that now has a selection was
											// already taken in the first pass, so its saved entry
											// is removed instead of adding it twice.
											iFilterChars.remove("characteristic", i);
										}
										else
										{
											string iString = iQvChar.getText();
											// Here a duplicate text gets the parameter index as
											// suffix. A second "Region" stored at index 3 is keyed
											// "Region3".
											if (iSortedChars.ContainsKey(iString))
											{
												iString += i.ToString();
												x--;
											}
											iSortedChars.Add(iString, iQvChar);
										}
									}
								}
							}
						}
					}
				}

				// SortedList enumerates its values in key order, so nodes appear alphabetically by
				// display text, including any suffix.
				foreach (IQvCharacteristic item in iSortedChars.Values)
				{
					this.DisplayCharacteristic(this.pTree.Root, item);
				}
			}

			ResumeLayout(false);
		}

		/// Displays one characteristic
		/// the directory node where the characteristic will be displayed
		/// the characteristic to be displayed
		private void DisplayCharacteristic(TreeNodeAdv iNode, IQvCharacteristic iCharacteristic)
		{
			TreeNodeAdv iCharNode = null;
			
			if (iCharacteristic != null)
			{
				iCharNode = new TreeNodeAdv();
				// The text follows the current key/text display mode; a null or empty result falls
				// back to the technical name.
				string ttt = CrBicsTextHelper.GetText(this.mKeyTextDisplay, iCharacteristic);
				if (string.IsNullOrEmpty(ttt))
				{
					ttt = iCharacteristic.getName();
				}
				iCharNode.Text = ttt;
				// A structure that contains key figures is always labelled with the localized
				// "Measures" text, whatever its own text is.
				if (iCharacteristic is IQvStructure && ((IQvStructure) iCharacteristic).containsKeyfigures())
				{
					iCharNode.Text = CoLanguageOptions.GetLocalizedText("lbl.Measures", "Measures");
				}

				// add external hierarchy to display text
				if (iCharacteristic.isHierarchyAssigned())
				{
					IHierarchy iyHierarchy = iCharacteristic.getHierarchy();
					// The hierarchy text is appended only while the hierarchy is active. For
					// example, a characteristic "Cost Center" with an active hierarchy whose text
					// is "Standard" gives "Cost Center (Standard)".
					if (iyHierarchy.isActive())
					{
						iCharNode.Text +=
							" (" + CrBicsTextHelper.GetText(this.mKeyTextDisplay, iyHierarchy, false, true, this.mShowValidToInHierarchyText) + ")";
					}
				}

				// The tag identifies the node as a characteristic for UpdateNodeStyles and for the
				// expand and collapse handlers.
				iCharNode.Tag = iCharacteristic;

				IParameterList iSavedStates = iCharacteristic.getCustomParameters("dramevel.ip.bi.bics.office.navigation");
				// Restores the expansion saved by OnAfterExpand under the same parameter key; any
				// "expanded" entry counts, regardless of its value.
				if (iSavedStates.existsAny("expanded"))
				{
					iCharNode.Expanded = true;
				}

				if (!this.SimpleMode)
				{
					// Only a structure with an assigned hierarchy is shown as a hierarchy; every
					// other characteristic, even one with an active hierarchy, goes through
					// DisplayMembers.
					if (iCharacteristic.isHierarchyAssigned() && iCharacteristic is IQvStructure)
					{
						this.DisplayLevelMembers(iCharNode, iCharacteristic);
					}
					else
					{
						this.DisplayMembers(iCharNode, iCharacteristic);
					}
				}

				CrQvCharacteristic iCharCrQvChar = (CrQvCharacteristic) MaQueryView.GetBicsWrapper(iCharacteristic);

				// The filter icon is withheld from characteristics whose wrapper reports dimension
				// synchronization dependence; UpdateDimensionSynchronizationIcon then gets the
				// node.
				if (CrCharacteristic.IsCharacteristicFiltered(iCharacteristic) && !iCharCrQvChar.IsDimensionSynchronizationDependent)
				{
					iCharNode.RightImageIndices = new int[] { this.mImageIndexFilter };
				}

				this.UpdateDimensionSynchronizationIcon(iCharNode);
				// The node is attached only after its text, tag, children and icons are set. A
				// null parent builds the node but discards it.
				if (iNode != null)
				{
					iNode.Nodes.Add(iCharNode);
				}
			}
		}

		/// <summary>
		/// Would add an attributes container node tagged with a CrQvCharacteristicAttributes
		/// wrapper, holding one child per result set attribute. Nothing is added when the
		/// characteristic has no result set attributes.
		/// </summary>
		private void DisplayAttributes(TreeNodeAdv iCharNode, IQvCharacteristic iCharacteristic)
		{
			TreeNodeAdv iNode = null;
			TreeNodeAdv iCharAttrsNode = null;
			Iterator iterator = null;
			IQvAttribute iAttribute = null;
			IModifiableList iResultSetAttributes; 
			CrQvCharacteristicAttributes iCharAttributes = null;

			if (iCharacteristic != null)
			{
				iResultSetAttributes = iCharacteristic.getResultSetAttributes();
				if (iResultSetAttributes != null && iResultSetAttributes.size() > 0)
				{
					// generate container node
					iCharAttributes = new CrQvCharacteristicAttributes();
					iCharAttributes.Characteristic = (CrQvCharacteristic) MaQueryView.GetBicsWrapper(iCharacteristic);
					iCharAttrsNode = new TreeNodeAdv();
					iCharAttrsNode.Tag = iCharAttributes;
					iCharAttrsNode.Text = iCharAttributes.Text;

					// Uses the ".attributes" key, the same one the expand and collapse handlers
					// write for attribute container nodes.
					IParameterList iSavedStates = iCharacteristic.getCustomParameters("dramevel.ip.bi.bics.office.navigation.attributes");
					if (iSavedStates.existsAny("expanded"))
					{
						iCharAttrsNode.Expanded = true;
					}

					// add container node
					iCharNode.Nodes.Add(iCharAttrsNode);

					iterator = iResultSetAttributes.iterator();
					if (iterator != null)
					{
						while (iterator.hasNext())
						{
							iAttribute = (IQvAttribute)iterator.next();

							iNode = new TreeNodeAdv();
							iNode.Text = CrBicsTextHelper.GetText(this.mKeyTextDisplay, iAttribute);
							iNode.Tag = iAttribute;
							if (iCharNode != null)
							{
								iCharAttrsNode.Nodes.Add(iNode);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Shows a characteristic's selection as child nodes in one of four forms. With no
		/// selection, one all-members node is shown. An active hierarchy gives one hierarchy-node
		/// summary, a selection that is not purely single members gives one range summary, and
		/// otherwise each selected member gets its own node.
		/// </summary>
		private void DisplayMembers(TreeNodeAdv iCharNode, IQvCharacteristic iCharacteristic)
		{
			TreeNodeAdv iParentNode = iCharNode;
			TreeNodeAdv iNode = null;
			Iterator iterator = null;
			IInfoObjectMember iMember = null;
			List iMembers = null;
			bool iRangeSelectionInAction = false;
			bool iHierarchySelectionInAction = false;
			CnQvAllMembersSelection iAllMembersSelection = null;


			if (iCharacteristic != null && iCharacteristic.supportsSelectionState())
			{
				bool iSelectionsAvailable = iCharacteristic.getSelectionState().getComponents().isEmpty() == false;

				if (iSelectionsAvailable)
				{
					// An active hierarchy takes precedence, so the range check is made only when
					// no hierarchy is active.
					if (iCharacteristic.isHierarchyAssigned() && iCharacteristic.getHierarchy().isActive())
					{
							iHierarchySelectionInAction = true;
					}
					else
					{
						iRangeSelectionInAction = !iCharacteristic.getSelectionState().isOnlySingleMembersSelection(true);
					}
				}

				if (iSelectionsAvailable)
				{
					if (iHierarchySelectionInAction)
					{
						CnQvHierNodeSelection iMembersSelection = new CnQvHierNodeSelection();
						iMembersSelection.Characteristic = iCharacteristic;
						iNode = new TreeNodeAdv();
						iNode.Tag = iMembersSelection;
						iNode.Text = iMembersSelection.Text;
						iNode.BaseStyle = pNodeStyleRangeSelection;
						iCharNode.Nodes.Add(iNode);
					}
					else if (iRangeSelectionInAction)
					{
						CnQvRangeSelection iRangeSelection = new CnQvRangeSelection();
						iRangeSelection.Characteristic = iCharacteristic;
						iNode = new TreeNodeAdv();
						iNode.Tag = iRangeSelection;
						iNode.Text = iRangeSelection.Text;
						iNode.BaseStyle = pNodeStyleRangeSelection;
						iCharNode.Nodes.Add(iNode);
					}
					else
					{
						// Single-member case: lists the members in the order and filtering that
						// GetMembersFilteredSorted returns.
						iMembers = CrQvCharacteristic.GetMembersFilteredSorted(iCharacteristic);
						if (iMembers != null && iMembers.size() > 0)
						{
							iterator = iMembers.iterator();
							if (iterator != null)
							{
								CrPresentation iPresentation = CrBicsTextHelper.GetResultSetPresentation(iCharacteristic);
								while (iterator.hasNext())
								{
									iMember = (IInfoObjectMember)iterator.next();

									iNode = new TreeNodeAdv();
									// The result set text passes through ProcessNodeText twice; an
									// empty result falls back to the bracketed member name, for
									// example "[4711]".
									iNode.Text = this.ProcessNodeText(this.ProcessNodeText(CrBicsTextHelper.GetResultSetText(iPresentation, iMember)));
									if (string.IsNullOrEmpty(iNode.Text))
									{
										iNode.Text = $"[{iMember.getName()}]";
									}
									iNode.Tag = iMember;
									// Multi-line texts are marked by storing the newline string in
									// TagObject.
									if (iNode.Text.Contains(Environment.NewLine))
									{
										iNode.TagObject = Environment.NewLine;
									}

									if (iCharNode != null)
									{
										iParentNode.Nodes.Add(iNode);
									}
								}
							}
						}
					}
				}
				else
				{
					// An empty selection means no restriction, so a single all-members node stands
					// in for the whole characteristic.
					iAllMembersSelection = new CnQvAllMembersSelection();
					iAllMembersSelection.Characteristic = iCharacteristic;
					iNode = new TreeNodeAdv();
					iNode.Tag = iAllMembersSelection;
					iNode.Text = iAllMembersSelection.Text;
					iNode.BaseStyle = pNodeStyleAllMembersSelection;
					iParentNode.Nodes.Add(iNode);
				}
			}
		}

		
		/// Displays hierarchy of a characteristic
		/// the directory node where the hierarchy will be displayed
		/// the characteristic to be displayed
		private void DisplayLevelMembers(TreeNodeAdv iParentNode, IQvCharacteristic iCharacteristic)
		{
			// Shows the selected part of a structure's hierarchy under iParentNode. Fully
			// contained nodes get their own tree node, partially contained nodes pass their
			// children up to the parent, and uncontained nodes are searched for contained
			// descendants. Formula members of the structure are then appended.
			TreeNodeAdv iNode = null;
			Iterator iterator = null;
			IInfoObjectMember iMember = null;
			IHierarchy iHierarchy = null;

			if (iCharacteristic != null && iCharacteristic.supportsSelectionState() && iCharacteristic.isHierarchyAssigned())
			{
				iHierarchy = iCharacteristic.getHierarchy();
				if (iHierarchy != null)
				{
					IUnmodifiableList iNodes = iHierarchy.getRootNodes();

					// clear parent children
					if (this.pFetchValuesAsync && iParentNode != null)
					{
						iParentNode.Nodes.Clear();
					}

					iterator = iNodes.iterator();
					if (iterator != null)
					{
						while (iterator.hasNext())
						{
							iMember = (IInfoObjectMember)iterator.next();
							if (iMember.getType() == MemberType.HIERARCHY_NODE)
							{
								INode iHierNode = (INode)iMember;
								IntersectionType iContainment = iMember.containedInSelection(iCharacteristic.getSelectionState());
								// Containment decides the shape. Example: root A partially
								// contained, with child B fully contained; A gets no node, and B
								// is shown directly under iParentNode.
								if (iContainment != IntersectionType.NOT_CONTAINED)
								{
									if (iContainment != IntersectionType.PARTIALLY_CONTAINED)
									{
										iNode = new TreeNodeAdv();
										iNode.Text = this.ProcessNodeText(iMember.getText());
										iNode.Tag = iMember;
										if (iNode.Text.Contains(Environment.NewLine))
										{
											iNode.TagObject = Environment.NewLine;
										}
									}
									else
									{
										// Reusing the parent makes the children of a partially
										// contained node attach one level up; the Equals check
										// below then keeps the parent from being added to itself.
										iNode = iParentNode;
									}

									if (!iHierNode.isLeaf())
									{
										if (this.pLoadOnDemand)
										{
											TreeNodeAdv iLoadNode = new TreeNodeAdv();
											iLoadNode.Tag = CnLoading.Instance;
											iLoadNode.Text = CnLoading.Instance.Text;
											iNode.Nodes.Add(iLoadNode);
										}
										else
										{
											this.DisplayLevelMembers(iNode, iHierNode, iCharacteristic);
										}
									}

									if (iParentNode != null && !iParentNode.Equals(iNode))
									{
										iParentNode.Nodes.Add(iNode);
									}
								}
								else
								{
									// A hierarchy node outside the selection is not shown, but its
									// subtree is still searched, and any contained descendants are
									// attached to the current parent.
									this.DisplayLevelMembers(iParentNode, iHierNode, iCharacteristic);
								}
							}
							else if (iMember.getType() == MemberType.MEMBER && 
								iMember.containedInSelection(iCharacteristic.getSelectionState()) != IntersectionType.NOT_CONTAINED)
							{
								iNode = new TreeNodeAdv();
								iNode.Text = this.ProcessNodeText(iMember.getText());
								iNode.Tag = iMember;
								if (iNode.Text.Contains(Environment.NewLine))
								{
									iNode.TagObject = Environment.NewLine;
								}
								if (iParentNode != null)
								{
									iParentNode.Nodes.Add(iNode);
								}
							}
						}
					}
				}

				// add treeview virtual root for measures hierarchy
				if (iCharacteristic is IQvStructure)
				{
					TreeNodeAdv iVRootNode = new TreeNodeAdv();
					// DisplayMembers is run into a throwaway root with mValuesFetchedLimited
					// temporarily cleared, and the flag is restored right after, so the limit
					// setting outside is unchanged.
					bool iFetchedLimited = this.mValuesFetchedLimited;
					this.mValuesFetchedLimited = false;
					this.DisplayMembers(iVRootNode, iCharacteristic);
					this.mValuesFetchedLimited = iFetchedLimited;
					for (int i = 0; i < iVRootNode.Nodes.Count; i++)
					{
						TreeNodeAdv iMember1 = iVRootNode.Nodes[i];
						// Only nodes tagged with formulas are moved. The decrement assumes that
						// adding a node to iParentNode removes it from iVRootNode.Nodes, so the
						// next node moves into index i.
						if (iMember1.Tag is IQvFormula)
						{
							iParentNode.Nodes.Add(iMember1);
							--i;
						}
					}
				}
			}
		}

		/// <summary>
		/// Recursive step of DisplayLevelMembers over the children of one hierarchy node, using the
		/// same containment rules, and called with the same parent for partially contained and
		/// uncontained nodes.
		/// </summary>
		private void DisplayLevelMembers(TreeNodeAdv iParentNode, INode iHierNode, IQvCharacteristic iCharacteristic)
		{
			TreeNodeAdv iNode = null;
			IUnmodifiableList iNodeChildren = null;
			Iterator iterator = null;
			IInfoObjectMember iMember = null;

			// Leaves and null nodes end the recursion at once.
			if (iCharacteristic != null && iCharacteristic.supportsSelectionState() && iHierNode != null && !iHierNode.isLeaf())
			{
				iNodeChildren = iHierNode.getChildren();
				if (iNodeChildren != null)
				{
					iterator = iNodeChildren.iterator();
					if(iterator != null)
					{
						while (iterator.hasNext())
						{
							iMember = (IInfoObjectMember)iterator.next();
							if (iMember.getType() == MemberType.HIERARCHY_NODE)
							{
								INode iHierNode1 = (INode)iMember;
								IntersectionType iContainment = iMember.containedInSelection(iCharacteristic.getSelectionState());
								if (iContainment != IntersectionType.NOT_CONTAINED)
								{
									if (iContainment != IntersectionType.PARTIALLY_CONTAINED)
									{
										iNode = new TreeNodeAdv();
										iNode.Text = this.ProcessNodeText(iMember.getText());
										iNode.Tag = iMember;
										if (iNode.Text.Contains(Environment.NewLine))
										{
											iNode.TagObject = Environment.NewLine;
										}
									}
									else
									{
										iNode = iParentNode;
									}

									if (!iHierNode1.isLeaf())
									{
										if (this.pLoadOnDemand)
										{
											TreeNodeAdv iLoadNode = new TreeNodeAdv();
											iLoadNode.Tag = CnLoading.Instance;
											iLoadNode.Text = CnLoading.Instance.Text;
											iNode.Nodes.Add(iLoadNode);
										}
										else
										{
											this.DisplayLevelMembers(iNode, iHierNode1, iCharacteristic);
										}
									}

									if (iParentNode != null && !iParentNode.Equals(iNode))
									{
										iParentNode.Nodes.Add(iNode);
									}
								}
								else
								{
									// The subtree of an uncontained node is still searched, so
									// selected grandchildren appear under the nearest shown
									// ancestor.
									this.DisplayLevelMembers(iParentNode, iHierNode1, iCharacteristic);
								}
							}
							else if (iMember.getType() == MemberType.MEMBER && iMember.containedInSelection(iCharacteristic.getSelectionState()) != IntersectionType.NOT_CONTAINED)
							{
								iNode = new TreeNodeAdv();
								iNode.Text = this.ProcessNodeText(iMember.getText());
								iNode.Tag = iMember;
								if (iNode.Text.Contains(Environment.NewLine))
								{
									iNode.TagObject = Environment.NewLine;
								}
								if (iParentNode != null)
								{
									iParentNode.Nodes.Add(iNode);
								}
							}
						}
					}
				}
			}
		}

		protected override void UpdateNodeStyles(TreeNodeAdv iNode)
		{
			if (iNode != null)
			{
				if (iNode.Tag is IQvCharacteristic)
				{
					// The no-presentation style is reset first, so a characteristic that regained
					// result set presentations loses the grey style before the check below.
					if(iNode.BaseStyle == pNodeStyleNoMemberPresentation)
					{
						iNode.ResetBaseStyle();
						iNode.RecalculateAllDimensions();
					}
					// A characteristic with zero result set presentations gets the no-presentation
					// style; dimensions are recalculated after each style change.
					if (((IQvCharacteristic)iNode.Tag).getResultSetPresentations().size() == 0)
					{
						iNode.BaseStyle = pNodeStyleNoMemberPresentation;
						iNode.RecalculateAllDimensions();
					}
				}
			}
			// The base class styling runs for every node, including null and non-characteristic
			// nodes.
			base.UpdateNodeStyles(iNode);
		}

		#endregion

		#region event handling

		/// <summary>
		/// Raised by the shared CrFilter; only flags RedrawNecessary.
		/// </summary>
		protected void CrFilter_FilterChanged()
		{
			this.RedrawNecessary = true;
		}

		/// OnAfterCollapse event handler removes collapse states of all expanded characteristics from
		/// connection persistence
		protected override void OnAfterCollapse(object sender, TreeViewAdvNodeEventArgs e)
		{
			base.OnAfterCollapse(sender, e);
			// msIgnoreRedrawNecessary is static, so while it is set it applies to every
			// CnTreeControl, not just this one.
			CnTreeControl.msIgnoreRedrawNecessary = true;

			// The removed key matches the node type: the plain navigation key for characteristics,
			// ".values" for value containers and ".attributes" for attribute containers.
			if (e.Node.Tag is IQvCharacteristic)
			{
				CrUtils.RemoveCustomParameter((IQvCharacteristic)e.Node.Tag, "dramevel.ip.bi.bics.office.navigation", "expanded");
			}
			else if(e.Node.Tag is CrQvCharacteristicValues)
			{
				CrQvCharacteristic iQvCharacteristic = ((CrQvCharacteristicValues) e.Node.Tag).Characteristic;
				if (iQvCharacteristic != null)
				{
					CrUtils.RemoveCustomParameter(iQvCharacteristic.Characteristic, "dramevel.ip.bi.bics.office.navigation.values", "expanded");
				}
			}
			else if (e.Node.Tag is CrQvCharacteristicAttributes)
			{
				CrQvCharacteristic iQvCharacteristic = ((CrQvCharacteristicAttributes)e.Node.Tag).Characteristic;
				if (iQvCharacteristic != null)
				{
					CrUtils.RemoveCustomParameter(iQvCharacteristic.Characteristic, "dramevel.ip.bi.bics.office.navigation.attributes", "expanded");
				}
			}

			CnTreeControl.msIgnoreRedrawNecessary = false;
		}

		/// OnAfterExpand event handler adds all expanded characteristics in connection persistence
		protected override void OnAfterExpand(object sender, TreeViewAdvNodeEventArgs e)
		{
			base.OnAfterExpand(sender, e);
			// Set before the parameter write and cleared after it, mirroring OnAfterCollapse.
			CnTreeControl.msIgnoreRedrawNecessary = true;

			if (e.Node.Tag is IQvCharacteristic)
			{
				// Writes the "expanded" entry that DisplayCharacteristic reads to restore the
				// expansion on the next rebuild.
				CrUtils.SetCustomParameter((IQvCharacteristic)e.Node.Tag, "dramevel.ip.bi.bics.office.navigation", "expanded");
			}
			else if (e.Node.Tag is CrQvCharacteristicValues)
			{
				CrQvCharacteristic iQvCharacteristic = ((CrQvCharacteristicValues)e.Node.Tag).Characteristic;
				if (iQvCharacteristic != null)
				{
					CrUtils.SetCustomParameter(iQvCharacteristic.Characteristic, "dramevel.ip.bi.bics.office.navigation.values", "expanded");
				}
			}
			else if (e.Node.Tag is CrQvCharacteristicAttributes)
			{
				CrQvCharacteristic iQvCharacteristic = ((CrQvCharacteristicAttributes)e.Node.Tag).Characteristic;
				if (iQvCharacteristic != null)
				{
					CrUtils.SetCustomParameter(iQvCharacteristic.Characteristic, "dramevel.ip.bi.bics.office.navigation.attributes", "expanded");
				}
			}

			CnTreeControl.msIgnoreRedrawNecessary = false;
		}

		/// ProcessingFinished
		public override void ProcessingFinished(object iSender, CoProcessingFinishedEventArgs iEventArgs)
		{
			// Only paste commands finished by this control's own CommandProcessor flag a redraw;
			// all other commands are ignored here.
			if (iSender == CommandProcessor && iEventArgs != null && iEventArgs.Command is CoCommandPaste)
			{

				this.RedrawNecessary = true;

			}

		}
		
		/// Create ModelAdapter for BICS object
		/// BICS object
		/// od parent ModelAdapter
		/// the ModelAdapter
		protected override ICoModel CreateModelAdapter(object iBicsObject, object iSemanticParent)
		{
			ICoModel iModelAdapter = null;
			// CrFilter and CrQvCharacteristicValues objects serve as their own model adapters; all
			// other objects go to the base implementation.
			if (iBicsObject is CrFilter)
			{
				iModelAdapter = (ICoModel)iBicsObject;
			}
			else if (iBicsObject is CrQvCharacteristicValues)
			{
				iModelAdapter = (ICoModel) iBicsObject; //for CrQvCharacteristicValues we just use itself as ModelAdapter
			}
			else
			{
				iModelAdapter = base.CreateModelAdapter(iBicsObject, iSemanticParent);				
			}
			return iModelAdapter;
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removes the handler added in the constructor, so the shared CrFilter instance no
				// longer holds a reference to this disposed control.
				CrFilter.Instance.FilterChanged -= CrFilter_FilterChanged;
			}
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region windows form designer generated code

		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		private void InitializeComponent()
		{
            ((System.ComponentModel.ISupportInitialize)(this.pTree)).BeginInit();
            this.pPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // pTree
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
            // pLabelHeaderText
            this.pLabelHeaderText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.pLabelHeaderText.Text = "Filter";
            this.pLabelHeaderText.TextKey = "lbl.Filter";
            // pLabelHeaderIcon
            this.pLabelHeaderIcon.ImageListKey = "NavigationPane.Filter";
            // CnFilterTreeControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.HeaderText = "Filter";
            this.Name = "CnFilterTreeControl";
            ((System.ComponentModel.ISupportInitialize)(this.pTree)).EndInit();
            this.pPanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
